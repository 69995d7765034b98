/*
 * Makes the formula property apply only to attributes and locks it when IS_SUBTYPE is true;
 * OBJ_TYPE and IS_SUBTYPE are the two keys these checks read.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTFormulaResolver : ATTResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
        static string[] m_dependencies = new string[] { "OBJ_TYPE", "IS_SUBTYPE" };

		public ATTFormulaResolver()
		{
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// A subtype attribute, for example, is still applicable but cannot be edited.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0) 
			{
				return true;
			}
			
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// ATTFormula is only applicable to attributes
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT" ) == 0) 
			{
				return true;
			}

			return false;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
