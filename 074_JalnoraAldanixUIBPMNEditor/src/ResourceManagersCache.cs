/*
 * Builds one ResourceManager for the Images resource set the first time it is asked for and reuses
 * it after that.
 */
using Jalnora.Aldanix.UI.BPMNEditor.Resources;
using System.Resources;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    internal static class ResourceManagersCache
    {
        static ResourceManager g_ImagesManager;
        public static ResourceManager ImagesResourceManager
        {
            get
            {
                if (object.ReferenceEquals(g_ImagesManager, null))
                {
                    // The resource base name is the Images class's namespace followed by
                    // ".Images", looked up in that class's assembly.
                    ResourceManager tmpManager = new ResourceManager(typeof(Images).Namespace + ".Images", typeof(Images).Assembly);
                    g_ImagesManager = tmpManager;
                }
                return g_ImagesManager;
            }
        }
    }
}
