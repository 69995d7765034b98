/*
 * Gives access to the knowledge base catalog. Static members read names and locations from
 * KBCatalogService and wrap entries as new KB objects, while instance members add, remove and
 * fully delete entries. AddKb and RemoveKb serialize catalog edits through one static lock.
 * DeleteKB runs a fixed sequence: raise BeforeRemoveKB, drop the knowledge base from KBManager,
 * detach its database, archive the data file when it lives in the knowledge base folder, then
 * delete that folder.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Zip;
using Jalnora.Common.Tracing;
using NormeTra.Common.Catalog;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace CaldaTro.WebIdeProxy
{
    public class KBCatalog
    {	
        public static void InitializeWithGXqueryCatalog()
        {
            KBCatalogService.InitializeWithGXqueryCatalog();
        }

        public static List<KB> KBCollection
        {
            get
            {
                // Each read creates new KB objects, one per catalog entry, so the same KB instance
                // is not returned across calls.
                return KBCatalogService.Entries.Select(entry => new KB(entry.Name, entry.Location)).ToList();
            }
        }

        internal static string GetName(string location)
        {
            return KBCatalogService.GetName(location);
        }

        public static KB GetByName(string name)
        {
            string basePath = KBCatalogService.GetLocation(name);
            // No existence check is made here; Exist answers that question.
            return new KB(name,basePath);
        }

        public static bool Exist(string name)
        {
            return KBCatalogService.ContainsName(name);
        }

        /// <summary>
        /// Static, so AddKb and RemoveKb on different KBCatalog instances still exclude each other.
        /// DeleteKB does not take this lock.
        /// </summary>
        static object sync = new object();

        public void RemoveKb(string name)
        {
            lock (sync)
            {
                KBCatalogService.RemoveName(name);
            }
        }
	
        private static void WaitForFileReady(string dataPath)
        {
            // Polls every 500 ms with no limit, so it blocks for as long as some other handle
            // keeps the file open.
            while (!IsFileReady(dataPath))
                Thread.Sleep(500);
        }

        private static bool IsFileReady(string path)
        {
            try
            {
                // FileShare.None makes the open fail while any other handle is open, which is the
                // readiness test; the handle is closed again at once.
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        [EventPublication("event://KnowledgeBase/BeforeServerRemoveKB")]
        public event EventHandler<KBEventArgs> BeforeRemoveKB;

        public void DeleteKB(string kbname, string user)
        {

            using (IParticipation particip = EventsService.Events.ScopedParticipation(this))
            {
                TraceManager.Debug("Removing knowledge base " + kbname + " by " + user);
                string location = KBCatalogService.GetLocation(kbname);
                var kb = KBManager.Instance.Get(location);

                // Copied to a local before the null check so an unsubscribe between the check and
                // the call cannot cause a null invocation. Subscribers get the KB before it is
                // removed from KBManager.
                var handler = BeforeRemoveKB;
                if (handler != null) handler(this, new KBEventArgs(kb));

                KBManager.Instance.RemoveKnowledgeBase(kbname);

                // Read from the folder after the KBManager removal, so the connection file must
                // still be present at this point.
                var ci = Jalnora.Udm.Layers.Common.KBConnectionInfo.FromFile(Path.Combine(location, "knowledgebase.connection"));

                using (var connection = new SqlConnection(ci.ConnectionStringBasic))
                {
                    connection.Open();
                    // The database name is passed to sp_detach_db as a parameter, with null sent
                    // as DBNull. Detaching releases the data file so it can be copied and the
                    // folder deleted.
                    string query = "EXEC sp_detach_db @dbname";
                    using (var command = new SqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@dbname", (object)ci.DBName ?? DBNull.Value);
                        command.ExecuteNonQuery();
                    }

                }

                if (ci.CreateDbInKbFolder)
                {
                    //move db to deleted kb folder
                    string deletedKB = Path.Combine(location, @"..\..\DeletedKBs");
                    // The archive folder lies two levels above the knowledge base folder
                    // (Models/Sales/Kb1 gives Models/DeletedKBs) and is created on first use.
                    if (!Directory.Exists(deletedKB))
                        Directory.CreateDirectory(deletedKB);

                    string dbfileName = ci.DataFile;
                    if (string.IsNullOrEmpty(dbfileName))
                    {
                        // Without an explicit data file, the name defaults to the database name
                        // plus .mdf, so Sales gives Sales.mdf.
                        dbfileName = ci.DBName + ".mdf";
                    }

                    string dbPath = Path.Combine(location, dbfileName);
                    if (File.Exists(dbPath))
                    {
                        string destPath = Path.Combine(deletedKB, dbfileName);
                        // File.Copy does not overwrite, so an existing file of the same name in
                        // DeletedKBs makes it throw.
                        File.Copy(dbPath, destPath);

                        // Both files are waited on before zipping, and the copy again before it is
                        // deleted, so no open handle blocks either step. The archive takes the
                        // data file name without its extension (Sales.mdf gives Sales.zip). The
                        // original data file stays in the folder and goes with it below.
                        WaitForFileReady(dbPath);
                        WaitForFileReady(destPath);

                        Zipper.ZipFile(destPath, Path.Combine(deletedKB, Path.GetFileNameWithoutExtension(dbfileName) + ".zip"));

                        WaitForFileReady(destPath);
                        File.Delete(destPath);
                    }
                }

                try
                {
                    DirectoryInfo curdir = new DirectoryInfo(Directory.GetCurrentDirectory());
                    DirectoryInfo kbdir = new DirectoryInfo(location);
                    if (curdir.FullName == kbdir.FullName)
                    {
                        // reset current dir beacause is holding the handle to kb folder
                        Directory.SetCurrentDirectory(PathHelper.StartupPath);
                    }
                    kbdir.Delete(true);
                    TraceManager.Debug("Knowledge base " + kbname + " removed successfully by " + user);
                }
                catch (IOException)
                {
                    // On an IOException, finalizers run between two collections to release handles
                    // held by unreachable objects. The delete is then retried once, and a second
                    // failure propagates.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    Directory.Delete(location, true);
                    TraceManager.Debug("Knowledge base " + kbname + " removed successfully by " + user);
                }
            }	
        }

        public void AddKb(string name, string location)
        {
            lock (sync)
            {
                // Added under the same lock as RemoveKb, with an empty byte array as the entry's
                // third value.
                KBCatalogService.Add(new KBCatalogEntry(name, location, new byte[0]));
            }
        }
    }
}
