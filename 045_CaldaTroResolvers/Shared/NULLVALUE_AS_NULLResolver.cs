/*
 * Describes a two-choice property whose stored values are identifier strings, with the No
 * identifier as default. IsValid refuses only "UMPV", so GetValues offers the No and Yes entries;
 * GetValueFromName and GetNameFromValue read the full table, so UMPV stays resolvable.
 * GetDependencies returns null, matching IsValid, which reads no other property.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class NULLVALUE_AS_NULLResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// The first argument of each item is its stored value, the one GetValues reads back as
		/// v.Value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("idNULLVALUE_AS_NULL_No", "No"),
				new ValuesItem("idNULLVALUE_AS_NULL_Yes", "Yes"),
				new ValuesItem("UMPV", "Use Environment property value")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the first table entry and passes IsValid.
			value = "idNULLVALUE_AS_NULL_No";
			return true;
		}

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "UMPV") == 0) // environment property is not visible then do not show "Use Environment property value"
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Of the three entries only "UMPV" is filtered out, leaving two.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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

		#region IResolver Members

		/// <summary>
		/// No dependencies are needed: no method here reads another property from the bag.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
