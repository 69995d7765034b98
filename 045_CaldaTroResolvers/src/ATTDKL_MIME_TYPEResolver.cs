/*
 * Hidden string property that defaults to the empty string. It applies to the character, varchar,
 * long varchar and BLOB datatypes, the same set the encryption resolver accepts, and declares
 * OBJ_DATATYPE as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_MIME_TYPEResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = ""; 
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Each operand compares the same key with one datatype id. The first match returns
			// true, and the short-circuit || skips the remaining comparisons.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0) 
			{
				return true;
			}

			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
	}
}
