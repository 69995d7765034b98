namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// The page the start page opens and the title it shows for it.
	/// </summary>
	public class StartPageSettings
	{
		public StartPageSettings(string url, string title)
		{
			Url = url;
			Title = title;
		}

		public string Url { get; private set; }

		public string Title { get; private set; }
	}
}
