/*
 * Shows the styles property only when a file named "EnableValuesStylesProperty" exists beside the
 * executing assembly. The check reads the file system on each call and ignores the bag.
 */
using Jalnora.Common.Properties;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class StylesCollectionVisibleResolver : IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
            string xfa = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableValuesStylesProperty");
            return File.Exists(xfa);
        }

        public string[] GetDependencies()
        {
            return new string[]{};
        }

        #endregion
    }
}
