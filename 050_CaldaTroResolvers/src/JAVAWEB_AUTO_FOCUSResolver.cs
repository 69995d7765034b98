/*
 * Resolves a four-choice focus property that defaults to "Yes" and is visible only for web
 * generation or HTTP remote calls. IsValid rejects UMPV and GetValues filters through it, so
 * callers are offered Yes, YES_NOT_EMBEDDED and No, while the name and value lookups still cover
 * UMPV.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAWEB_AUTO_FOCUSResolver : JAVAResourceResolverBase,
		IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// UMPV is kept in the array so that GetNameFromValue and GetValueFromName can still
		/// resolve it, although GetValues drops it.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Yes", "First input att/var on the page"),
			new ValuesItem("YES_NOT_EMBEDDED", "First input att/var on the page only if not embedded"),
			new ValuesItem("No", "Browser dependent")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (
					TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0 &&
					TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS") != 0 &&
					TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL") != 0
				)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares against the string UMPV through TypedCompare; every other value, listed or not,
		/// passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{
				"IS_WEB_GEN", "REMOTE_CALLS"
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Calls IsValid with each item's Value. Of the four items here one is removed, leaving
            // three.
            return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value)); 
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
