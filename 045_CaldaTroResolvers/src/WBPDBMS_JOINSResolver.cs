/*
 * Describes one property as a fixed single-choice list with three entries. The static table is the
 * data behind every lookup: GetValues hands it out whole, and the base-class helpers GetValue and
 * GetName search it to turn a name into a stored value or back. The default ignores the property
 * bag and always reports success with PropertyDefaults.UMPV.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPDBMS_JOINSResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Static, so every instance shares this one array; each entry pairs the stored value with
		/// its display text, and "UMPV" comes first here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("Yes", "Join tables on the server"),
				new ValuesItem("No", "Join tables on the client"),
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = PropertyDefaults.UMPV;
			return true;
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

		#region IDependencyResolver Members

		/// <summary>
		/// Returns null rather than an empty array, so callers see no dependency list at all.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
