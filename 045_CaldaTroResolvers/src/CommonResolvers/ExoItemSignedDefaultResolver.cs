using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Default
{
	/// <summary>
	/// An external object item based on a domain or attribute (ExoItemBasedOn) takes its Signed from it;
	/// BasedOnExoItemAfterSetValueHandler resets the item's own value when the base is set.
	/// </summary>
	public class ExoItemSignedDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "ExoItemBasedOn" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "Signed");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "Signed");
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
