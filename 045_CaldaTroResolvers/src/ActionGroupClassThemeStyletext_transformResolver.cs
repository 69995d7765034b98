/*
 * Offers five text-transform choices: a blank entry, then none, capitalize, uppercase and
 * lowercase. GetValues lists them and ignores its property bag. Name and value lookups call the
 * inherited GetValue and GetName helpers over the same static table. Non-exclusive values are
 * reported as unsupported, and GetDependencies returns null.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyletext_transformResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The blank first pair means any caller listing these values sees an empty entry before
		/// "none".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem ("", ""),
				new ValuesItem ("none", "none"),
				new ValuesItem ("capitalize", "capitalize"),
				new ValuesItem ("uppercase", "uppercase"),
				new ValuesItem ("lowercase", "lowercase")
			};

		#region IValuesResolver implementation

		/// <summary>
		/// Every call returns the same static array instance, so all callers share one table.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
				return (m_values);
		}

		public object GetValueFromName(string name)
		{
				return (GetValue(m_values, name));
		}

		public string GetNameFromValue(object value)
		{
				return (GetName(m_values, value));
		}

		public bool GetNonExclusiveValuesSupported()
		{
				return (false);
		}

		#endregion

		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
