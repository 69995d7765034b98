/*
 * Offers four exclusive size choices that default to "large". The setting is shown only on Web
 * Forms and applies only for AttType 7. The value list does not depend on the bag.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTMaximumUploadSizeResolver : ATTResourceResolverBase,
														 IDefaultResolver, IVisibleResolver,
														 IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The first argument is the stored value and the second is the display text. GetValue and
		/// GetName translate between them through this table, and the same array is returned for
		/// every bag.
		/// </summary>
		static ValuesItem[] m_values =
			{
				new ValuesItem("actual", "Actual Size"),
				new ValuesItem("large", "Large"),
				new ValuesItem("medium", "Medium"),
				new ValuesItem("small", "Small")
			};

		private static string[] m_dependencies = new string[] { "AttType" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// By default it is large
			value = "large";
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
		/// <summary>
		/// AttType is the only bag property read here, which matches the single entry in the
		/// dependency list.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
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
