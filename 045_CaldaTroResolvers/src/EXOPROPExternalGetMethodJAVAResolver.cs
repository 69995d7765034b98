/*
 * Makes GAMEXOProperties.ExternalGetMethodJAVA applicable in two stages. First the type must pass
 * the same 0-or-5 test as the JAVA ExoName resolver. Then ExoPropAccessType must be "idGetSet" or
 * "idGet".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ExternalGetMethodJAVA", typeof(string))]
	internal sealed class EXOPROPExternalGetMethodJAVAResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoTypeRef", 0) != 0 &&
				TypedCompareFromContext(propertyBag, "ExoType", 0) != 0 &&
				TypedCompare(propertyBag, "ExoTypeRef", 5) != 0 && 
				TypedCompareFromContext(propertyBag, "ExoType", 5) != 0)
				return false;

			// For example, ExoTypeRef 0 with "idSet" passes the first stage but returns false
			// here.
			if (TypedCompare(propertyBag, "ExoPropAccessType", "idGetSet") == 0 ||
				TypedCompare(propertyBag, "ExoPropAccessType", "idGet") == 0)
				return true;
			
			return false;
		}
		private static string[] m_dependencies = new string[] 
		{
			"ExoTypeRef",		
			"ExoPropAccessType"	
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
