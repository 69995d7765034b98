/*
 * Makes a property apply, and show, only when the element's ControlType matches the control name
 * given at construction. Integer ids are resolved to a name through the user controls manager, and
 * other values are compared by their string form. A null ControlType never matches.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class UserControlLayoutListApplyResolver : IApplyResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Re-evaluated whenever ControlType changes.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ControlType"
		};

		private string m_controlType;

		internal UserControlLayoutListApplyResolver(string controlType)
		{
			this.m_controlType = controlType;
		}

		public bool IsApplicable(IPropertyBag properties)
		{
			object propertyValue = properties.GetPropertyValue("ControlType");
			return propertyValue != null && ((propertyValue is int) ? (this.m_controlType == CalroRaServices.UserControlsManager.GetControlInfoById((int)propertyValue).Name) : (this.m_controlType == propertyValue.ToString()));
		}

		public string[] GetDependencies()
		{
			return UserControlLayoutListApplyResolver.m_dependencies;
		}

		public bool IsVisible(IPropertyBag properties)
		{
			return this.IsApplicable(properties);
		}
	}
}
