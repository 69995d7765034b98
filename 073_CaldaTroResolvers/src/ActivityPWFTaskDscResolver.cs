/*
 * Resolver for the Activity property PWFTaskDsc that keeps it hidden and defaults it to an empty
 * string, with no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityPWFTaskDscResolver" class="Activity" property="PWFTaskDsc" />
	internal sealed class ActivityPWFTaskDscResolver : ActivityResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		/// <summary>
		/// Returns false unconditionally, so visibility never depends on other property values.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}		
		public string[] GetDependencies()
		{
			return null;
		}





	}
}
