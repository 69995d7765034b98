using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes
{
    using Jalnora.Architecture.Common.Objects;

    /// <summary>
    /// Abstracts an enumeration of <see cref="KBObject"/>.
    /// </summary>
    public interface IObjectList
    {
        /// <summary>
        /// Lets node code take any source of KBObject items.
        /// </summary>
        IEnumerable<KBObject> GetObjects();
    }
}
