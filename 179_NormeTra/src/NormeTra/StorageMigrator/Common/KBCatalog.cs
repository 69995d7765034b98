/*
 * Maps the XML catalog of knowledge bases onto objects with XmlSerializer. The root knowledgebases
 * element holds repeated knowledgebase elements, each with name and location child elements.
 * GetCatalog locates the file, deserializes it, and either returns the result or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Jalnora.Common.Helpers.IO;
using System.IO;

namespace NormeTra.StorageMigrator.Common
{
    [Serializable()]
    [XmlRoot(KBCatalog.KNOWLEDGEBASES)]
    public class KBCatalog
    {
        internal const string KNOWLEDGEBASES = "knowledgebases";
        internal const string KNOWLEDGEBASE = "knowledgebase";

        internal const string NAME = "name";
        internal const string LOCATION = "location";

        /// <summary>
        /// Creating the list here means a catalog with no knowledgebase elements yields an empty
        /// list rather than null.
        /// </summary>
        public KBCatalog()
        {
            Knowledgebases = new List<KB>();
        }

        [XmlElement(KBCatalog.KNOWLEDGEBASE)]
        public List<KB> Knowledgebases
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the catalog stored in the KBCatalog.xml file two levels above the startup path
        /// </summary>
        public static KBCatalog GetCatalog()
        {
            // Path.Combine leaves the ..\..\ segments in place; the file system resolves them when
            // the file is opened.
            string catalogPath = Path.Combine(PathHelper.StartupPath, @"..\..\KBCatalog.xml");
            if (!File.Exists(catalogPath))
                throw new Exception(string.Format("Catalog at '{0}' not found", catalogPath));
            var serializer = new XmlSerializer(typeof(KBCatalog));
            KBCatalog catalog = null;
            // DTD processing is prohibited and no resolver is set, so a catalog containing a
            // DOCTYPE fails with an exception instead of loading.
            using (StreamReader reader = new StreamReader(catalogPath))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                catalog = (KBCatalog)serializer.Deserialize(xmlReader);
            }
            if (catalog == null)
                throw new Exception(string.Format("Could not load catalog from '{0}'", catalogPath));
            return catalog;
        }
    }

    public class KB
    {
        [XmlElement(KBCatalog.NAME)]
        public string Name
        {
            get;
            set;
        }

        [XmlElement(KBCatalog.LOCATION)]
        public string Location
        {
            get;
            set;
        }
    }
}
