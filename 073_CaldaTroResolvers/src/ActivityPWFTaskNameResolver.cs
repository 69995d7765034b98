/*
 * Resolver for the Activity property PWFTaskName that defaults it to an empty string and declares
 * no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityPWFTaskNameResolver" class="Activity" property="PWFTaskName" />
	internal sealed class ActivityPWFTaskNameResolver : ActivityResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The same default is returned for every property bag, and the method always reports
			// success.
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
