using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The value range is read-only while it is inherited: an attribute based on a domain, supertype
	/// or other attribute takes its AttValueRange from it (see ValueRangeDefaultResolver).
	/// </summary>
	public class ValueRangeReadonlyResolver : IReadOnlyResolver
	{
		private static readonly string[] m_dependencies = new string[] { "DomainKey" };

		public bool IsReadOnly(IPropertyBag properties)
		{
			return AttParentResolver.Instance.GetParent(properties, "AttValueRange") != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
