/*
 * Gives idMaxRows an empty-string default that ignores the property bag, and no dependencies. The
 * factory registers this alongside a default resolver and a valid resolver for the same key, both
 * loaded by type name.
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
	internal sealed class QueryObjectPropertiesObjectidMaxRowsResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver 
	{                

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "";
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
