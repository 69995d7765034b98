/*
 * Hides its property when OBJ_TYPE matches id_OTYPE_VAR, id_OTYPE_DOM or id_OTYPE_SDT and shows it
 * for any other value, such as id_OTYPE_ATT.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTContextualTitleResolver : ATTResourceResolverBase, IVisibleResolver
	{
        /// <summary>
        /// Lists the one key IsVisible reads; the same static array is returned to every caller.
        /// </summary>
        static string[] m_dependencies = new string[] { "OBJ_TYPE" };

		public ATTContextualTitleResolver()
		{
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 ||
				TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0 ||
				TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) 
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
