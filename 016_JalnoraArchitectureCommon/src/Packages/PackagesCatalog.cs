/*
 * Stores the list of installed packages as an XML cache file in the common application data folder
 * through PackagesCatalogSerializer. Load returns null when the file is missing or cannot be read,
 * and logs the error in the second case. Save overwrites the file as UTF-8 without a byte order
 * mark. The file name carries the package compatibility version, so each version reads and writes
 * its own file.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using Jalnora.Common.Helpers.Generics;
using System.Reflection;
using Jalnora.Common.Exceptions;
using System.Security.Permissions;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Architecture.Common.Packages
{
	[Serializable]
    public class PackagesCatalog : MarshalByRefObject
	{
		//Packages that are in the catalog
		public Collection<InstalledPackage> Packages = new Collection<InstalledPackage>();

        static string _CacheFilePath = null;
        public static string CacheFilePath
        {
            get
            {
                // Computed on first read unless a path was assigned; assigning null makes the next
                // read compute it again.
                if (_CacheFilePath == null) _CacheFilePath = Path.Combine(PathHelper.CommonAppDataPath, CacheFileName);
                return _CacheFilePath;
            }
            set { _CacheFilePath = value; }
        }

        public static string CacheFileName
        {
            get
            {
                string requiredExtension = string.Empty;
                try
                {
                    PackageCompatibilityAttribute compatibility = TypeInformation.GetAttribute<PackageCompatibilityAttribute>(Assembly.GetExecutingAssembly());
                    // Only a positive version adds a suffix, so version 3 gives "packages.3.xml".
                    // Otherwise, or if reading the attribute throws, the name is "packages.xml".
                    if ((compatibility != null) && (compatibility.Version > 0)) requiredExtension = string.Format(".{0}", compatibility.Version);
                }
                catch (Exception e)
                {
                    ExceptionManager.LogException("Trying to read 'PackageCompatibilityAttribute'", e);
                }

                return "packages" + requiredExtension + ".xml";
            }
        }

        public static PackagesCatalog Load()
        {
            PackagesCatalog catalog = null;

            if (File.Exists(CacheFilePath))
            {
                try
                {
                    PackagesCatalogSerializer sz = new PackagesCatalogSerializer();
                    using (XmlTextReader reader = new XmlTextReader(CacheFilePath))
                    {
                        // Clearing the resolver stops external DTDs or entities from being fetched
                        // while reading.
                        reader.XmlResolver = null;
                        catalog = (PackagesCatalog)sz.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException(ex);
                }
            }

            return catalog;
        }

        public void Save()
        {            
            PackagesCatalogSerializer sz = new PackagesCatalogSerializer();
            // Passing false omits the byte order mark.
            UTF8Encoding encoding = new UTF8Encoding(false);

			using (XmlTextWriter writer = new XmlTextWriter(CacheFilePath, encoding))
            {
                sz.Serialize(writer, this);
            }
        }
	}
}
