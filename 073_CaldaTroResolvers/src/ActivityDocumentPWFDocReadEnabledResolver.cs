/*
 * Resolver for the ActivityDocument property PWFDocReadEnabled that supplies a fixed default and
 * declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocReadEnabledResolver" class="ActivityDocument" property="PWFDocReadEnabled" />
	internal sealed class ActivityDocumentPWFDocReadEnabledResolver : ActivityDocumentResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed bool true whatever the property bag holds, and the method
			// returns true with it.
			value = true;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
