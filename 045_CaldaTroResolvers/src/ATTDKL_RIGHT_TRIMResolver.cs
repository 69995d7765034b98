/*
 * Hidden boolean that defaults to false and applies only to the three character datatypes, the
 * same set the casing resolver uses; DT_BLOB is not included. OBJ_DATATYPE is its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_RIGHT_TRIMResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false; 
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
			// A DT_BLOB or DT_GUID datatype, for example, returns false here, unlike in the
			// encryption and MIME type resolvers.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0) 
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
