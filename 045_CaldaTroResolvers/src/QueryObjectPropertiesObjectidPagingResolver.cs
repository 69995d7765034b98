/*
 * Gives idPaging a bool default of false for every property bag and lists idQueryOutputType as its
 * only dependency.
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
	internal sealed class QueryObjectPropertiesObjectidPagingResolver : QueryObjectPropertiesObjectResourceResolverBase , IDefaultResolver 
	{                
		private static string[] m_dependencies = new string[]{
			"idQueryOutputType"};

        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // This default is a bool, unlike the string defaults of the text properties.
            // idPageSize in turn lists idPaging among its dependencies.
            value = false;
            return true;	
		}			

		#endregion



		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	} 
}
