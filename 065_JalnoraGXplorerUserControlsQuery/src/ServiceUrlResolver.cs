using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	/// <summary>
	/// The query viewer reaches its services under the web root of its model's environment, the
	/// services URL every object defaults to (ServicesUrlDefaultResolver).
	/// </summary>
	partial class ServiceUrlResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			return new ServicesUrlDefaultResolver().GetDefaultValue(properties, out value);
		}
	}
}
