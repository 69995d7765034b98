using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The web service protocol applies only while the object is exposed as a web service (a data
	/// provider's idISWEBSERVICE, a business component's idISBCWEBSERVICE).
	/// </summary>
	public class WebServicesProtocolVisibleResolver : IVisibleResolver
	{
		private static readonly string[] m_dependencies = new string[] { "idISWEBSERVICE", "idISBCWEBSERVICE" };

		public bool IsVisible(IPropertyBag properties)
		{
			return properties.GetPropertyValue<bool>("idISWEBSERVICE") || properties.GetPropertyValue<bool>("idISBCWEBSERVICE");
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
