/*
 * Wraps a single group call, typed as IParserObjectPEM rather than as the base node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementGroupInsert : IParserObjectBase
	{
		IParserObjectPEM GroupCall { get; set; }
	}
}
