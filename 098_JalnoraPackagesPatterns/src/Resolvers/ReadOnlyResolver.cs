/*
 * Returns a fixed read-only answer chosen at construction, independent of the property bag; the
 * parameterless constructor makes it read-only.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class ReadOnlyResolver : IReadOnlyResolver
	{
		private readonly bool m_ReadOnly;

		// true: mark as ReadOnly. false: mark as RW.
		public ReadOnlyResolver()
			: this(true)
		{
		}

		public ReadOnlyResolver(bool readOnly)
		{
			m_ReadOnly = readOnly;
		}

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag properties)
		{
			return m_ReadOnly;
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
