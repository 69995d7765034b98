using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// A typed object (variable, structure item) whose type may come from an attribute.
	/// </summary>
	public interface IAttributeTypedObject : ITypedObject
	{
		Attribute AttributeBasedOn { get; }
	}
}
