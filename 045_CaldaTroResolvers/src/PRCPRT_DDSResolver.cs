/*
 * Resolves a three-choice property whose list includes "UMPV" but treats that choice as invalid.
 * The default is "No", IsValid rejects "UMPV", and GetValues filters the list through IsValid, so
 * only No and Yes are offered.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class PRCPRT_DDSResolver : CaldaTro.Resolvers.PRCResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("No", "No"),
				new ValuesItem("Yes", "Yes")
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				// Use Environment property value
				return false;
			}
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filtering reuses IsValid, so the list UMPV, No, Yes comes back as No, Yes. The name
			// lookups below still use the full list, so "UMPV" keeps its name there.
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
		/// IsValid reads only the value it is given and no other property, so no dependencies are
		/// listed.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
