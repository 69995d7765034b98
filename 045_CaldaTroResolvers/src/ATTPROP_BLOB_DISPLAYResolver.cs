/*
 * Supplies a two-choice integer setting, 0 for "Inline" and 1 for "Link", that defaults to 0. It
 * uses the same visibility rules as the content-type resolver and applies only to AttType 14.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTPROP_BLOB_DISPLAYResolver : ATTResourceResolverBase,
														 IDefaultResolver, IVisibleResolver,
														 IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are ints, matching the int 0 that GetDefaultValue returns, so the
		/// default lines up with the "Inline" entry of this table.
		/// </summary>
		static ValuesItem[] m_values =
			{
				new ValuesItem(0, "Inline"),
				new ValuesItem(1, "Link")
			};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID"};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;

			// Restricted for Audio
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;

			// Restricted for User Controls
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			// Restricted for Tables
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;

			// Restricted for User Controls
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return true;

			return false;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Ignores the bag, so every item is offered both choices.
		/// </summary>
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

		/// <summary>
		/// Only one of Inline or Link can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}
}
