/*
 * Enumerates five parser kinds, from Values through Filter, as plain enum values.
 */
using System;

namespace Jalnora.GXplorer.Common.Parser
{
	public enum ParserType
	{
		Values,
		Range,
		QueryElement,
		Condition,
		Filter,
	}
}
