/*
 * Offers join-type choices from a fixed four-entry table. GetValues keeps the items IsValid
 * accepts, and IsValid rejects only UMPV, so the listed choices are Default, Natural and Outer.
 * Default is also the value GetDefaultValue supplies. Name and value lookups go through the full
 * table.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class JOIN_TYPEResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
		{
			/// <summary>
			/// GetValues yields items in this order, so once UMPV is removed the first listed item
			/// is Default.
			/// </summary>
			private static ValuesItem[] m_values = new ValuesItem[]
				{
					new ValuesItem("UMPV", "Use Environment property value"),
					new ValuesItem("Default", "Use default for server"),
					new ValuesItem("Natural", "Natural join"),
					new ValuesItem("Outer", "Outer join")
				};

			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = "Default";
				return true;
			}

			#region IValidResolver Members

			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				if(TypedCompare(propertyBag, value, "UMPV") == 0) // if environment is not visible then to not show "Use Environment Property" value
				{
					return false;
				}
				return true;
			}

			#endregion

			#region IValuesResolver Members

			public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
				return Where(m_values, v => IsValid(propertyBag, v.Value));
			}

			public object GetValueFromName(string name)
			{
				// UMPV is still found here because the lookup uses the unfiltered table.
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
				// Null: this resolver names no properties it depends on.
				return null;
			}

			#endregion	
	}
}
