/*
 * A recent-list entry that adds a path and a command string to the common recent entry members.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    public interface IRecentKB : IRecentObject, IComparable<IRecentObject>
    {
        #region Properties

        string Path
        {
            get;
        }

        string Command
        {
            get;
        }

        #endregion
    }
}
