/*
 * The horizontal description is read-only when IS_DESIGN is false. It is hidden for variables,
 * domains, SDT items, BLOB datatypes and standard variables. IsVisible checks these cases in that
 * order and returns at the first match.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTHORIZONTAL_DESCRIPTIONResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        static string[] m_dependencies = new string[] { "Description", "IS_DESIGN", "OBJ_TYPE", "OBJ_DATATYPE", "IsStandardVariable" };

		public ATTHORIZONTAL_DESCRIPTIONResolver()
		{
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// Only a bag whose IS_DESIGN matches false is locked; when IS_DESIGN is true the field
			// stays editable.
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0) 
			{
				return true;
			}
			
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0 
				|| TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) 
			{
				return false;
			}

			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0) 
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
