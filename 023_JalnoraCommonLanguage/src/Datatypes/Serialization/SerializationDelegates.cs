/*
 * Declares void delegate types for deserialization notifications. Each takes the one object of its
 * named type, so a handler receives the finished item and returns nothing. None carries a sender
 * or event-args pair, so a handler must get any other context from its own state.
 */
namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using Jalnora.Architecture.Language;
	using Jalnora.Architecture.Datatypes;

	public delegate void ExternalClassDataDeserializedHandler(ExternalClassData externalClassData);
	public delegate void ExternalMethodDataDeserializedHandler(ExternalMethodData externalMethodData);
	public delegate void ExternalModifierDataDeserializedHandler(ExternalModifierData externalModifierData);
	public delegate void ExternalParameterDataDeserializedHandler(ExternalParameterData externalParameterData);
	public delegate void ExternalPropertyDataDeserializedHandler(ExternalPropertyData externalPropertyData);

	public delegate void MethodDataDeserializedHandler(MethodData methodData);
	/// <summary>
	/// Takes a type nested inside ExternalMethodData rather than a top-level type.
	/// </summary>
	public delegate void MethodModifiersDeserializedHandler(ExternalMethodData.MethodModifiers methodModifiers);
	public delegate void ParameterDataDeserializedHandler(ParameterData parameterData);
	public delegate void ParameterValueRangeDataDeserializedHandler(ParameterValueRangeData parameterValueRangeData);

	/// <summary>
	/// The parameter type is MemberStatus, although the delegate and parameter names say rule
	/// status.
	/// </summary>
	public delegate void RuleStatusDeserializedHandler(MemberStatus ruleStatus);
}
