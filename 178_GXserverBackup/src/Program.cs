/*
 * Backs up SQL Server databases by running sqlcmd through cmd.exe: first the GAM database, then
 * the Storage database, then one database for each knowledge base in the catalog, each into its
 * own root\service\name folder. Command-line arguments set the backup root, service folder,
 * scheduled UTC hour and minute, file name format, Full or Diff, how many backups to keep, the
 * server and the authentication. The GAM and Storage database names are read from XML config files
 * one directory above the executable, and each knowledge base's connection comes from a file in
 * its catalog location. After each successful backup, Full or Diff files beyond the limit are
 * pruned, but a Full file that a Diff still depends on is kept. The first failure stops the whole
 * run and is rethrown with context.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;
using NormeTra.Common.Catalog;
using Jalnora.Udm.Layers.Common;
using System.Globalization;

namespace GXserverBackup
{
    class Program
    {
        /// <summary>
        /// File name read from each catalog entry's Location folder to get that knowledge base's
        /// connection string.
        /// </summary>
        static string knowledgebaseconnection = "knowledgebase.connection";

        /// <summary>
        /// Arguments are read by position: 0 backup root, 1 service folder name, 2 and 3 the UTC
        /// hour and minute of the scheduled backup, 4 the file name format, 5 "Full" or "Diff", 6
        /// the maximum number of backups kept, 7 the server and 8 the auth type. Arguments 9 and 10
        /// (user and password) are read only when the auth type is not "E". Too few arguments
        /// throws, and the catch below rewraps it.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                string backuproot = args[0].ToString();
                string service = args[1].ToString();

                int hourFull = Int32.Parse(args[2]);
                int minFull = Int32.Parse(args[3]);

                string FileFormat = args[4].ToString();

                string type = args[5].ToString();

                System.IO.FileInfo fil = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string binpath = fil.DirectoryName;
                int maxbackups = Int32.Parse(args[6]);
                string dbserver = args[7].ToString();
                string authtype = args[8].ToString();
                string user = "";
                string password = "";
                // Only the exact, case-sensitive value "E" selects Windows integrated
                // authentication; any other value is treated as a SQL login.
                if (!authtype.Equals("E"))
                {
                    user = args[9].ToString();
                    password = args[10].ToString();
                }

                Program p = new Program();

                SqlConnectionStringBuilder constr = new SqlConnectionStringBuilder();
                //connection srting for gam and storage.
                if (!authtype.Equals("E"))
                {
                    constr.DataSource = dbserver;
                    constr.IntegratedSecurity = false;
                    constr.UserID = user;
                    constr.Password = password;
                }
                else 
                {
                    constr.DataSource = dbserver;
                    constr.IntegratedSecurity = true;
                    constr.UserID = "";
                    constr.Password = "";
                }

                // Both calls share one builder, and each sets InitialCatalog on it before backing
                // up, so GAM and Storage use the same server and credentials. An exception from
                // GAM skips Storage and every knowledge base.
                p.BackupGAM(constr, backuproot, service, hourFull, minFull, FileFormat, type, maxbackups, binpath);
                p.BackupStorage(constr, backuproot, service, hourFull, minFull, FileFormat, type, maxbackups, binpath);

                //dbname is appended in each knowledge base backup
                foreach (KBCatalogEntry entry in KBCatalogService.Entries)
                {
                    // Keeps the server and database from the knowledge base's own connection file
                    // but swaps in the authentication given on the command line. entry.Name
                    // becomes the backup subfolder name.
                    KBConnectionInfo kbconnInfo = KBConnectionInfo.FromFile(Path.Combine(entry.Location, knowledgebaseconnection));

                    SqlConnectionStringBuilder connStrBuilder = new SqlConnectionStringBuilder(kbconnInfo.ConnectionStringFull);
                    if (!authtype.Equals("E"))
                    {
                        connStrBuilder.IntegratedSecurity = false;
                        connStrBuilder.UserID = user;
                        connStrBuilder.Password = password;
                    }
                    else
                    {
                        connStrBuilder.IntegratedSecurity = true;
                    }
                    p.BackupDatabase(connStrBuilder, backuproot, service, entry.Name, hourFull, minFull, FileFormat, type, maxbackups);
                }
            }
            catch (Exception ex)
            {
                // Prefixes the UTC time to the message so the failure can be placed in time when
                // read from a log.
                throw new Exception(DateTime.UtcNow.ToString() + " - " + ex.Message);
            }
        }

        /// <summary>
        /// One folder per service, under which every backed-up database gets its own subfolder.
        /// </summary>
        private string GetSpaceBackupFolder(string root, string service)
        {
            return Path.Combine(root, service);
        }

        private string GetKbBackupFolder(string spaceBackupFolder,string kb)
        {
            return Path.Combine(spaceBackupFolder, kb);
        }

        /// <summary>
        /// Picks the timestamp for the file name. If the current UTC hour equals hour, it uses
        /// today's hour:min, even if that minute is still ahead of now. Otherwise it steps back
        /// hour by hour to the latest earlier occurrence. Example: at 14:37 with hour 2 and min 30,
        /// it steps back twelve times to 02:30 the same day. Repeated runs in the same window
        /// therefore produce the same name.
        /// </summary>
        private string GetBackupFileName(int hour, int min, string FileBackupFormat)
        {
            //We get the datetime of the last backup in the hour asked
            DateTime dateBackup = DateTime.UtcNow;
            if (dateBackup.Hour == hour)
            {
                dateBackup = new DateTime(dateBackup.Year, dateBackup.Month, dateBackup.Day, dateBackup.Hour, min, 0);
            }
            else
            {
                // Each step subtracts one hour and resets the minute to min, so hour must be
                // between 0 and 23 for the loop to reach it.
                while (dateBackup.Hour != hour)
                {
                    dateBackup = dateBackup.AddHours(-1);
                    dateBackup = new DateTime(dateBackup.Year, dateBackup.Month, dateBackup.Day, dateBackup.Hour, min, 0);
                }
            }

            // FileBackupFormat is a composite format whose {0} receives the sortable "s" timestamp
            // yyyy-MM-ddTHH:mm:ss. Colons are replaced because Windows file names cannot contain
            // them, giving yyyy-MM-ddTHH-mm-ss, which GetDateBackup later reads back by fixed
            // positions.
            string backupfile = string.Format(FileBackupFormat, dateBackup.ToString("s", CultureInfo.InvariantCulture));
            backupfile = backupfile.Replace(":", "-");

            return backupfile;
        }

        /// <summary>
        /// Doubles "]" so the database name cannot end the [ ] quoted identifier early in the
        /// BACKUP statement; null passes through unchanged.
        /// </summary>
        private static string EscapeSqlIdentifier(string value)
        {
            return value == null ? value : value.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles single quotes so the path stays inside the '...' string literal of the BACKUP
        /// statement.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the argument string for cmd.exe, where /C runs one sqlcmd query with -Q and then
        /// exits. With SQL authentication only -U is passed, because the password placeholder {1}
        /// is not in the templates; sqlcmd gets the password from the SQLCMDPASSWORD variable set
        /// in BackupDatabase. With integrated security, -E is used. Any type other than "Full"
        /// produces a WITH DIFFERENTIAL backup. The disk path is resolved by the SQL Server
        /// service, so that service must be able to write to kbBackupFolder.
        /// </summary>
        public string GetBackupCommand(SqlConnectionStringBuilder connStr, string kbBackupFolder, string backupFileName,string type)
        {
            string database = EscapeSqlIdentifier(connStr.InitialCatalog);
            string folder = EscapeSqlLiteral(kbBackupFolder);
            string file = EscapeSqlLiteral(backupFileName);

            if (!connStr.IntegratedSecurity)
            {
                if (type.Equals("Full"))
                {
                    string command = "/C sqlcmd -U {0} -S {2} -Q \"BACKUP DATABASE [{3}] TO DISK= '{4}\\{5}'\"";	//Esto se ejecuta por el system, aunque la leo como string va entre comillas 
                    return string.Format(command, connStr.UserID, connStr.Password, connStr.DataSource, database, folder, file);
                }
                else
                {
                    string command = "/C sqlcmd -U {0} -S {2} -Q \"BACKUP DATABASE [{3}] TO DISK= '{4}\\{5}' WITH DIFFERENTIAL\"";	//Esto se ejecuta por el system, aunque la leo como string va entre comillas 
                    return string.Format(command, connStr.UserID, connStr.Password, connStr.DataSource, database, folder, file);

                }
            }
            else
            {
                if (type.Equals("Full"))
                {
                    string command = "/C sqlcmd -E -S {0} -Q \"BACKUP DATABASE [{1}] TO DISK= '{2}\\{3}'\"";	//Esto se ejecuta por el system, aunque la leo como string va entre comillas 
                    return string.Format(command, connStr.DataSource, database, folder, file);
                }
                else
                {
                    string command = "/C sqlcmd -E -S {0} -Q \"BACKUP DATABASE [{1}] TO DISK= '{2}\\{3}' WITH DIFFERENTIAL\"";	//Esto se ejecuta por el system, aunque la leo como string va entre comillas 
                    return string.Format(command, connStr.DataSource, database, folder, file);
                }
            }
        }

        /// <summary>
        /// Case-insensitive test for any file whose name contains both "backup" and "full"
        /// anywhere. This decides whether a differential has a base, unlike IsFullBackup, which
        /// checks a fixed position.
        /// </summary>
        private bool ExistsPreviousFull(string path)
        {
            bool found = false;
            foreach (string file in Directory.GetFiles(path))
            {
                string filename = Path.GetFileName(file);
                if ((filename.ToLower().Contains("backup")) && (filename.ToLower().Contains("full")))
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// This method will perform a backup for a database, full or differential depending on type, and removes the backups that exceed the maximum.
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="rootbackups"></param>
        /// <param name="service"></param>
        /// <param name="kbname"></param>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <param name="FileBackupFormat"></param>
        /// <param name="type"></param>
        /// <param name="maxback"></param>
        public void BackupDatabase(SqlConnectionStringBuilder connString, string rootbackups, string service, string kbname, int hour, int min, string FileBackupFormat, string type, int maxback)
        {           
            try
            {
                // Creates the root, service and database folders in turn, so the later existence
                // checks and the pruning can rely on kbBackupFolder being there.
                if (!Directory.Exists(rootbackups))
                {
                    Directory.CreateDirectory(rootbackups);
                }

                string spaceBackupFolder = GetSpaceBackupFolder(rootbackups,service);
                if (!Directory.Exists(spaceBackupFolder))
                {
                    Directory.CreateDirectory(spaceBackupFolder);
                }

                string kbBackupFolder = GetKbBackupFolder(spaceBackupFolder, kbname);
                if (!Directory.Exists(kbBackupFolder))
                {
                    Directory.CreateDirectory(kbBackupFolder);
                }

                string backupFileName = GetBackupFileName(hour, min, FileBackupFormat);

                string sqlString = GetBackupCommand(connString, kbBackupFolder, backupFileName,type);

                // Removing an earlier file with the same name means the File.Exists check after
                // the run can only pass if this run wrote the file. It also stops BACKUP TO DISK
                // from appending a second backup set to the old file.
                if (File.Exists(Path.Combine(kbBackupFolder, backupFileName)))
                {
                    File.Delete(Path.Combine(kbBackupFolder, backupFileName));
                }

                //Need to check if the full exists to do a backup of dif, in case that doesn't exists only backup should be done. 
                if ((type.Equals("Full"))||((type.Equals("Diff"))&&(ExistsPreviousFull(kbBackupFolder))))
                {
                    // Reached only for "Full", or for "Diff" when ExistsPreviousFull finds a base.
                    // A Diff with no Full in the folder, or any other type value, does nothing and
                    // raises no error.
                    ProcessStartInfo procStartInfo = new ProcessStartInfo("cmd.exe", sqlString);

                    procStartInfo.UseShellExecute = false;
                    procStartInfo.CreateNoWindow = true;
                    procStartInfo.RedirectStandardOutput = true;
                    // The start info's environment starts as a copy of this process's environment,
                    // so this variable reaches only the sqlcmd child. It is empty under integrated
                    // security.
                    procStartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = connString.Password;

                    Process process = new Process();
                    process.StartInfo = procStartInfo;
                    process.Start();
                    // Polls until sqlcmd exits, because ExitCode can only be read after the
                    // process has ended.
                    do
                    {
                    } while (!process.HasExited);

                    //Verifico que se ejecute el comando bien.
                    if ((process.ExitCode != 0) || (!File.Exists(Path.Combine(kbBackupFolder, backupFileName))))
                    {
                        throw new Exception("Error executing backup command.");
                    }

                    process.Close();

                    //Remuevo archivos full o diff que esten mas alla de la cantidad maxima
                    if (type.Equals("Full"))
                    {
                        // Pruning runs only after the backup has been confirmed, so a failed run
                        // never removes older backups.
                        RemoveFull(kbBackupFolder, maxback);
                    }
                    else
                    {
                        RemoveDiff(kbBackupFolder, maxback);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error backing up database." + ex.Message);
            }
        }

        /// <summary>
        /// Sorting by name puts the oldest first when names differ only in their timestamp. The
        /// oldest Count - maxback files are candidates, and each is deleted only if CanBeDeleted
        /// finds no Diff between it and the next newer Full. Example: with 5 Fulls and maxback 3,
        /// indexes 0 and 1 are checked against 1 and 2. Candidates that are kept still count, so
        /// more than maxback Fulls can remain.
        /// </summary>
        private void RemoveFull(string kbBackupFolder, int maxback)
        {
            try
            {
                //Getting full backup files in the folder
                List<string> namesList = GetBackupNames(kbBackupFolder, "Full");
                if (namesList.Count > maxback)
                {
                    namesList.Sort();
                    for (int ind = 0; ind < (namesList.Count - maxback); ind++)
                    {
                        if (CanBeDeleted(kbBackupFolder, namesList[ind], namesList[ind + 1]))
                        {
                            File.Delete(Path.Combine(kbBackupFolder, namesList[ind]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error removing full backups." + ex.Message);
            }
        }

        /// <summary>
        /// After the sort and reverse the newest come first. The first maxback are kept and all
        /// others are deleted without checking any Full. Example: with 7 Diffs and maxback 3,
        /// indexes 3 to 6 are removed.
        /// </summary>
        private void RemoveDiff(string kbBackupFolder, int maxback)
        {
            try
            {
                //Getting differential backup files in the folder
                List<string> namesList = GetBackupNames(kbBackupFolder, "Diff");
                if (namesList.Count > maxback)
                {
                    namesList.Sort();
                    namesList.Reverse();

                    for (int ind = maxback; ind < namesList.Count; ind++)
                    {
                        File.Delete(Path.Combine(kbBackupFolder, namesList[ind].ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error removing diff backups." + ex.Message);
            }
        }
       
        /// <summary>
        /// Returns false when any Diff is dated at or after backfile and strictly before nextback,
        /// because that Diff was taken on top of this Full. Example: with Fulls on day 1 and day 8
        /// and a Diff on day 3, the day-1 Full stays.
        /// </summary>
        private bool CanBeDeleted(string kbBackupFolder, string backfile, string nextback)
        {
            try
            {
                bool canBeDeleted = true;
                DateTime datebackup = GetDateBackup(backfile);
                DateTime dateNextBack = GetDateBackup(nextback);

                List<string> namesDiffList = GetBackupNames(kbBackupFolder, "Diff");
                foreach (string backfile2 in namesDiffList)
                {
                    // CompareTo != 1 means datebackup is not later than the Diff's date; == 1
                    // means the next Full is later than the Diff.
                    if ((datebackup.CompareTo(GetDateBackup(Path.GetFileName(backfile2))) != 1) && (dateNextBack.CompareTo(GetDateBackup(Path.GetFileName(backfile2))) == 1))
                    {
                        canBeDeleted = false;
                        break;
                    }
                }
                return canBeDeleted;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in function CanBeDeleted." + ex.Message);
            }
        }

        /// <summary>
        /// Reads the four characters at index 8 and compares them to "Full", case-sensitive. A name
        /// shorter than 12 characters makes Substring throw.
        /// </summary>
        private bool IsFullBackup(string filename)
        {
            string type = filename.Substring(8, 4);
            return type.Equals("Full");
        }

        /// <summary>
        /// For "Diff", every file that is not a Full counts, including any unrelated file in the
        /// folder. Any parse error is wrapped with a fixed message.
        /// </summary>
        private List<string> GetBackupNames(string kbBackupFolder,string type)
        {
            //Getting backup files in the folder.
            try
            {
                List<string> namesList = new List<string>();
                string[] dbFiles;
                dbFiles = Directory.GetFiles(kbBackupFolder);
                foreach (string file in dbFiles)
                {
                    if ((type.Equals("Full"))&&(IsFullBackup(Path.GetFileName(file))))
                    {
                        namesList.Add(Path.GetFileName(file));
                    }
                    if ((type.Equals("Diff")) && (!IsFullBackup(Path.GetFileName(file))))
                    {
                        namesList.Add(Path.GetFileName(file));
                    }
                }
                return namesList;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in function GetDatesFullBackup." + ex.Message);
            }
        }

        /// <summary>
        /// Reads year 13–16, month 18–19, day 21–22, hour 24–25 and minute 27–28. That is the
        /// yyyy-MM-ddTHH-mm timestamp starting at index 13, after the four-character type at index
        /// 8 and one separator. Seconds are ignored, and non-digits throw FormatException.
        /// </summary>
        private DateTime GetDateBackup(string filename)
        {
            int year = Int32.Parse(filename.Substring(13, 4));
            int month = Int32.Parse(filename.Substring(18, 2));
            int day = Int32.Parse(filename.Substring(21, 2));
            int hour = Int32.Parse(filename.Substring(24, 2));
            int min = Int32.Parse(filename.Substring(27, 2));

            return new DateTime(year, month, day, hour, min, 0);
        }

        //Returns the database of GAM when it can find it, in case there are any errors, will throw an exception
        private string GetDatabaseGAM(string binpath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // The GAM client config is expected in the parent of the executable's folder.
                doc.Load(Path.Combine(binpath, "..\\gam.client.exe.config"));

                XmlNodeList nodeList = doc.ChildNodes;
                // Walks by index: the first top-level "configuration" node, then its "datastores"
                // child, then each child element's attributes.
                Int32 ind = 0;
                Int32 ind2 = 0;

                //Select configuration tag
                while ((ind < nodeList.Count) && (!nodeList[ind].Name.Equals("configuration")))
                {
                    ind++;
                }
                //Select datastore tag
                if (ind < nodeList.Count)
                {
                    nodeList = nodeList[ind].ChildNodes;
                    ind = 0;
                    while (!nodeList[ind].Name.Equals("datastores"))
                    {
                        ind++;
                    }
                    //Search in all elements of dataStores for Connection-Default-DB tag.
                    if (ind < nodeList.Count)
                    {
                        nodeList = nodeList[ind].ChildNodes;
                        ind = 0;
                        while (ind < nodeList.Count)
                        {
                            XmlAttributeCollection attribColl = nodeList[ind].Attributes;
                            ind2 = 0;
                            if (attribColl != null)
                            {
                                while (ind2 < attribColl.Count)
                                {
                                    if ((attribColl[ind2].Name.Equals("key")) && (attribColl[ind2].Value.Equals("Connection-Default-DB")))
                                    {
                                        // Returns the attribute right after key, so the element
                                        // must list key before the value, e.g. <add
                                        // key="Connection-Default-DB" value="GAMdb"/> returns
                                        // "GAMdb".
                                        return attribColl[ind2 + 1].Value.ToString().Trim();
                                    }
                                    ind2++;
                                }
                            }
                            ind++;
                        }
                        throw new Exception("Connection-Default-DB tag not found.");
                    }
                    throw new Exception("datastores tag not found.");
                }
                throw new Exception("configuration tag not found.");
            }
            catch (Exception ex)
            {
                // Also catches the not-found exceptions thrown above, so the message reads "Error
                // getting GAM database name." followed by the specific reason.
                throw new Exception("Error getting GAM database name." + ex.Message);
            }
        }

        //Returns the database of Storage when it can find it, in case there are any errors, will throw an exception
        private string GetDatabaseStorage(string binpath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Reads the web.config one level above the executable's folder.
                doc.Load(Path.Combine(binpath, "..\\\\web.config"));

                // The XPath selects the connection string entry named GXserverStorageEntities; if
                // it is missing, the null access throws and is wrapped below.
                string connstr = doc.DocumentElement.SelectSingleNode("/configuration/connectionStrings/add[@name='GXserverStorageEntities']").Attributes["connectionString"].Value;

                // 16 is the length of "Initial Catalog=". The database name is the text after it
                // up to the next ";". Example: "...;Initial Catalog=StoreDb;..." gives "StoreDb".
                // The match is case-sensitive, and if no ";" follows, IndexOf returns -1 and
                // Substring throws.
                string database = connstr.Substring(connstr.IndexOf("Initial Catalog=") + 16, connstr.Substring(connstr.IndexOf("Initial Catalog=") + 16, connstr.Length - (connstr.IndexOf("Initial Catalog=") + 16)).IndexOf(";"));

                return database;
            }
            catch (Exception ex)
            {
                throw new Exception("Error getting Storage database name." + ex.Message);
            }
        }

        /// <summary>
        /// This method sets the GAM database in the connection string and backs it up.
        /// </summary>
        public void BackupGAM(SqlConnectionStringBuilder connStr, string rootbackups, string service, int hour, int min, string FileFormat, string type, int maxbackups, string binpath)
        {
            try
            {
                string Database = GetDatabaseGAM(binpath);

                // Changes the caller's builder; BackupStorage then overwrites the same property.
                connStr.InitialCatalog = Database;

                // "GAM" is the fixed subfolder name; the connection's InitialCatalog decides which
                // database is backed up.
                BackupDatabase(connStr, rootbackups, service, "GAM", hour, min, FileFormat, type, maxbackups);
            }
            catch (Exception ex)
            {
                throw new Exception("Error backing up GAM." + ex.Message);
            }
        }

        /// <summary>
        /// This method sets the Storage database in the connection string and backs it up.
        /// </summary>
        public void BackupStorage(SqlConnectionStringBuilder connStr, string rootbackups, string service, int hour, int min, string FileFormat, string type, int maxbackups, string binpath)
        {
            try
            {
                string Database = GetDatabaseStorage(binpath);

                connStr.InitialCatalog = Database;

                // "Storage" is the fixed subfolder name, next to the GAM and knowledge base
                // folders under the same service folder.
                BackupDatabase(connStr, rootbackups, service, "Storage", hour, min, FileFormat, type, maxbackups);
            }
            catch (Exception ex)
            {
                throw new Exception("Error backing up Storage." + ex.Message);
            }
        }

    }
}
