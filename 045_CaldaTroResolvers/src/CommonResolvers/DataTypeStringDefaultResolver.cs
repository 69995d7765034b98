using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The data type as text: the attribute's or variable's ATTCUSTOMTYPE, or an external object item's
	/// ExoItemType, as their converters write them.
	/// </summary>
	public class DataTypeStringDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "ATTCUSTOMTYPE", "ExoItemType" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object type = properties.GetPropertyValue("ATTCUSTOMTYPE") ?? properties.GetPropertyValue("ExoItemType");
			value = type != null ? type.ToString() : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
