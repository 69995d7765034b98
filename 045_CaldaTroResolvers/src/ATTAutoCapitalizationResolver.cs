/*
 * Supplies the AutoCapitalization setting: three exclusive choices with a default of "FirstWord".
 * It is shown only when the context UserMode is "1" and FormType is not "Text". It applies only to
 * non-user-control items with ControlType 2 and AttType 5, 13 or 8. Visibility and applicability
 * are evaluated separately, so a visible setting may still not apply.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAutoCapitalizationResolver : ATTResourceResolverBase,
														  IDefaultResolver, IVisibleResolver,
														  IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Value and display-text pairs. The base helpers GetValue and GetName map between the two
		/// through this table.
		/// </summary>
		static ValuesItem[] m_values =
			{
				new ValuesItem("None", "None"),
				new ValuesItem("FirstWord", "First word"),
				new ValuesItem("EachWord", "First letter of each word"),
			};

		private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "AttType" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// By default it is FirstWord
			value = "FirstWord";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Web Forms
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 ||
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
					return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The nested if has no braces, so it is the whole body of this test. Any other
			// ControlType, or a user control, falls through to false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 &&
			    TypedCompare(propertyBag, "IsUserControl", false) == 0)

				if (TypedCompare(propertyBag, "AttType", 5) == 0 ||
				    TypedCompare(propertyBag, "AttType", 13) == 0 ||
				    TypedCompare(propertyBag, "AttType", 8) == 0)
					return true;

			return false;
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

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}
}
