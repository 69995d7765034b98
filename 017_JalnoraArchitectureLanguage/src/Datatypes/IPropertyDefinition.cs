using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language.Datatypes.External
{
	/// <summary>
	/// A property defined in an external type definition. Its parent class, datatype and modifiers come from IMemberDefinition.
	/// </summary>
	public interface IPropertyDefinition : IMemberDefinition, IPropertyInfo
	{
	}
}
