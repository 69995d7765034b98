/*
 * Decides whether an auto-grow setting applies to a layout element and what it defaults to.
 * IsApplicable rules out user controls whose definition lacks auto-grow support, and control types
 * 6 and 7, but only when the bag is a PropertyManager owned by element attributes and the
 * knowledge manager is available. In every case it then requires a non-web layout. Visibility
 * mirrors applicability.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.BL.Framework.Services;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class AutoGrowApplyResolver : IApplyResolver, IVisibleResolver, IDefaultResolver, IResolver
	{
		/// <summary>
		/// The listed properties are the ones this resolver reads, so a change to either one
		/// re-evaluates it.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ControlType",
			"ATTCUSTOMTYPE"
		};

		public bool IsApplicable(IPropertyBag properties)
		{
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null && propertyManager.Owner is PatternInstanceElementAttributes && BLServices.IsKnowledgeManagerAvailable)
			{
				int propertyValue = propertyManager.GetPropertyValue<int>("ControlType");
				if (CalroRaServices.UserControlsManager.IsUserControlType(propertyValue) && !CalroRaServices.UserControlsManager.GetControlInfoById(propertyValue).AutoGrowSupported)
				{
					return false;
				}
				if (propertyValue == 6 || propertyValue == 7)
				{
					return false;
				}
			}
			return !WebLayoutHandler.IsWebLayout(properties);
		}

		public string[] GetDependencies()
		{
			return AutoGrowApplyResolver.m_dependencies;
		}

		public bool IsVisible(IPropertyBag properties)
		{
			return this.IsApplicable(properties);
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = false;
			AttCustomType propertyValue = properties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			if (propertyValue != null)
			{
				eDBType dataType = (eDBType)propertyValue.DataType;
				if (dataType == eDBType.LONGCHAR)
				{
					value = true;
				}
			}
			// A default is always reported; it is true only when the custom type's data type is
			// LONGCHAR.
			return true;
		}
	}
}
