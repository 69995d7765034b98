/*
 * Upgrades stored pattern data between versions in two steps. ConvertBeforeRead changes the
 * XmlDocument before it is loaded, and ConvertAfterRead adjusts the loaded PatternBase using the
 * raw XML.
 */
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Xml;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternVersionAdapter
	{
		bool ConvertBeforeRead(PatternBaseData patternObj, XmlDocument document, Version fromVersion, Version toVersion);
		bool ConvertAfterRead(PatternBase patternObj, XmlDocument rawData, Version fromVersion, Version toVersion);
	}
}
