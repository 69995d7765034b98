using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Default
{
	/// <summary>
	/// An external object item based on a domain or attribute (ExoItemBasedOn) takes its Type from it;
	/// BasedOnExoItemAfterSetValueHandler resets the item's own value when the base is set.
	/// </summary>
	public class ExoItemTypeDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "ExoItemBasedOn" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "Type");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "Type");
				return true;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
