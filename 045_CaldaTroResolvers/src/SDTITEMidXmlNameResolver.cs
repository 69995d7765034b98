/*
 * Supplies an empty default for an XML name property and makes it apply only when
 * idWRAPPEDCOLLECTION holds the Wrapped key.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidXmlNameResolver : SDTITEMResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idWRAPPEDCOLLECTION" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The literal must match the first key in SDTITEMidWRAPPEDCOLLECTIONResolver; the
			// Sequence choice makes this property inapplicable.
			if (TypedCompare(propertyBag, "idWRAPPEDCOLLECTION", "idXmlCollectionWrapped") == 0)
				return true;
			else
				return false;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
