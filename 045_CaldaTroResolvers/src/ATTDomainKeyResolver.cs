/*
 * Always hidden property that is locked when IS_SUBTYPE or IsStandardVariable is true, or when the
 * context value AttEditReadonly compares equal to "-1".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTDomainKeyResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Unlike the sibling resolvers, HAS_DOMAIN is not tested here.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}


		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// A static array shared by every call.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Name", "Key", "VarBasedOn", "idBasedOn", "IS_SUBTYPE", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTDomainKeyResolver
} //CaldaTro.Resolvers
