/*
 * Maps property names to resolvers for the control. Step, MinValue, MaxValue and InitialValue each
 * get a numeric default, a handler that reverts non-numeric input, and a visibility rule.
 * ATT.DataSourceFrom gets only a default. Every other name, and every other kind of resolver, gets
 * null, and every control is accepted as valid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace SDWheel.PropertiesResolvers
{
    public class ResolverFactory : IResolverFactory, IUserControlValidResolver
    {
        /// <summary>
        /// These four names are shared by GetDefaultResolver, GetOnAfterSetValueHandler and
        /// GetVisibleResolver, so a new numeric property must be added in all three.
        /// </summary>
        private const string StepPropertyName = "Step";
        private const string MinValuePropertyName = "MinValue";
        private const string MaxValuePropertyName = "MaxValue";
        private const string InitialValuePropertyName = "InitialValue";

        #region IUserControlValidResolver Members

        /// <summary>
        /// Accepts every property bag, whatever it holds.
        /// </summary>
        public bool IsValidUserControl(IPropertyBag properties)
        {
            return true;
        }

        #endregion

        #region IResolverFactory Members

        public IApplyResolver GetApplyResolver(string propName)
        {
            return null;
        }

        public IContextResolver GetContextResolver()
        {
            return null;
        }

        public IApplyResolver GetCustomApplyResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetCustomDefaultResolver(string propName)
        {
            return null;
        }

        public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetCustomValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetCustomValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetCustomVisibleResolver(string propName)
        {
            return null;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive, so "step" gets no resolver.
        /// </summary>
        public IDefaultResolver GetDefaultResolver(string propName)
        {
            switch (propName)
            {
                case StepPropertyName: return StepDefaultValueResolver.Instance;
                case MinValuePropertyName: return MinValueDefaultValueResolver.Instance;
                case MaxValuePropertyName: return MaxValueDefaultValueResolver.Instance;
                case InitialValuePropertyName: return InitialValueDefaultValueResolver.Instance;
                // This name has no constant and is absent from the handler and visibility checks,
                // so it gets its default and nothing else.
                case "ATT.DataSourceFrom": return DataSourceFromDefaultResolver.Instance;
            }
            return null;
        }

        /// <summary>
        /// Only the four numeric properties get the handler; input that doesn't parse as a number
        /// falls back to the old value.
        /// </summary>
        public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            if (propName == StepPropertyName || propName == MinValuePropertyName || propName == MaxValuePropertyName || propName == InitialValuePropertyName)
            {
                return AfterSetValueHandler.Instance;
            }

            return null;
        }

        public IReadOnlyResolver GetReadOnlyResolver(string propName)
        {
            return null;
        }

        public IResourceManagerResolver GetResourceManagerResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetValuesResolver(string propName)
        {
            return null;
        }

        /// <summary>
        /// One shared resolver shows the four properties only for numeric controls that are not
        /// enumerated.
        /// </summary>
        public IVisibleResolver GetVisibleResolver(string propName)
        {
            if (propName == StepPropertyName || propName == MinValuePropertyName || propName == MaxValuePropertyName || propName == InitialValuePropertyName)
            {
                return VisibilityResolver.Instance;
            }

            return null;
        }

        #endregion
    }
}
