/*
 * Inheritance state of an item: normal, inherited, or new.
 */
namespace Jalnora.Packages.Patterns.Specification
{
	public enum InheritanceStatus
	{
		Normal,
		Inherited,
		New
	}
}
