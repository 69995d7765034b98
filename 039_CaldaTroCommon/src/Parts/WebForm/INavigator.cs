namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Walks the tags of a web form depth first: the first child, the next sibling, back to the
	/// parent. Current is the tag the walk is on.
	/// </summary>
	public interface INavigator
	{
		IWebTag Current { get; }
		bool MoveToFirst();
		bool MoveToNext();
		bool MoveToParent();
	}
}
