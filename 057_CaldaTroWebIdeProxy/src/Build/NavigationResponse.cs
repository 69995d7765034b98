using System;
using CaldaTro.WebIdeProxy.Cons;

namespace CaldaTro.WebIdeProxy.Build
{
    /// <summary>
    /// Name, key, status and URI of a navigation result.
    /// </summary>
    public class NavigationResponse
    {
        public string Name { get; set; }
        public string Key { get; set; }
        public int Status { get; set; }
        public string Uri { get; set; }
    }
}
