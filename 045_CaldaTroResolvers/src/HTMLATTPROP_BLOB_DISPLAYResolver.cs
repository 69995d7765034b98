/*
 * Describes a choice between two integer values shown as Inline and Link. It applies only to
 * AttType 14 and is hidden for user controls.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTPROP_BLOB_DISPLAYResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are the integers 0 and 1, each paired with its display text.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Inline"),
			new ValuesItem(1, "Link"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both branches set value to 0, and only the returned flag differs: true when
			// isVariable is true, false otherwise.
			if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 0;

				return true;
			}

			value = 0;

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hiding depends only on IsUserControl, so an applicable AttType 14 user control stays
			// hidden.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return true;
			}

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType",
			"IsUserControl",
			"isVariable"
		};
	}
}
