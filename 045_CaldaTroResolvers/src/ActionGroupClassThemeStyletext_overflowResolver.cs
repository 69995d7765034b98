/*
 * Offers a fixed three-entry list of text-overflow choices: a blank one, clip and ellipsis.
 * GetValues returns the shared static table. Name and value conversions go through the inherited
 * GetValue and GetName over that same table. Only a single choice is supported, and no
 * dependencies are reported.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyletext_overflowResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each pair repeats one string in both positions, so the name and value sides always
		/// match.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem ("", ""),
				new ValuesItem ("clip", "clip"),
				new ValuesItem ("ellipsis", "ellipsis")
			};

		#region IValuesResolver implementation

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
