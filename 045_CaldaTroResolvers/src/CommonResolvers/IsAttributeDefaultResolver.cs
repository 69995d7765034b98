using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// True when the control is bound to an attribute (the object ControlParentResolver finds for it).
	/// </summary>
	public class IsAttributeDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "AttID" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = ControlParentResolver.Instance.GetParent(properties, "isAttribute") is CaldaTro.Common.Objects.Attribute;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
