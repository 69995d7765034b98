/*
 * Makes the default equal to the current value of the "LogLevelDefault" property of the same bag,
 * and always returns true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class LogLevelDefaultResolver : IDefaultResolver
    {
        public const string DefaultLogLevel = "LogLevelDefault";

        /// <summary>
        /// This is the same property name as DefaultLogLevel, so the default is re-resolved when
        /// that property changes.
        /// </summary>
        private static readonly string[] s_Dep = new string[] { "LogLevelDefault" };

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = PropertyAccessor.GetValue(properties, DefaultLogLevel);
            return true;
        }

        public string[] GetDependencies()
        {
            return s_Dep;
        }
    }
}
