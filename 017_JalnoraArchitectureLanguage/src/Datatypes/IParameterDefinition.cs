using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language.Datatypes.External
{
	/// <summary>
	/// A parameter of an external method definition. Its parent class, datatype and modifiers come from IMemberDefinition.
	/// </summary>
	public interface IParameterDefinition : IMemberDefinition, IParameterInfo
	{
	}
}
