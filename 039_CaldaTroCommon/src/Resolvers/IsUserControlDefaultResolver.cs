/*
 * Holds resolvers that derive boolean defaults from the ControlType property.
 * IsUserControlDefaultResolver marks any control type outside a fixed set of built-in types as a
 * user control. The three IsUserControlWith… resolvers look up the control's definition through
 * UserControlResolversHelper. Each then tests one flag of its DataSourceAllowed. All of them list
 * ControlType as their only dependency, through a shared array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;


namespace CaldaTro.Common.Resolvers
{
    public class IsUserControlDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// This array is shared by the three data-source resolvers below, so changing it changes
        /// the dependencies of all four.
        /// </summary>
        internal static readonly string[] m_UserControlDepends = new string[]{"ControlType"};

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = false;

            object objControlType = properties.GetPropertyValue("ControlType");
            // Only a boxed int is accepted. A null or non-int ControlType returns false, leaving
            // value as false.
            if (objControlType != null && objControlType is int)
            {
                ControlType controlType = (ControlType)objControlType;
                // Image, Password, Hidden, Radio, TextBlock, EditControl, Combo and List count as
                // built-in controls. Any other type, including values unknown to the enum, counts
                // as a user control.
                if (    controlType != ControlType.Image &&
                        controlType != ControlType.Password &&
                        controlType != ControlType.Hidden &&
                        controlType != ControlType.Radio &&
                        controlType != ControlType.TextBlock &&
                        controlType != ControlType.EditControl &&
                        controlType != ControlType.Combo &&
                        controlType != ControlType.List)
                {
                    value = true;
                }
                else
                {
                    value = false;
                }
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_UserControlDepends;
        }
    }

    /// <summary>
    /// Finds the control definition for ControlType, an int, through
    /// CalroRaServices.UserControlsManager.
    /// </summary>
    internal class UserControlResolversHelper
    {
        /// <summary>
        /// Returns false when ControlType is missing, is not an int, or has no registered
        /// definition. In those cases controlDefinition is null.
        /// </summary>
        internal static bool TryGetDefinition(IPropertyBag properties, out ControlDefinition controlDefinition)
        {
            controlDefinition = null;
            object objControlType = properties.GetPropertyValue("ControlType");
            if (objControlType != null && objControlType is int)
            {
                controlDefinition = CalroRaServices.UserControlsManager.GetControlInfoById((int)objControlType);
            }
            return controlDefinition != null;
        }
    }

    /// <summary>
    /// True when the control's definition allows static data sources. A control without a
    /// definition gives false, and the method always returns true.
    /// </summary>
    public class IsUserControlWithFixedValuesDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            ControlDefinition controlDefinition;
            // The && short-circuits, so DataSourceAllowed is read only when a definition was
            // found. The mask test requires the Static bit. For example, Static|Dynamic passes,
            // while Dynamic alone does not.
            value = UserControlResolversHelper.TryGetDefinition(properties, out controlDefinition) && (controlDefinition.DataSourceAllowed & DataSourceAllowed.Static) == DataSourceAllowed.Static;
            return true;
        }

        public string[] GetDependencies()
        {
            return IsUserControlDefaultResolver.m_UserControlDepends;
        }
    }

    /// <summary>
    /// Same as the static check, but tests the Dynamic bit of DataSourceAllowed.
    /// </summary>
    public class IsUserControlWithDynamicValuesDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            ControlDefinition controlDefinition;
            value = UserControlResolversHelper.TryGetDefinition(properties, out controlDefinition) && (controlDefinition.DataSourceAllowed & DataSourceAllowed.Dynamic) == DataSourceAllowed.Dynamic;
            return true;
        }

        public string[] GetDependencies()
        {
            return IsUserControlDefaultResolver.m_UserControlDepends;
        }
    }

    /// <summary>
    /// Same as the static check, but tests the Custom bit of DataSourceAllowed.
    /// </summary>
    public class IsUserControlWithCustomValuesDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            ControlDefinition controlDefinition;
            value = UserControlResolversHelper.TryGetDefinition(properties, out controlDefinition) && (controlDefinition.DataSourceAllowed & DataSourceAllowed.Custom) == DataSourceAllowed.Custom;
            return true;
        }

        public string[] GetDependencies()
        {
            return IsUserControlDefaultResolver.m_UserControlDepends;
        }
    }
}
