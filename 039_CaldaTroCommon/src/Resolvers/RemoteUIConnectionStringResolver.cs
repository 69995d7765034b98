/*
 * Supplies a default taken from the static DebugConnectionString. That value is shared by every
 * instance and can be set from elsewhere.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
    public class RemoteUIConnectionStringResolver : IDefaultResolver
    {
        public static string DebugConnectionString { get; set; }
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // A null or empty debug string gives string.Empty, so the default is never null.
            value = string.IsNullOrEmpty(DebugConnectionString) ? string.Empty : DebugConnectionString;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
