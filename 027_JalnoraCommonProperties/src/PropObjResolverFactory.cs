using System.Collections.Generic;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The resolver factories registered by object class.
    /// </summary>
    public static class PropObjResolverFactory
    {
        private static readonly Dictionary<string, IResolverFactory> s_Factories = new Dictionary<string, IResolverFactory>();

        public static void AddResolverFactory(string objClass, IResolverFactory factory)
        {
            lock (s_Factories)
                s_Factories[objClass] = factory;
        }

        /// <summary>
        /// The factory of that class, or null when none was registered.
        /// </summary>
        public static IResolverFactory GetResolver(string objClass)
        {
            if (objClass == null)
                return null;
            IResolverFactory factory;
            lock (s_Factories)
                return s_Factories.TryGetValue(objClass, out factory) ? factory : null;
        }
    }
}
