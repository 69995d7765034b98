/*
 * A recent-list entry that is also identified by an EntityKey.
 */
using System;
using Jalnora.Udm.Framework;
namespace Jalnora.Architecture.UI.Framework.Objects
{
    public interface IRecentKBObject : IRecentObject, IComparable<IRecentObject>
    {
        #region Properties

        EntityKey EntityKey
        {
            get;
        }

        #endregion
    }
}
