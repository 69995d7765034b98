/*
 * Makes the property applicable only when OBJ_DATATYPE compares equal to "DT_BLOB". Every other
 * data type, including a missing one that fails the comparison, makes it inapplicable.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttFileTypeAttResolver : ATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
				return true;
			return false;
		}

		/// <summary>
		/// The single dependency matches the one property read by IsApplicable.
		/// </summary>
		static private string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTAttFileTypeAttResolver
} //CaldaTro.Resolvers
