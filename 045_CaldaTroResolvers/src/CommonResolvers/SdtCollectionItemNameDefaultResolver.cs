using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A collection level's item is named after the level: its Name followed by "Item".
	/// </summary>
	public class SdtCollectionItemNameDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "Name" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string name = properties.GetPropertyValue<string>("Name");
			value = string.IsNullOrEmpty(name) ? null : name + "Item";
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
