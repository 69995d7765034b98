using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A data provider's output collection is named after the data provider: its Name followed by
	/// "Collection".
	/// </summary>
	public class OutputCollectionNameDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "Name" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string name = properties.GetPropertyValue<string>("Name");
			value = string.IsNullOrEmpty(name) ? null : name + "Collection";
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
