/*
 * Works out the command id for a PEM expression whose PEMExpression is a function; in every other
 * case it keeps the caller's default. The Target chain is followed down to its root, and only a
 * root attribute name with token ATTRIBUTE or USERDEFINEDNAME qualifies. The member's iscommand
 * modifier wins when its value parses as a TokensIds name. When the modifier is missing or
 * unparseable, the function's trimmed name is looked up in CommandManager instead.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Validators
{
	class AssignmentValidator
	{
		static public int GetCommandId(IParserObjectPEM expression, int defaultId)
		{
			int commandId = defaultId;
			IParserObjectBase root = GetRoot(expression);
			if (root is IParserAttributeName)
			{
				if (root.Token == (int)TokensIds.ATTRIBUTE || root.Token == (int)TokensIds.USERDEFINEDNAME)
				{
					if (expression.PEMExpression is IParserFunction)
					{
						TokensIds commandIdentifier = (TokensIds)(-1);
						if (expression.PEMExpression is IPEMInfo)
						{
							IPEMInfo pemInfo = expression.PEMExpression as IPEMInfo;
							if (pemInfo.Member is IMemberDefinition)
							{
								IMemberDefinition member = pemInfo.Member as IMemberDefinition;
								if (member.HasModifier("iscommand"))
								{
									string commandTokenText = member.GetModifierValue("iscommand");
									if (EnumHelper.TryParse<TokensIds>(commandTokenText, out commandIdentifier))
										return (int)commandIdentifier;
								}
							}
						}
						string name = FunctionValidator.GetName(expression.PEMExpression as IParserFunction);
						commandIdentifier = CommandManager.GetIdByName(name);
						// -1 marks a name CommandManager doesn't know, which leaves the default id
						// in place.
						if (commandIdentifier != (TokensIds)(-1))
							commandId = (int)commandIdentifier;
					}
				}
			}
			return commandId;
		}

		/// <summary>
		/// Recurses through Target until it reaches an object that is not a PEM expression, and
		/// returns that object.
		/// </summary>
		static private IParserObjectBase GetRoot(IParserObjectBase obj)
		{
			if (obj is IParserObjectPEM)
				return GetRoot(((IParserObjectPEM)obj).Target);
			return obj;
		}
	}
}
