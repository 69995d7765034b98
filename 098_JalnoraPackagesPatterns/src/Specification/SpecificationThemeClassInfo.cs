using System.Collections.Generic;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The theme classes whose subclasses a theme class attribute may take; empty when any.
	/// </summary>
	public class SpecificationThemeClassInfo
	{
		private readonly List<string> m_BaseClasses;

		public SpecificationThemeClassInfo(List<string> baseClasses)
		{
			m_BaseClasses = baseClasses;
		}

		public IEnumerable<string> BaseClasses
		{
			get { return m_BaseClasses; }
		}
	}
}
