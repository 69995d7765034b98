/*
 * Defaults the application id to the design model's Guid, as a string.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using Jalnora.Architecture.Common;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityApplictationIdDefaultResolver: IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            KBModel model = ResolverHelper.GetModel(properties);
            // The model, its design model and that design model's KBVersion must all be present
            // before the Guid is read; if any is missing, null and false are returned.
            if( model != null && model.GetDesignModel() != null && model.GetDesignModel().KBVersion != null) {
                value = model.GetDesignModel().Guid.ToString();
                return true;
            }
            value = null;
            return false;
		}

	    public string[] GetDependencies()
	    {
	        return null;
	    }

	    #endregion
	}
}
