/*
 * Describes a three-choice property whose allowed values are UMPV, No and Yes, with UMPV as the
 * default. All lookups between stored values and display names go to the base class helpers over
 * the one static table.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Propiedad AUTOCENTER.
    /// </summary>
	internal sealed class PRCAUTOCENTERResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array itself, not a copy, so the order here is the order callers
		/// receive. Each entry pairs a stored value with its display text.
		/// </summary>
		private static ValuesItem[] m_values =
		{
            new ValuesItem("UMPV", "Use Environment property value"),
            new ValuesItem("No", "No"),
            new ValuesItem("Yes", "Yes")
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";
            return true;
        }

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
