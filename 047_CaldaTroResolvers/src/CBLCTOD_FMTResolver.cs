/*
 * Offers date format choices for one property, with L as the default. IsValid rejects ENG4, SPA4
 * and Y4MD, and GetValues filters the static table through it. Name and value lookups still search
 * all seven entries.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLCTOD_FMTResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// Only four of the seven entries survive GetValues: ENG, SPA, YMD and L. The three
		/// four-digit-year entries stay only for lookups.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("ENG", "mm/dd/yy"),
				new ValuesItem("SPA", "dd/mm/yy"),
				new ValuesItem("YMD", "yy/mm/dd"),
				new ValuesItem("ENG4", "mm/dd/yyyy"),
				new ValuesItem("SPA4", "dd/mm/yyyy"),
				new ValuesItem("Y4MD", "yyyy/mm/dd"),
				new ValuesItem("L", "Language Dependent")
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "L";
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Each check treats a zero TypedCompare result as a match and returns false
			// immediately. Any value matching none of the three, including the default L, is
			// valid.
			if(TypedCompare(propertyBag, value, "ENG4") == 0)
			{
				// The format ENG4 does not exist anymore.
				return false;
			}
			if(TypedCompare(propertyBag, value, "SPA4") == 0)
			{
				// The format SPA4 does not exist anymore.
				return false;
			}
			if(TypedCompare(propertyBag, value, "Y4MD") == 0)
			{
				// The format Y4MD does not exist anymore.
				return false;
			}

			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Worked example: the seven entries pass through IsValid, and ENG, SPA, YMD and L come
			// out in table order.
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

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
