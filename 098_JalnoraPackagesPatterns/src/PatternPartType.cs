/*
 * Publicly identifies the three pattern part kinds, each by the Type.GUID of its own part class.
 */
using System;

namespace Jalnora.Packages.Patterns
{
	public static class PatternPartType
	{
		public static readonly Guid Instance = typeof(Objects.PatternInstancePart).GUID;
		public static readonly Guid Settings = typeof(Objects.PatternSettingsPart).GUID;
		public static readonly Guid Virtual = typeof(Objects.PatternVirtualPart).GUID;
	}
}
