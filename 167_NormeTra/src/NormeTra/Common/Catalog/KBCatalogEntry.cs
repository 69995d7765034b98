/*
 * Holds a catalog record's name, location and extra bytes, and records at construction whether the
 * location folder exists.
 */
using System.IO;

namespace NormeTra.Common.Catalog
{
    public class KBCatalogEntry
    {
        #region Public Properties

        public string Location
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        public bool FolderExist
        {
            get;
            set;
        }
        public byte[] AdditionInfo
        {
            get;
            set;
        }
        #endregion

        #region Constructor

        public KBCatalogEntry(string name, string location, byte[] additionInfo)
        {
            Name = name;
            Location = location;
            // Snapshot taken once: Directory.Exists returns false for a null, empty or
            // inaccessible path, and setting Location later does not update this flag.
            FolderExist = Directory.Exists(location);
            AdditionInfo = additionInfo;
        }

        #endregion
    }
}
