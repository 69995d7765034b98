/*
 * Gives the SDTLEVEL XML name an empty default and makes it applicable only while
 * idWRAPPEDCOLLECTION equals idXmlCollectionWrapped, the one property it lists as a dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELidXmlNameResolver : SDTLEVELResourceResolverBase,
													  IDefaultResolver,
													  IApplyResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Implementation of IApplyResolver

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// With idXmlCollectionSequence or any other value the XML name does not apply.
			if (TypedCompare(propertyBag, "idWRAPPEDCOLLECTION", "idXmlCollectionWrapped") == 0)
				return true;

			return false;
		}

		#endregion Implementation of IApplyResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "idWRAPPEDCOLLECTION" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
