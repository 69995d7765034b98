/*
 * Common members of a recent entry: key, name, last access time and whether it exists, comparable
 * to other entries and XML-serializable.
 */
using System;
using System.Xml.Serialization;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    public interface IRecentObject : IComparable<IRecentObject>, IXmlSerializable
    {
        #region Properties

        String Key
        {
            get;
        }

        String Name
        {
            get;
        }

        DateTime LastAccess
        {
            get;
        }

        Boolean Exists
        {
            get;
        }

        #endregion
    }
}
