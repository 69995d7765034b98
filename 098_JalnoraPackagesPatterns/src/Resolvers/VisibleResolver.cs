/*
 * Returns a fixed visibility answer chosen at construction. The parameterless constructor leaves
 * the field false, so that resolver hides the property.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class VisibleResolver : IVisibleResolver
	{
		public VisibleResolver()
		{
		}

		private bool m_isVisible;

		public VisibleResolver(bool visible)
		{
			m_isVisible = visible;
		}

		/// <summary>
		/// Creates a new resolver on each access, and it always reports hidden.
		/// </summary>
		public static VisibleResolver VisibleInDebug
		{
			get
			{ return new VisibleResolver(false); }
		}

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			return m_isVisible;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}
}
