/*
 * Gives idShowValues a bool default of true, whatever the property bag holds, and declares no
 * dependencies. Among the bool defaults shown, it is the only one that is true.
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
	internal sealed class QueryObjectPropertiesObjectidShowValuesResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver 
	{                

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = true;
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
