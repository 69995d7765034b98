/*
 * Holds the packager's shared export settings in one instance created on first read: administrator
 * credentials, the export file path, applications keyed by GUID, database platforms and four
 * export flags. The export type and the flags are kept in step in both directions: setting the
 * type to Full turns on every flag, every application and every platform, while setting any single
 * flag recomputes Full or Custom from all four. The step controls read these values to fill their
 * fields and write them back in their UpdateGlobalConfiguration methods. Initialize, which the
 * private constructor calls, must run before the application members are used, because it creates
 * their dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Packager.UI
{
    internal class GlobalConfiguration
    {
        /// <summary>
        /// The home folder is HOMEDRIVE followed by HOMEPATH, so "C:" and "\Users\name" give
        /// "C:\Users\name\GAM_package.gpkg"; String.Concat treats a missing variable as an empty
        /// string.
        /// </summary>
        public static string DEFAULT_EXPORT_FILE_PATH = System.IO.Path.Combine(
            String.Concat(Environment.GetEnvironmentVariable("HOMEDRIVE"), Environment.GetEnvironmentVariable("HOMEPATH")), 
            "GAM_package.gpkg");

        #region Inner Classes

        /// <summary>
        /// One application that can be exported; its Guid is also its key in the configuration's
        /// dictionary.
        /// </summary>
        public class App
        {
            /// <summary>
            /// Description stays null here, which ToString allows for.
            /// </summary>
            public App()
            {
                this.Guid = String.Empty;
                this.Name = String.Empty;
                this.SelectedToExport = false;
                this.Version = String.Empty;
            }
            public App(string guid, string name, string version, string description, bool selectedToExport)
            {
                this.Description = description;
                this.Guid = guid;
                this.Name = name;
                this.SelectedToExport = selectedToExport;
                this.Version = version;
            }
            public string Guid, Name, Description, Version;
            public bool SelectedToExport;
            /// <summary>
            /// Name "Sales" with Description "Orders" gives "Sales - Orders"; a null or empty
            /// Description gives just "Sales".
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0}{1}",
                    this.Name,
                    String.IsNullOrEmpty(this.Description) ? String.Empty : String.Concat(" - ", this.Description));
            }
        }

        public class Platform
        {
            public Platform() { }

            public Platform(DbmsTypes dbms, bool isChekced)
            {
                this.Dbms = dbms;
                this.IsChecked = isChekced;
            }
            public DbmsTypes Dbms { get; set; }

            public bool IsChecked { get; set; }

        }

        public enum ExportTypes {Full,Custom}
        #endregion Inner Classes
        #region Singelton

        private static GlobalConfiguration _Config = null;
        /// <summary>
        /// The instance is built on the first read and the same object is returned after that.
        /// </summary>
        public static GlobalConfiguration Config
        {
            get
            {
                if (_Config != null)
                    return _Config;
                return _Config = new GlobalConfiguration();
            }
        }
        public String GamAdminName { get; set; }

        public String GamAdminPass { get; set; }

        private List<Platform> _Platforms;

        private Dictionary<String, App> _Applications;

        public string RepositoryAdminName { get; set; }

        /// <summary>
        /// Each read builds a new list in dictionary order, so adding to it or removing from it
        /// leaves the configuration unchanged, but the App objects are shared, so changing
        /// SelectedToExport on them does change it.
        /// </summary>
        public List<App> Applications
        {
            get
            {
                List<App> retValue = new List<App>(this._Applications.Count);

                foreach (KeyValuePair<String, App> item in this._Applications)
                {
                    retValue.Add(item.Value);
                }
                return retValue;
            }
        }

        /// <summary>
        /// Built on the first read from the available DBMS list, all unchecked, and kept
        /// afterwards; Initialize does not rebuild it, so checked states last for the whole
        /// session.
        /// </summary>
        public List<Platform> Platforms
        {
            get
            {
                if (this._Platforms == null)
                {
                    this._Platforms = new List<Platform>();
                    foreach (DbmsTypes item in ManagerUI.Manager.GetAvailableDbms())
                    {
                        this._Platforms.Add(new Platform(item, false));
                    }
                }

                return this._Platforms;
            }
        }

        private ExportTypes _ExportType;

        /// <summary>
        /// Choosing Full writes the backing fields directly, so UpdateExportType is not triggered;
        /// choosing Custom only stores the value and leaves the flags, applications and platforms
        /// as they were.
        /// </summary>
        public ExportTypes ExportType 
        {
            get 
            { 
                return this._ExportType; 

            }
            set 
            {
                this._ExportType = value;
                if (this._ExportType == ExportTypes.Full)
                {
                    this._ExportRepository = true;
                    this._ExportRoles = true;
                    this._ExportSecurityPolicies = true;
                    this._ExportUsers = true;
                    foreach (KeyValuePair<string,App> item in this._Applications)
                    {
                        item.Value.SelectedToExport = true;
                    }
                    foreach (Platform item in this.Platforms)
                    {
                        item.IsChecked = true;
                    }
                }
            }
        }

        private bool _ExportRepository;
        /// <summary>
        /// Each flag setter recomputes the export type: clearing any flag gives Custom, and setting
        /// the last one to true gives Full, but that path does not select applications or platforms
        /// the way the ExportType setter does.
        /// </summary>
        public bool ExportRepository
        {
            get { return this._ExportRepository; }
            set
            {
                this._ExportRepository = value;
                this.UpdateExportType();
            }
        }

        private bool _ExportUsers;
        public bool ExportUsers
        {
            get { return this._ExportUsers; }
            set
            {
                this._ExportUsers = value;
                this.UpdateExportType();
            }
        }

        private bool _ExportRoles;
        public bool ExportRoles
        {
            get { return this._ExportRoles; }
            set
            {
                this._ExportRoles = value;
                this.UpdateExportType();
            }
        }

        private bool _ExportSecurityPolicies;
        public bool ExportSecurityPolicies
        {
            get { return this._ExportSecurityPolicies; }
            set
            {
                this._ExportSecurityPolicies = value;
                this.UpdateExportType();
            }
        }

        /// <summary>
        /// Muestra si se establecio la lista de Apps
        /// </summary>
        public bool AppsEstablished { get; private set; }

        public String ExportFilePath { get; set; }

        /// <summary>
        /// Dictionary.Add throws on a duplicate GUID, after AppsEstablished has already been set;
        /// in Full mode the application is selected whatever isSelectedToExport says.
        /// </summary>
        public void AddApp(string guid, string name, string version, string dsc, bool isSelectedToExport)
        {
            this.AppsEstablished = true;

            this._Applications.Add(guid, new App(guid, name, version, dsc, isSelectedToExport || ExportType == ExportTypes.Full));
        }

        /// <summary>
        /// An unknown GUID is ignored without an error.
        /// </summary>
        public void UpdateApp(string guid, bool isSelectedToExport)
        {
            if (this._Applications.ContainsKey(guid))
                this._Applications[guid].SelectedToExport = isSelectedToExport;
        }

        public void ClearApps()
        {
            this._Applications.Clear();
            this.AppsEstablished = false;
        }

        /// <summary>
        /// Only the path, the application list and the export type are reset; the credentials, the
        /// flags and the platforms keep their values, and on first construction the flags are false
        /// while the type reads Full.
        /// </summary>
        public void Initialize()
        {
            this.ExportFilePath = DEFAULT_EXPORT_FILE_PATH;
            this.AppsEstablished = false;
            this._Applications = new Dictionary<string, App>();
            this._ExportType = ExportTypes.Full;
        }

        #endregion Singelton
        #region Helpers

        private GlobalConfiguration()
        {
            this.Initialize();
        }

        /// <summary>
        /// Full only when all four flags are true, for example three true and one false gives
        /// Custom; the field is written directly so the ExportType setter's side effects do not
        /// run.
        /// </summary>
        private void UpdateExportType()
        {
            ExportTypes value;

            if (this._ExportRepository && this._ExportRoles && this._ExportSecurityPolicies && this._ExportUsers)
                value = ExportTypes.Full;
            else
                value = ExportTypes.Custom;

            this._ExportType = value;
        }
        #endregion Helpers
    }

}
