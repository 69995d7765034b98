/*
 * Resolves a device-selection property for simulator runs. It supplies a default device key. It
 * hides the property when the IOS property compares equal to false. It applies the property only
 * when EXEC_TYPE compares equal to "SimMac". It offers a fixed list of keys and display names,
 * filtered through IsValid. GetDependencies names the two properties these checks read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Identity;
using Jalnora.Architecture.Common.Objects.References;
using CaldaTro.Common.Expressions;
using Jalnora.Architecture.BusinessModelEntities.DataTypes;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Packages;

namespace CaldaTro.Resolvers
{
	internal sealed class SMARTDEVICEEXEC_SIMResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default key is present in m_values, so GetNameFromValue can map it to its
			// display name.
			value = "iPhoneR47_64";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IOS", false) == CompareResult.Equals)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Any value comparing equal to "iPhone" is rejected, and because GetValues filters
			// through this check, that entry is left out of the offered list.
			if (TypedCompare(propertyBag, value, "iPhone") == CompareResult.Equals)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "EXEC_TYPE", "SimMac") == CompareResult.Equals)
			{
				return true;
			}
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Each call re-filters the static table through IsValid, so the list offered is
			// m_values minus any rejected entries.
			return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		/// <summary>
		/// Only a single key can be selected at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Pairs of internal key and display name, shared across instances; name-to-value and
		/// value-to-name lookups both go through this table.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("iPhone", "iPhone"), 
			new ValuesItem("iPhoneR35", "iPhone Retina (3.5-inch)"),
			new ValuesItem("iPhoneR4", "iPhone Retina (4-inch)"),
			new ValuesItem("iPhoneR4_64", "iPhone Retina (4-inch 64-bit)"),
			new ValuesItem("iPhoneR47_64", "iPhone Retina (4.7-inch 64-bit)"),
			new ValuesItem("iPhoneR55_64", "iPhone Retina HD (5.5-inch 64-bit)"), 
			new ValuesItem("iPad", "iPad"), 
			new ValuesItem("iPadR", "iPad Retina"),
			new ValuesItem("iPadR_64", "iPad Retina (64-bit)")
		};

		/// <summary>
		/// Lists the properties read by IsVisible and IsApplicable.
		/// </summary>
		static string[] m_dependencies = new string[] { "IOS", "EXEC_TYPE" };
	}
}
