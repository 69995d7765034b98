using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Comparer
{
	/// <summary>
	/// Settings can only be read through their pattern's specification, so settings of a pattern
	/// that is not loaded are not compared.
	/// </summary>
	internal class SettingsComparerObjectHelper : IComparerObjectHelper
	{
		public bool ShouldCompareObjects(KBObject left, KBObject right)
		{
			return HasDefinition(left) && HasDefinition(right);
		}

		public bool ShouldComparePart(Guid partType)
		{
			return true;
		}

		private static bool HasDefinition(KBObject settings)
		{
			PatternSettings patternSettings = settings as PatternSettings;
			return settings == null || (patternSettings != null && patternSettings.Definition != null);
		}
	}
}
