/*
 * Describes a choice among "IfNoUniqueIndex", "Alway" and "Never", plus UMPV, defaulting to
 * "IfNoUniqueIndex". IsValid refuses only "UMPV", and GetValues filters through it, leaving three
 * offered values. Lookups by name and value use the full table, and GetDependencies returns null
 * because nothing here reads another property.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class Optimize_copyResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// Stored values are matched exactly as written, so a lookup must use "Alway" as spelled
		/// here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("IfNoUniqueIndex", "If no unique index"),
				new ValuesItem("Alway", "Always"),
				new ValuesItem("Never", "Never"),
				new ValuesItem("UMPV", "Use Environment property value")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default is the first entry and is accepted by IsValid.
			value = "IfNoUniqueIndex";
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
			// Yields "IfNoUniqueIndex", "Alway" and "Never"; "UMPV" is dropped.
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
		/// Null because no method here reads another property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
