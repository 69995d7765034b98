using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language.Datatypes.External
{
	/// <summary>
	/// A method defined in an external type or language definition file. Its parent class, datatype and modifiers come from IMemberDefinition.
	/// </summary>
	public interface IMethodDefinition : IMemberDefinition, IMethodInfo
	{
	}
}
