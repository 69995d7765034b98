/*
 * Controls the ExoItemWRAPPEDCOLLECTION choice between a wrapped and a sequence collection layout.
 * The property is shown only for collection items and applies only under the DNET connector. It
 * defaults to the wrapped entry and offers exactly the two entries of a fixed table.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemWRAPPEDCOLLECTIONResolver : EXOPARAMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        static string[] m_dependencies = { "ExoTypeRef", "ExoItemIsCollection" };

		/// <summary>
		/// GetDefaultValue returns the first argument of the first entry, so renaming that
		/// identifier means changing both places.
		/// </summary>
		static private ValuesItem[] m_values =
		{
			new ValuesItem("idXmlCollectionWrapped", "Wrapped"),
			new ValuesItem("idXmlCollectionSequence", "Sequence")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idXmlCollectionWrapped";
			return true;
		}

		#endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Hidden when ExoItemIsCollection compares equal to false, so non-collection items
			// never see this choice.
			if (TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0)
			{
				return false;
			}
			return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Any connector other than DNET gives a nonzero result and the property is not
			// applicable.
			if (TypedCompare(propertyBag, "ExoTypeRef", Connector.DNET) != 0)
			{
				return false;
			}
			return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
			return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Both lookups go through the base class helpers over the same table that GetValues
            // returns.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        #endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
