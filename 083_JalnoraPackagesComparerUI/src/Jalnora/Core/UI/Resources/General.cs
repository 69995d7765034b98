namespace Jalnora.Core.UI.Resources
{
	/// <summary>
	/// The IDE's general captions.
	/// </summary>
	public static class General
	{
		public static string MMProperties { get { return "Properties"; } }
	}
}
