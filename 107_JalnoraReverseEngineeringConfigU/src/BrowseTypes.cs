namespace Jalnora.ReverseEngineering.Config
{
	/// <summary>
	/// What a BrowseableEdit's browse button picks: nothing, a file or a folder (a knowledge base
	/// is a folder).
	/// </summary>
	public enum BrowseTypes
	{
		None,
		File,
		Folder,
		BrowseFile = File,
		BrowseForFolder = Folder,
		BrowseKB = Folder
	}
}
