/*
 * Decides whether an object defaults to being a business component. An owner whose
 * idConnectivitySupport is "idOnline" always yields true. Otherwise the value comes from
 * idISBUSINESSCOMPONENT on the environment's target model, with false used when there is no model
 * or no value. The method returns true on every path.
 */
namespace CaldaTro.Common.Resolvers
{
	using System;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Helpers;

	public class BusinessComponentDefaultResolver : IDefaultResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = false;

			KBObject trnObj = null;
			// The PropertyManager's owner is tried first; KBObjectHelper is used only when that
			// owner is missing or is not a KBObject.
			if (properties is PropertyManager)
			{
				trnObj = (properties as PropertyManager).Owner as KBObject;
			}
			if (trnObj == null)
			{
				trnObj = KBObjectHelper.GetFromObject(properties);
			}

			if (trnObj != null && trnObj.GetPropertyValue<string>("idConnectivitySupport") == "idOnline")
			{
				value = true;
				return true;
			}

			KBModel model = (KBModel)properties.GetPropertyValue("Model");
			if(model == null)
			{
				return true;
			}
			KBModel targetModel = model.Environment.TargetModel;
			if (targetModel != null)
			{
				value = targetModel.GetPropertyValue("idISBUSINESSCOMPONENT");
			}

            // A target model without the property, or a missing target model, ends up here with
            // null, which is turned into false.
            if (value == null)
            {
                value = false;
            }

			return true;
		}

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
