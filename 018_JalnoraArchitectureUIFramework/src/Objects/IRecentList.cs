/*
 * Collection of recent entries, typed by IRecentObject, with a settable maximum item count and
 * indexed read and write.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    public interface IRecentList<T> : ICollection<T> where T : IRecentObject
    {
        #region Properties

        Int32 MaximumItems
        {
            get;
            set;
        }

        T this[Int32 index]
        {
            get;
            set;
        }

        #endregion
    }
}
