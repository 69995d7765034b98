/*
 * Gives idRemoveDuplicates a bool default of false for every property bag and declares no
 * dependencies. The factory registers it under the key "idRemoveDuplicates" with no custom
 * resolvers.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Capabilities;
using Jalnora.Common.Framework.Project;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	[CLSCompliant(false)]
	internal sealed class QueryObjectPropertiesObjectidRemoveDuplicatesResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver 
	{                

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = false;
            return true;	
		}			

		#endregion



		#region IResolver Members

		public string[] GetDependencies()
		{
			// Null here means no dependencies.
			return null;
		}
		#endregion
	} 
}
