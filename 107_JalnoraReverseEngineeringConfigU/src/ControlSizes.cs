namespace Jalnora.ReverseEngineering.Config
{
	/// <summary>
	/// The width of a BrowseableEdit's edit part; Big and BigControl are the large one, CustomTop
	/// keeps the size the page gave it.
	/// </summary>
	public enum ControlSizes
	{
		Small,
		Medium,
		Large,
		CustomTop,
		Big = Large,
		BigControl = Large
	}
}
