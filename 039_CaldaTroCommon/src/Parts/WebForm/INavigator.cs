namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Walks the tags of a web form: down to the first child, on to the next sibling and back up
	/// to the parent. A move that fails leaves the position where it was.
	/// </summary>
	public interface INavigator
	{
		IWebTag Current { get; }

		bool MoveToFirst();
		bool MoveToNext();
		bool MoveToParent();
	}
}
