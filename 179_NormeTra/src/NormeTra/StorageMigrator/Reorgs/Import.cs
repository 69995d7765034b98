/*
 * Restores knowledge bases from an export archive. It unpacks the archive and reads its .deploy
 * description, then handles each selected knowledge base in turn: attach its database, optionally
 * import the GAM data, and process it. The selection, extraction folder, GAM skipping and error
 * tolerance come from inherited members. The steps run strictly in this order for each knowledge
 * base, so a failure part way stops the remaining ones while those already done stay imported.
 */
namespace NormeTra.StorageMigrator.Reorgs
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using Jalnora.Common.Helpers.Zip;
    using Jalnora.Udm.Framework.SQL;
    using Jalnora.Udm.Layers.Common;
    using NormeTra.StorageMigrator.Common;
    using NormeTra.StorageMigrator.Interfaces;
    using NormeTra.StorageMigrator.Util;
    using UtilityHelper.Common;

    /// <summary>
    /// The counterpart of Export: takes a knowledge base's export file (its database files, its .deploy
    /// description and its GAM data), attaches the database where the catalog (KBCatalog.xml) places the
    /// knowledge base, imports the GAM data and adds the knowledge base with its history to the storage
    /// (v1.StartBLAndProcessKB with the exported AdditionalInfo).
    /// </summary>
    class Import : ImportExportBase
    {
        /// <summary>
        /// Path of the export archive, taken from the Import option.
        /// </summary>
        private readonly string m_source;
        /// <summary>
        /// Optional folder holding the database files to attach; when empty, the extraction folder
        /// is used instead.
        /// </summary>
        private readonly string m_sqlDataAbsolutePath;

        public Import(OutputWriter writer, ValsaviaParser options)
            : base(writer, options)
        {
            m_source = options.Import;
            m_sqlDataAbsolutePath = options.SQLDataAbsolutePath;
        }

        public override bool ExecuteOperation()
        {
            // Checked before anything is written, so a wrong path leaves no extraction folder
            // behind.
            if (!File.Exists(m_source))
                throw new FileNotFoundException("Could not find the export file", m_source);

            // Without a DataFilesLocation, the archive is unpacked beside itself into a folder
            // named after it: for C:\exp\sales.zip that is C:\exp\sales.
            string extracted = string.IsNullOrEmpty(DataFilesLocation) ? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(m_source)), Path.GetFileNameWithoutExtension(m_source)) : DataFilesLocation;
            Writer.AddLine(string.Format("Extracting '{0}' to '{1}'...", m_source, extracted));
            Zipper.ExtractZip(m_source, extracted);

            // Only the top level of the extraction folder is searched. If several .deploy files
            // exist, the first one the file system returns is used.
            string deployFile = Directory.GetFiles(extracted, "*.deploy").FirstOrDefault();
            if (deployFile == null)
                throw new Exception(string.Format("'{0}' holds no .deploy file", m_source));

            DumpSerializer dump;
            // DTD processing is prohibited and no resolver is set, so the description is read
            // without loading any external document it names. A DTD in the file makes the reader
            // throw.
            using (StreamReader reader = new StreamReader(deployFile))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                dump = (DumpSerializer)new XmlSerializer(typeof(DumpSerializer)).Deserialize(xmlReader);
            }

            // An empty KBAlias imports every knowledge base in the description; otherwise only
            // aliases matching it (ignoring case) are imported. When nothing matches, the loop
            // does nothing and the method still returns true.
            foreach (DumpedKB kb in dump.KBs.Where(k => string.IsNullOrEmpty(KBAlias) || string.Equals(k.KBAlias, KBAlias, StringComparison.OrdinalIgnoreCase)))
            {
                // The knowledge base must already be in the catalog under its alias, compared
                // ignoring case. Its catalog location supplies the connection file and is passed
                // on to processing.
                KB entry = KBCatalog.GetCatalog().Knowledgebases.FirstOrDefault(k => string.Equals(k.Name, kb.KBAlias, StringComparison.OrdinalIgnoreCase));
                if (entry == null)
                    throw new Exception(string.Format("'{0}' is not in the catalog", kb.KBAlias));

                // The stored connection is reused, but its database name is replaced with the
                // exported one and its directory with the folder holding the restored files. This
                // makes the attach point at those files.
                KBConnectionInfo info = KBConnectionInfo.FromFile(Path.Combine(entry.Location, "knowledgebase.connection"));
                info.DBName = kb.DBName;
                info.Directory = string.IsNullOrEmpty(m_sqlDataAbsolutePath) ? extracted : m_sqlDataAbsolutePath;
                Writer.AddLine(string.Format("Attaching DB '{0}'...", info.DBName));
                DataConnection.Attach(info);

                if (!IgnoreGAM)
                {
                    // The GAM archive is the first .zip in the extraction folder, the same one for
                    // every knowledge base. If there is none, the step is skipped silently; a
                    // failed import only stops the run when ExitOnError is set.
                    string gamFile = Directory.GetFiles(extracted, "*.zip").FirstOrDefault();
                    if (gamFile != null && !new GAMManager(Writer, kb.KBAlias).ImportData(gamFile) && ExitOnError)
                        throw new InvalidOperationException("GAM Importation Failed");
                }
                else
                {
                    Writer.AddLine("Ignoring GAM data");
                }

                // Runs only after the database is attached and the GAM data handled, passing the
                // catalog location and the exported additional info.
                new v1(Writer, ExitOnError).StartBLAndProcessKB(kb.KBAlias, entry.Location, kb.AdditionalInfo);
                Writer.AddLine(string.Format("KB '{0}' imported from '{1}'", kb.KBAlias, m_source));
            }
            // Always true; every failure surfaces as an exception instead.
            return true;
        }
    }
}
