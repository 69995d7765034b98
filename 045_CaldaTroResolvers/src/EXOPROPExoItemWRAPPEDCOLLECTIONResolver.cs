/*
 * Describes the enum property GAMEXOProperties.ExoItemWRAPPEDCOLLECTION, with the choices
 * "idXmlCollectionWrapped" (the default) and "idXmlCollectionSequence". It applies when ExoTypeRef
 * is 2 and is shown unless ExoItemIsCollection compares equal to false. Names and values are
 * mapped through the base helpers over m_values.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ExoItemWRAPPEDCOLLECTION", typeof(Enum))]
	internal sealed class EXOPROPExoItemWRAPPEDCOLLECTIONResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Equals the value of the "Wrapped" entry in m_values.
			value = "idXmlCollectionWrapped";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Visibility depends only on ExoItemIsCollection, not on UserMode or FormType.
            if (TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0)
                return false;
            else
                return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoTypeRef", 2) != 0)
				return false;
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("idXmlCollectionWrapped", "Wrapped"), 
			new ValuesItem("idXmlCollectionSequence", "Sequence") 
		};

		public object GetValueFromName(string name)
		{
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

		/// <summary>
		/// Lists both properties that the checks read from the bag.
		/// </summary>
		private static string[] m_dependencies = new string[] 
		{
			"ExoTypeRef",
			"ExoItemIsCollection"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
