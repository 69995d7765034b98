/*
 * Makes the property read-only unless the bag's object is the design model itself, compared by
 * reference. Bags that are not property managers, or whose object is not a model, are read-only.
 * It is re-evaluated when ModelType changes.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class NotDesignModelReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null)
			{
				KBModel kBModel = propertyManager.PropertiesObject as KBModel;
				return kBModel == null || !object.ReferenceEquals(kBModel, kBModel.GetDesignModel());
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return new string[]
			{
				"ModelType"
			};
		}
	}
}
