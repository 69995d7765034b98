/*
 * Identifies the settings object kind by the Type.GUID of PatternSettings.
 */
using System;

namespace Jalnora.Packages.Patterns
{
	internal static class PatternObjectType
	{
		public static readonly Guid Settings = typeof(Objects.PatternSettings).GUID;
	}
}
