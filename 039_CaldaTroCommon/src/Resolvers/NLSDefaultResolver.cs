/*
 * Resolves NLS support in three steps. First, a bag owned directly by a non-design model copies
 * DefaultNLS_SUPPORT from its design model. Next, a parent found by AttParentResolver supplies its
 * DB_NLS_SUPPORT. Last, the design model of the bag's Model property supplies DefaultNLS_SUPPORT,
 * which counts as found only when it is not null.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class NLSDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			// This step applies only when the bag's owner is a KBModel itself rather than an
			// object inside one.
			if (properties is PropertyManager)
			{
				KBModel model = (properties as PropertyManager).Owner as KBModel;
				if (model != null)
				{
					if (model.GetDesignModel() != model)
					{
						value = model.GetDesignModel().GetPropertyValue("DefaultNLS_SUPPORT");						
						return true;
					}
				}
			}
			
			object superValue = AttParentResolver.Instance.GetParent(properties, "DB_NLS_SUPPORT");
			if (superValue != null)
			{
				value = Jalnora.Common.Properties.PropertyAccessor.GetValue(superValue, "DB_NLS_SUPPORT");
				return true;
			}
			
			KBModel targetModel = (KBModel)properties.GetPropertyValue("Model");
			if (targetModel == null)
				return false;
			
			KBModel designModel = targetModel.GetDesignModel();
			value = designModel.GetPropertyValue("DefaultNLS_SUPPORT");
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
