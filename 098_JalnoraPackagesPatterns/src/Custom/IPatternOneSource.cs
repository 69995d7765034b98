/*
 * Gets parser information for one part of a pattern instance, with the part chosen by its Guid.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Packages.Patterns.Objects;
using System;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternOneSource
	{
		ParserInfo GetParserInfo(PatternInstance instance, Guid partGuid);
	}
}
