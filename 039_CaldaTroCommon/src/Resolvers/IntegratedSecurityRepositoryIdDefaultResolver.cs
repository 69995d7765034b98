/*
 * Defaults the repository id to the Guid of the design model's KBVersion, as a string.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using Jalnora.Architecture.Common;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityRepositoryIdDefaultResolver: IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            KBModel model = ResolverHelper.GetModel(properties);
			// If the model, the design model or the KBVersion is missing, null and false are
			// returned before the Guid is read.
			if( model != null && model.GetDesignModel() != null && model.GetDesignModel().KBVersion != null) {
				value = model.GetDesignModel().KBVersion.Guid.ToString();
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
