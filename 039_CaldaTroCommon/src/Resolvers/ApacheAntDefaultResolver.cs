/*
 * Supplies a default for an Ant directory property: the "Tools\ApacheAnt" folder under the
 * application's startup path if it exists, otherwise an empty string.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;
using System.IO;

namespace CaldaTro.Common.Resolvers
{
    public class ApacheAntDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // An empty string is the result whenever the folder is absent; the method still
            // reports success.
            value = "";
            
            string startUpPath = PathHelper.StartupPath;
            
            string antDir = Path.Combine(startUpPath, @"Tools\ApacheAnt");
            if (Directory.Exists(antDir))
            {
                value = antDir;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[0];
        }

        #endregion
    }
}
