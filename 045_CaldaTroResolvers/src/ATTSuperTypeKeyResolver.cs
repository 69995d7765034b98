/*
 * Always read-only property that is hidden for three object types and shown for every other
 * OBJ_TYPE value.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTSuperTypeKeyResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when OBJ_TYPE matches any one of the three codes; for example, id_OTYPE_DOM
			// returns false.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// OBJ_TYPE is the only property read.
		/// </summary>
		static private string[] m_dependencies = new string[] { "OBJ_TYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTSuperTypeKeyResolver
} //CaldaTro.Resolvers
