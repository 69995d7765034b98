using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using Jalnora.Common.Framework.Output;
using System;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// This resolver enables you to get the default value for a property if it's obtained from the model.
    /// For this, the object is obtained from the property bag and then the property is retrieved from the object's entity.
    /// </summary>
    public class PropertyFromGivenObjKey
    {
        public const string ACTUAL_OBJECT_KEY = "__ActualObjectKey";

        /// <summary>
        /// Always returns true; an unsaved object (key id 0) or missing output gives an empty
        /// string.
        /// </summary>
        public virtual bool GetModelEntityOutputProperty(IPropertyBag properties, int outputTypeId, out object value)
        {
            KBObject designObj = KBObjectHelper.GetFromObject(properties);
			if (designObj == null && properties is PropertyManager)
			{
				designObj = ((PropertyManager)properties).Owner as KBObject;
			}

			if (designObj != null)
			{
				if (designObj.Key.Id == 0)
				{
					value = string.Empty;
					return true;
				}
                DateTime lastModified;
                byte[] content;
                // Loads stored output of the given type for the object's key in the target model,
                // version 0.
                if (Entity.LoadEntityIndependentOutput(designObj.Model.Environment.TargetModel, designObj.Key, outputTypeId, 0, out lastModified, out content))
                {
				    value = Jalnora.Common.Helpers.Convert.ToString(content);
                    return true;
                }
            }
            
            value = string.Empty;
            return true;
        }
    }
}
