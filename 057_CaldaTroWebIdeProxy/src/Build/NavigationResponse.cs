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

        /// <summary>
        /// The response as the page's NavigationResponse event reads it.
        /// </summary>
        public string ToJson()
        {
            return Helpers.GxUtil.ToJson(this);
        }
    }

    /// <summary>
    /// The state of a table's navigation after an impact analysis (OutputService maps the IAR status to it).
    /// Ok first, as the status the navigation answers counts on.
    /// </summary>
    public enum ConsistencyState
    {
        Ok,
        Warning,
        Error,
        None
    }
}
