/*
 * Property that applies only when OBJ_DATATYPE is DT_BLOB, with the fixed default string
 * "Unknown".
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidATTEXTResolver : ATTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returning true reports that this default is used.
			value = "Unknown";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Every data type other than DT_BLOB returns false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
				return true;
			return false;
		}

		static private string[] m_dependencies = new string[] { "Type", "OBJ_DATATYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTidATTEXTResolver
} //CaldaTro.Resolvers
