namespace Jalnora.Patterns.Category
{
	/// <summary>
	/// An element of the category settings tree: the settings it belongs to, its parent element
	/// (none for the settings themselves) and a copy of it.
	/// </summary>
	public interface ICategorySettingsElement
	{
		CategorySettings Settings { get; }
		ICategorySettingsElement Parent { get; }
		ICategorySettingsElement Clone();
	}
}
