/*
 * Kinds of child layout a specification type can declare.
 */
namespace Jalnora.Packages.Patterns.Specification
{
	public enum ChildrenType
	{
		Default,
		Choice,
		Sequence,
		Mixed
	}
}
