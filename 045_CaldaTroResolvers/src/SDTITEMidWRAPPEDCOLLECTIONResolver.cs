/*
 * Resolves a collection wrapping property that applies only when AttCollection is true, offering
 * two choices with Wrapped as the default. SDTITEMidXmlNameResolver reads this property's value,
 * so its stored keys are shared with that resolver.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidWRAPPEDCOLLECTIONResolver : SDTITEMResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The first key is also the literal that SDTITEMidXmlNameResolver compares against, so
		/// renaming it would change when that property applies.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem("idXmlCollectionWrapped", "Wrapped"),
				new ValuesItem("idXmlCollectionSequence", "Sequence")
			};

		private static string[] m_dependencies = new string[] { "AttCollection" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idXmlCollectionWrapped";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The property applies only when AttCollection equals true; false or any other value
			// makes it inapplicable.
			if (TypedCompare(propertyBag, "AttCollection", true) == 0)
				return true;
			else
				return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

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

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
