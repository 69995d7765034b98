using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// Properties are read-only unless the bag belongs to the design model itself; any other bag is
	/// read-only.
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
