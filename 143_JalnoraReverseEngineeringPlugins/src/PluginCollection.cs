/*
 * Typed plugin list built on CollectionBase, so adding and indexing work with IPlugin rather than
 * object.
 */
using System.Collections.Generic;

namespace Jalnora.ReverseEngineering.Plugins
{
    class PluginCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Returns the index of the added plugin.
        /// </summary>
        public int Add(IPlugin plugin)
        {
            return List.Add(plugin);
        }
        public IPlugin this[int index]
        {
            get
            {
                return (IPlugin)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
       
    }
}
