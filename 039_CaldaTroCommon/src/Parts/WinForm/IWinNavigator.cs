namespace CaldaTro.Common.Parts.WinForm
{
	/// <summary>
	/// Walks the tags of a win form: down to the first child, on to the next sibling and back up
	/// to the parent. A move that fails leaves the position where it was.
	/// </summary>
	public interface IWinNavigator
	{
		IWinTag Current { get; }

		bool MoveToFirst();
		bool MoveToNext();
		bool MoveToParent();
	}
}
