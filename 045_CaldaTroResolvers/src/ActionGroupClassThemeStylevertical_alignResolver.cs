/*
 * Lists nine vertical-align choices: a blank entry followed by eight keywords from baseline to
 * text-bottom. GetValues ignores the property bag and returns the static table. The two conversion
 * methods pass that table to the inherited GetValue and GetName helpers. Only one value may be
 * chosen, and GetDependencies reports null.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStylevertical_alignResolver : ActionGroupClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Order here is the order GetValues yields, so a new keyword appears wherever it is
		/// inserted.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem ("", ""),
				new ValuesItem ("baseline", "baseline"),
				new ValuesItem ("sub", "sub"),
				new ValuesItem ("super", "super"),
				new ValuesItem ("top", "top"),
				new ValuesItem ("text-top", "text-top"),
				new ValuesItem ("middle", "middle"),
				new ValuesItem ("bottom", "bottom"),
				new ValuesItem ("text-bottom", "text-bottom")
			};

		#region IValuesResolver implementation

		/// <summary>
		/// The propertyBag argument is unused, so the list is the same regardless of the bag passed
		/// in.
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
