namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// Where an attribute of a grid links to (IAttributesItem.Link); nothing in the pattern
	/// reads one yet.
	/// </summary>
	public class LinkElement
	{
	}
}
