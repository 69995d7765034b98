namespace CaldaTro.Common.Parts.WinForm
{
	/// <summary>
	/// Walks the tags of a Windows form's XML depth first: the first child, the next sibling, back
	/// to the parent.
	/// </summary>
	public interface IWinNavigator
	{
		IWinTag Current { get; }
		bool MoveToFirst();
		bool MoveToNext();
		bool MoveToParent();
	}
}
