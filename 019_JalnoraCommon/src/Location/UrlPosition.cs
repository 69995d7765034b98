namespace Jalnora.Common.Location
{
	/// <summary>
	/// A message's link to a web page: the address and the text shown for it.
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
			return Text;
		}
	}
}
