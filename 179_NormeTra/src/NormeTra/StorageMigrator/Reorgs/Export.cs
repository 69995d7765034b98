/*
 * Exports knowledge bases from the catalog into one zip file each. ExecuteOperation picks either
 * the single catalog entry whose alias matches KBAlias, ignoring case, or every active entry, and
 * hands each one to ExportKB. ExportKB can export GAM data and move that file next to the
 * database. It then either takes the database offline to zip its MDF/LDF files, or bulk-exports
 * the database into a data directory and zips those files. Each zip also holds an XML .deploy file
 * describing the KB. BringDBOnline runs in a finally block, and ExitOnError decides whether a
 * failure stops the whole run or only produces a warning.
 */
namespace NormeTra.StorageMigrator.Reorgs
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using UtilityHelper;
    using UtilityHelper.Common;
    using System.Xml.Serialization;
    using System.IO;
    using NormeTra.EFDataLayer;
    using Jalnora.Udm.Layers.Common;
    using Jalnora.Common.Tracing;
    using NormeTra.StorageMigrator.Util;
    using Jalnora.Udm.Framework.SQL;
    using Jalnora.Udm.Layers.Data.SQL.Bulk;
    using static Jalnora.Common.Diagnostics.MessageHelper;
    using System.Reflection;
    using Jalnora.Common.Helpers.Generics;
    using NormeTra.StorageMigrator.Interfaces;
    using NormeTra.StorageMigrator.Common;
    using NormeTra.StorageMigrator;
    using System.Text;
    using Jalnora.Common.Helpers.Zip;

    class Export : ImportExportBase
    {
        /// <summary>
        /// When true, the database is exported through BCP into a data directory instead of zipping
        /// its MDF/LDF files, and the database is not taken offline first.
        /// </summary>
        private bool BCPExport;
        /// <summary>
        /// An empty value means each zip is written into the KB's own location.
        /// </summary>
        private string m_output = string.Empty;        

        public Export(OutputWriter writer, ValsaviaParser options)
            : base(writer, options)
        {
            m_output = options.OutputPath;
            this.BCPExport = options.BCPExport;            
        }

        /// <summary>
        /// Returns false only when an exception reaches this method: an unknown alias, a catalog
        /// failure, or any ExportKB failure while ExitOnError is set.
        /// </summary>
        public override bool ExecuteOperation()
        {            
            bool res = true;
            try
            {
                using (var context = new GXserverStorageEntities())
                {
                    if (!string.IsNullOrEmpty(KBAlias))
                    {
                        // If several aliases match ignoring case, FirstOrDefault takes the first
                        // match and only that KB is exported.
                        var cat = context.GXS_KBCatalog.FirstOrDefault(k => k.KBAlias.ToLower() == this.KBAlias.ToLower());
                        if (cat == null)
                        {
                            throw new Exception(string.Format("Invalid KBAlias: {0}", this.KBAlias));
                        }
                        ExportKB(cat, this.BCPExport);
                    }
                    else
                    {
                        // With no alias given, inactive catalog entries are skipped, and the KBs
                        // are exported one after another.
                        foreach (var kb in context.GXS_KBCatalog.Where(k => k.Active))
                        {
                            ExportKB(kb, this.BCPExport);
                        }
                    }
                }
                res = true;
            }
            catch (Exception ex)
            {
                res = false;                
                Writer.AddErrorLine("Error exporting data", ex);
            }
            return res;
        }

        private void ExportKB(GXS_KBCatalog kb, bool bcpExport)
        {
            Jalnora.Common.Diagnostics.MessageHelper.MessageHandler mhandler = null;
            try
            {
                string mddFile;
                string ldfFile;
                string gamExportedFile;
                mddFile = string.Empty;
                ldfFile = string.Empty;
                gamExportedFile = string.Empty;

                // Stays false when GAM is ignored, or when its export failed and ExitOnError is
                // off, so no GAM file is moved or zipped.
                bool exportedGAM = false;
                if (!this.IgnoreGAM)
                {
                    var gam = new GAMManager(Writer, kb.KBAlias);

                    exportedGAM = gam.ExportData(out gamExportedFile);
                    if (!exportedGAM)
                    {
                        if (ExitOnError)
                            throw new InvalidOperationException("GAM Exportation Failed");
                    }
                }
                else {
                    Writer.AddLine("Ignoring GAM data");
                }

                string kbPath = kb.KBLocation;
                // Copies gxserver/knowledgebase.connection into a per-user folder. This happens
                // even when the export fails later.
                CopyUserFolder(kbPath);

                var info = Jalnora.Udm.Layers.Common.KBConnectionInfo.FromFile(Path.Combine(kb.KBLocation, "knowledgebase.connection"));
                string redirectedGAMFile = string.Empty;
                if (!this.IgnoreGAM)
                {
                    if (exportedGAM)
                    {
                        // The GAM file is moved into info.Directory, the same directory passed to
                        // Zipper.ZipFiles. Any existing file with that name is deleted first,
                        // because File.Move throws when the destination already exists.
                        redirectedGAMFile = Path.Combine(info.Directory, new FileInfo(gamExportedFile).Name);
                        if (File.Exists(redirectedGAMFile))
                        {
                            File.Delete(redirectedGAMFile);
                        }
                        File.Move(gamExportedFile, redirectedGAMFile);
                    }
                }

                string dataDirectory = string.Empty;
                if (!bcpExport)
                {
                    mddFile = Path.Combine(info.Directory, info.DataFile);
                    ldfFile = Path.Combine(info.Directory, info.LogFile);

                    // DataFilesLocation replaces only the directory, so the data and log file
                    // names still come from the connection info.
                    if (!string.IsNullOrEmpty(DataFilesLocation))
                    {
                        mddFile = Path.Combine(DataFilesLocation, info.DataFile);
                        ldfFile = Path.Combine(DataFilesLocation, info.LogFile);   
                    }

                    TraceManager.Debug(string.Format("MDF will be looked for at:{0}", mddFile));
                    TraceManager.Debug(string.Format("LDF will be looked for at:{0}", ldfFile));

                    // Only the MDF is required. A missing LDF is silently left out of the zip.
                    if (!File.Exists(mddFile))
                    {
                        throw new FileNotFoundException("Could not find MDF file", mddFile);
                    }

                    // The database goes offline so its files can be zipped. The finally block
                    // around zipping brings it back online.
                    TakeDBOffline(info);
                }
                else
                {
                    // Routes BCP progress messages to the debug trace through MessageHandler,
                    // which ignores the integer argument.
                    if (mhandler == null)
                        mhandler = new Jalnora.Common.Diagnostics.MessageHelper.MessageHandler(delegate(string a, int b) { MessageHandler(a, b); });

                    // BCP fills dataDirectory, and every file found there later goes into the zip.
                    BCP.ExportFullKnowledgeBase(info, mhandler, out dataDirectory);
                }

                string zipPath = string.Empty;
                string filename = kb.KBAlias + ".zip";

                // Example: for alias "Sales" with m_output "C:\out", the zip is C:\out\Sales.zip
                // if that folder exists. Otherwise a warning is written and the zip goes to
                // KBLocation\Sales.zip.
                if (string.IsNullOrEmpty(m_output))
                {
                    zipPath = Path.Combine(kb.KBLocation, filename);
                }
                else
                {
                    if (!Directory.Exists(m_output))
                    {
                        Writer.AddWarningLine(string.Format("'{0}' is not a valid directory. '{1}' will be used.", this.m_output, kb.KBLocation));
                        zipPath = Path.Combine(kb.KBLocation, filename);
                    }
                    else
                    {
                        zipPath = Path.Combine(m_output, filename);
                    }
                }
                
                string kbInfo;

                try
                {
                    kbInfo = SerializeData(kb, info);
                    // Paths are collected one per line and split again before zipping.
                    // RemoveEmptyEntries drops the trailing empty entry left by AppendLine.
                    StringBuilder outputToZip = new StringBuilder();
                    if (!bcpExport)
                    {
                        outputToZip.AppendLine(mddFile);
                        if (File.Exists(ldfFile))
                        {
                            outputToZip.AppendLine(ldfFile);
                        }
                    }
                    else
                    {
                        foreach (string f in Directory.GetFiles(dataDirectory))
                        {
                            outputToZip.AppendLine(f);
                        }
                    }

                    outputToZip.AppendLine(kbInfo);

                    if (exportedGAM)
                    {
                        outputToZip.AppendLine(redirectedGAMFile);
                    }

                    Writer.AddLine("Zipping files...");
                    TraceManager.Debug(outputToZip.ToString());
                    Zipper.ZipFiles(outputToZip.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), info.Directory, zipPath);

                    // A missing or zero-length zip counts as a failure, and the exception is
                    // handled by the outer catch.
                    if (!File.Exists(zipPath) || new FileInfo(zipPath).Length == 0)
                    {
                        throw new Exception("Could not zip files");
                    }
                }
                finally
                {
                    // Runs even when serializing or zipping fails, so an offline database is not
                    // left offline. It also runs on the BCP path, where the database was never
                    // taken offline.
                    BringDBOnline(info);
                }

                Writer.AddLine(string.Format("KB '{0}' exported to '{1}'", kb.KBAlias, zipPath));
            }
            catch (Exception ex)
            {
                // With ExitOnError set, the exception reaches ExecuteOperation, which stops any
                // remaining KBs and returns false. Otherwise only a warning is written and the
                // next KB still runs.
                if (ExitOnError)
                    throw;

                Writer.AddWarningLine(ex.Message);
            }
        }

        /// <summary>
        /// Copies the file only if it exists, into a folder named after the lowercased current user
        /// under the KB path. The folder is created when needed, and an older copy is overwritten.
        /// </summary>
        private void CopyUserFolder(string kbPath)
        {
            TraceManager.Debug("kbPath:" + kbPath);
            string filename = "knowledgebase.connection";
            string gxserverPath = Path.Combine(kbPath,"gxserver");
            string origin = Path.Combine(gxserverPath, filename);
            TraceManager.Debug("origin:" + origin);

            if (!File.Exists(origin))
                return;

            string destinationPath = Path.Combine(kbPath, Environment.UserName.ToLower());
            string destination = Path.Combine(destinationPath, filename);
            TraceManager.Debug("destination:" + destination);
            if (!Directory.Exists(destinationPath))
                Directory.CreateDirectory(destinationPath);

            File.Copy(origin, destination, true);
        }

        private void TakeDBOffline(KBConnectionInfo info)
        {
            Writer.AddLine(string.Format("Taking DB '{0}' offline...", info.DBName));
            DataConnection.TakeDBOffline(info);
        }

        private void BringDBOnline(KBConnectionInfo info)
        {
            Writer.AddLine(string.Format("Bringing DB '{0}' online...", info.DBName));
            DataConnection.BringDBOnline(info);
        }

        /// <summary>
        /// Writes &lt;alias&gt;.deploy into the KB location and returns its path. The file holds
        /// one DumpedKB entry with the alias, database name, additional info, the executing
        /// assembly's informational version and the database collation.
        /// </summary>
        private string SerializeData(GXS_KBCatalog kb, KBConnectionInfo info)
        {
            String final = Path.Combine(kb.KBLocation, kb.KBAlias + ".deploy");
            DumpSerializer serializer = new DumpSerializer();

            // Add KB Info 
            DumpedKB kbInfo = new DumpedKB()
            {
                KBAlias = kb.KBAlias,
                DBName = info.DBName,
                AdditionalInfo = kb.AdditionalInfo,
                BLVersion = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion,
                Collation = DataConnection.GetDatabaseCollation(info)
            };
            serializer.KBs.Add(kbInfo);

            // Serialize
            XmlSerializer xml = new XmlSerializer(typeof(DumpSerializer));
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to an empty namespace keeps the serializer from adding its
            // default xmlns attributes to the root element.
            ns.Add("", "");
            using (StreamWriter sw = new StreamWriter(final))
            {
                xml.Serialize(sw, serializer, ns);
            }

            return final;
        }

        private void MessageHandler(String str, int i)
        {
            TraceManager.Debug(str);
        }
    }
}
