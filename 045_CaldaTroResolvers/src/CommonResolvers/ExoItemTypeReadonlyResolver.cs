using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Readonly
{
	/// <summary>
	/// An external object item's type is read-only while the item is based on a domain or attribute,
	/// which gives it (see ExoItemTypeDefaultResolver).
	/// </summary>
	public class ExoItemTypeReadonlyResolver : IReadOnlyResolver
	{
		private static readonly string[] m_dependencies = new string[] { "ExoItemBasedOn" };

		public bool IsReadOnly(IPropertyBag properties)
		{
			return AttParentResolver.Instance.GetParent(properties, "Type") != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
