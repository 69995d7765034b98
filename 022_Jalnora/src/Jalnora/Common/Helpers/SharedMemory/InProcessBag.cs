using System.Collections.Generic;

using Jalnora.Common.Helpers;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// A simple static dictionary to be used within the process.
    /// (Keep the code, ready to cope with local dynamics issues, like unloading a dll.)
    /// </summary>
    public class InProcessBag
    {
        static IDictionary<string, IDictionary<string, object>> Bags;
        /// <summary>
        /// Creates an empty bag the first time a key is requested. The same instance is then
        /// returned for that key for the rest of the process. A null key throws.
        /// </summary>
        public static IDictionary<string, object> GetBag(string key)
        {
            if (Bags == null)
            {
                Bags = new Dictionary<string, IDictionary<string, object>>();
            }
            if (!Bags.ContainsKey(key))
            {
                Bags.Add(key, new Dictionary<string, object>());
            }
            return Bags[key];
        }
    }
}
