/*
 * Hidden boolean that defaults to false and applies only when OBJ_DATATYPE matches DT_GUID.
 * OBJ_DATATYPE is therefore its one dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_ISROWGUIDResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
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
			// A bag whose datatype is DT_VARCHAR, for example, does not match and falls through to
			// false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0 ) 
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

		/// <summary>
		/// This static array is shared by all instances. It is initialized before first use even
		/// though it is declared below GetDependencies.
		/// </summary>
		static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
	}
}
