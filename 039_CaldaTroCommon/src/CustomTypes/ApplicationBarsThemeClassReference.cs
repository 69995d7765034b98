/*
 * A theme class reference list for application bars, built from theme classes or from existing
 * references, with its type conversion handled by ApplicationBarsThemeClassReferenceConverter.
 */
using CaldaTro.Common.Objects;
using System.Collections.Generic;

namespace CaldaTro.Common.CustomTypes
{
	[System.ComponentModel.TypeConverter(typeof(ApplicationBarsThemeClassReferenceConverter))]
	public class ApplicationBarsThemeClassReference : ThemeClassReferenceList
	{
		public ApplicationBarsThemeClassReference()
			: base() { }
		/// <summary>
		/// Wraps the single class in a one-element array and passes it to the enumerable
		/// constructor.
		/// </summary>
		public ApplicationBarsThemeClassReference(ThemeClass themeClass)
			: this(new ThemeClass[] { themeClass }) { }
		public ApplicationBarsThemeClassReference(IEnumerable<ThemeClass> themeClasses)
			: base(themeClasses) { }

		/// <summary>
		/// The internal overloads build the list from existing references rather than from theme
		/// classes.
		/// </summary>
		internal ApplicationBarsThemeClassReference(ThemeClassReference themeClassReference)
			: base(new ThemeClassReference[] { themeClassReference }) { }
		internal ApplicationBarsThemeClassReference(IEnumerable<ThemeClassReference> classRefs)
			: base(classRefs) { }
	}
}
