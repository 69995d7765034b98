/*
 * Uses the horizontal description's rules with one difference: variables stay visible. IsVisible
 * hides only domains, SDT items, BLOB datatypes and standard variables, and the field is read-only
 * when IS_DESIGN is false.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTVERTICAL_DESCRIPTIONResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        static string[] m_dependencies = new string[] { "Description", "OBJ_DATATYPE", "OBJ_TYPE", "IsStandardVariable", "IS_DESIGN" };

		public ATTVERTICAL_DESCRIPTIONResolver()
		{
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0) 
			{
				return true;
			}
			
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The BLOB check comes first here, unlike in the horizontal resolver. The order does
			// not change the result, because every branch returns false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0) 
			{
				return false;
			}

			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0 
				|| TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) 
			{
				return false;
			}

			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0) 
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
