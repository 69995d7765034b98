using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// Properties are read-only on the design model itself (its name is fixed) and writable on the
	/// other models; a bag that is no property manager is read-only.
	/// </summary>
	public class DesignModelReadonlyResolver: IReadOnlyResolver
	{
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
			{
				KBModel model = manager.PropertiesObject as KBModel;
				// Reference comparison: only the model instance that is its own design model
				// qualifies.
				bool isDesignModel = (model != null) && (object.ReferenceEquals(model, model.GetDesignModel()));
				return isDesignModel;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
