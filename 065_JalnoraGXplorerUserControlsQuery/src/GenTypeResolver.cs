/*
 * Keeps its property permanently hidden and reports no dependencies, returning null.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class GenTypeResolver : IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
