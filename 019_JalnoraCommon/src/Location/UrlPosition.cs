namespace Jalnora.Common.Location
{
	/// <summary>
	/// A web address an output line points to, with the text it is shown with.
	/// </summary>
	public class UrlPosition : IPosition
	{
		public UrlPosition(string url, string text)
		{
			Url = url;
			Text = text;
		}

		public string Url { get; private set; }

		public string Text { get; private set; }

		public override string ToString()
		{
			return Text + ": " + Url;
		}
	}
}
