namespace Jalnora.Patterns.Category
{
	/// <summary>
	/// An element of the category instance tree: the instance it belongs to, its parent element
	/// (none for the instance itself) and a copy of it.
	/// </summary>
	public interface ICategoryInstanceElement
	{
		CategoryInstance Instance { get; }
		ICategoryInstanceElement Parent { get; }
		ICategoryInstanceElement Clone();
	}
}
