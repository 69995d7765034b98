/*
 * Four default resolvers, one each for InitialValue, MinValue, MaxValue and Step, follow one
 * pattern. Each asks PropertyBagHelper.IsNumeric and, for a numeric control, supplies a boxed int:
 * 0, 0, 9 and 1 in that order. For any other control the value stays null and false is returned.
 * None of them declares dependencies, and ResolverFactory hands out their shared instances by
 * property name.
 */
using Jalnora.Common.Properties;
using SDWheel.Helpers;
using CaldaTro.Common;

namespace SDWheel.PropertiesResolvers
{
    public class InitialValueDefaultValueResolver : IDefaultResolver
    {
        internal static InitialValueDefaultValueResolver Instance = new InitialValueDefaultValueResolver();

        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            value = null;
            // On a numeric control the default is 0; any other control gets no default.
            if (PropertyBagHelper.IsNumeric(properties))
            {
                value = 0;
            }

            // Reports success exactly when a default was set, so a false result always comes with
            // a null value.
            return value != null;
        }

        #endregion
    }

    internal class MinValueDefaultValueResolver : IDefaultResolver
    {
        internal static MinValueDefaultValueResolver Instance = new MinValueDefaultValueResolver();

        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            value = null;
            if (PropertyBagHelper.IsNumeric(properties))
            {
                // The default range is 0 to 9 with MaxValueDefaultValueResolver.
                value = 0;
            }

            return value != null;
        }

        #endregion
    }

    internal class MaxValueDefaultValueResolver : IDefaultResolver
    {
        internal static MaxValueDefaultValueResolver Instance = new MaxValueDefaultValueResolver();

        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            value = null;
            if (PropertyBagHelper.IsNumeric(properties))
            {
                // With Min 0 and Step 1 this default gives ten values, 0 through 9.
                value = 9;
            }

            return value != null;
        }

        #endregion
    }

    internal class StepDefaultValueResolver : IDefaultResolver
    {
        internal static StepDefaultValueResolver Instance = new StepDefaultValueResolver();

        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            value = null;
            if (PropertyBagHelper.IsNumeric(properties))
            {
                // The value is a boxed int, not a double.
                value = 1;
            }

            return value != null;
        }

        #endregion
    }
}
