/*
 * Defaults the compiler path to csc.exe inside the folder PathHelper returns for
 * FrameworkVersion.v4, always reporting success with no dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.Resolvers
{
    public class DotNetCompilerDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = System.IO.Path.Combine(PathHelper.GetFrameworkPath(FrameworkVersion.v4), "csc.exe");
            return true;
        }
        private string[] m_dependencies = new string[] { };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
