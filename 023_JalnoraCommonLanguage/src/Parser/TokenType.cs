using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Tokens of the words of a member expression (object.member, attribute.method) and of event
	/// names.
	/// </summary>
	internal enum TokenType
	{
		/// <summary>An event name.</summary>
		EVT = TokensIds.BTN,
		/// <summary>An attribute name.</summary>
		ATTR = TokensIds.AttributeName,
		/// <summary>A member of a structure or of an attribute's type.</summary>
		MBR = TokensIds.StructureElementName,
		/// <summary>A property of an object.</summary>
		PROP = TokensIds.OBJPRF
	}
}
