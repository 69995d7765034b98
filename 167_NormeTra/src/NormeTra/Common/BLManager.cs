/*
 * Lazily created singleton that starts, queries and ends the business layer through
 * Jalnora.Core.Connector, and forwards licensing queries to AuthorizationHelper using the product
 * id, version and run level held in static fields. StartBL clears temporary folders and resolves
 * the install directory from the "GX" app setting or a default under the web startup path. It then
 * points exception and cache configuration at MsBuild.exe.config there and starts the connector.
 * On success it joins the event broker, raises OnBLReady, and loads service config, KB defaults
 * and, for products other than the two query ids, the catalog. The m_startingBL flag and the
 * shared lock keep nested or concurrent starts from re-entering, and reading IsBLStarted can
 * itself trigger a start.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UIX;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.BL.Framework.Services;
using System.IO;
using Jalnora.Common;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Tracing;
using Jalnora.Common.Caching;
using Jalnora.Common.Layers;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UIX.Services.Auto;
using Jalnora.Architecture.Common.Help;
using Jalnora.Architecture.BL.Framework.Packages;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.GenexusDeploy;
using Jalnora.Architecture.BL.GenexusDeploy.Data;
using System.Reflection;
using System.Configuration;
using NormeTra.Common;
using Jalnora.Common.Helpers.Protection;
using NormeTra.Packages;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace NormeTra.Common
{
    public class BLManager
    {
        /// <summary>
        /// Compared with PROD_ID in StartBL; when PROD_ID equals either value, catalog
        /// initialization is skipped.
        /// </summary>
        const byte PROD_GXQUERY = 102;
        const byte PROD_GXQUERY_CORPORATE = 105;
        /// <summary>
        /// Writable through PoductId and ProductVersion; SiteCode and the license queries read them
        /// on every call, so changing them changes which license is looked up.
        /// </summary>
        static byte PROD_ID = 25;
        static byte PROD_VERSION = 18;
        /// <summary>
        /// Read once, when the type is initialized, and passed to every license query.
        /// </summary>
        static byte RUN_LEVEL = Jalnora.Core.Connector.Level;
        public static byte PoductId
        {
            get { return BLManager.PROD_ID; }
            set { BLManager.PROD_ID = value; }
        }
        public static byte ProductVersion
        {
            get { return BLManager.PROD_VERSION; }
            set { BLManager.PROD_VERSION = value; }
        }

        /// <summary>
        /// One static lock guards singleton creation, BLStarted and StartBL; because Monitor locks
        /// are reentrant, BLStarted can call StartBL on the same thread while holding it.
        /// </summary>
        static object m_lockobject = new object();
        /// <summary>
        /// True only while StartBL(chooser) runs, so a read of BLStarted from inside the start,
        /// such as from an OnBLReady handler, reports started instead of starting again.
        /// </summary>
        bool m_startingBL = false;
        static BLManager s_managerInstance;
        
        public string PROD_NAME = "NormeTra";
        public string PROD_VER_NAME = "Tilo";

        public static BLManager Instance
        {
            get
            {
                lock (m_lockobject)
                {
                    if (s_managerInstance == null)
                    {
                        s_managerInstance = new BLManager();
                    }

                    return s_managerInstance;
                }
            }
        }

        public static bool IsBLStarted
        {
            get { return BLManager.Instance.BLStarted; }
        }
        public static void Uninstall()
        {
            Jalnora.Core.Connector.Uninstall();
        }

        /// <summary>
        /// Forces local authorization, then starts the layer on demand when it is down and the
        /// connector allows a start; the result is the connector's state after that attempt.
        /// </summary>
        bool BLStarted
        {
            get
            {
                lock (m_lockobject)
                {
                    AuthorizationHelper.ForceLocal = true;
                    if (m_startingBL)
                        return true;

                    if (!Jalnora.Core.Connector.IsBLStarted && CanStartBL)
                        StartBL();

                    return Jalnora.Core.Connector.IsBLStarted;
                }
            }

        }

        public static bool CanStartBL
        {
            get
            {
                AuthorizationHelper.ForceLocal = true;
                return Jalnora.Core.Connector.CanStartBL;
            }

        }
        public static string BLError
        {
            get
            {
                AuthorizationHelper.ForceLocal = true;
                return Jalnora.Core.Connector.StartError;
            }
        }

        /// <summary>
        /// Published on the event broker topic once EventsService has enlisted this instance;
        /// raised with a null sender only after a successful start.
        /// </summary>
        [EventPublication("event://BL/BLReady")]
        public event EventHandler<EventArgs> OnBLReady;

        /// <summary>
        /// The encrypted log path is set to the parent of the web startup path even when the start
        /// returned early or failed.
        /// </summary>
        public void StartBL()
        {
            DeleteTempKMWFolders();
            StartBL(new WebPackageChooser());
            AuthorizationHelper.SetEncryptLogPath(Path.Combine(PathHelper.WebStartupPath, @"..\"));
        }

        /// <summary>
        /// Unlike StartBL(), it neither deletes temp folders nor sets the encrypted log path.
        /// </summary>
        public void StartIDEBL()
        {
            StartBL(new IdeWWWPackageChooser());
        }

        /// <summary>
        /// Deletes, recursively, each top-level temp directory whose name starts with "KMWTemp"; a
        /// failure on one folder is swallowed so the others are still tried.
        /// </summary>
        private void DeleteTempKMWFolders()
        {
            string tempDirectory = PathHelper.TemporaryPath;

            DirectoryInfo tempDir = new DirectoryInfo(tempDirectory);

            foreach (DirectoryInfo dir in tempDir.GetDirectories())
            {
                try
                {
                    if (dir.Name.StartsWith("KMWTemp"))
                        dir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        public void StartBL(IPackageChooser chooser)
        {
            lock (m_lockobject)
            {
                // A start already in progress, or a running layer, makes this a no-op.
                if (m_startingBL || Jalnora.Core.Connector.IsBLStarted)
                    return;

                m_startingBL = true;

                try
                {
                    // The version text comes from the executing assembly's
                    // AssemblyInformationalVersionAttribute.
                    ProductVersionHelper.SetProductInfo(PROD_NAME, PROD_VER_NAME, Jalnora.Common.Helpers.Generics.TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion, "");
                    string gxpPath;
                    // Example: with no "GX" setting and web startup path C:\site, gxpPath is
                    // C:\site\binGenexus, packages are in C:\site\binGenexus\packages and the
                    // config file is C:\site\binGenexus\MsBuild.exe.config.
                    if (System.Configuration.ConfigurationManager.AppSettings["GX"] == null)
                        gxpPath = Path.Combine(PathHelper.WebStartupPath, "binGenexus");
                    else
                        gxpPath = ConfigurationManager.AppSettings["GX"];                
                    
                    string pkgPath = Path.Combine(gxpPath, "packages");
                    string configFile = Path.Combine(gxpPath, "MsBuild.exe.config");

                    TraceManager.Debug(String.Format("Starting BL. ConfigurationFile:'{0}', GXDirectory:'{1}', PackageDirectory:'{2}'",
                        configFile, gxpPath, pkgPath));

                    // Set before CustomStartBL so the layer's exception and cache handling read
                    // this file during startup.
                    ExceptionManager.ConfigurationFile = configFile;
                    CacheManager.ConfigurationFile = configFile;

                    Jalnora.Core.Connector.CustomStartBL(gxpPath, pkgPath, false, chooser);

                    // On failure, no event is raised and nothing else is loaded; the finally block
                    // still clears the flag, and the cause is readable through BLError.
                    if (!Jalnora.Core.Connector.IsBLStarted)
                        return;
                    
                    EventsService.Events.Participate(this);
                    
                    if (OnBLReady != null)
                        OnBLReady(null, new EventArgs());

                    GXServicesHelper.LoadConfig();

                    KBDefaults.LoadDefaults();

                    if (PROD_ID != PROD_GXQUERY && PROD_ID != PROD_GXQUERY_CORPORATE)
                        NormeTra.EFDataLayer.Helpers.CatalogHelper.Initialize(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web.config"));

                }
                finally
                {
                    // Reset on every exit path, so a failed or throwing start can be retried
                    // later.
                    m_startingBL = false;
                }


            }

        }

        public void EndBL()
        {
            AuthorizationHelper.ForceLocal = true;
            Jalnora.Core.Connector.EndBL();
        }

        /// <summary>
        /// Reads SiteCode first, so an error getting the site code propagates out of Authorize.
        /// </summary>
        public int Authorize(string key)
        {
            return AuthorizationHelper.Authorize(SiteCode, key);

        }

        public string GetErrorText(int errCode)
        {
            return AuthorizationHelper.GetErrorText(errCode);
        }

        public string SiteCode
        {
            get
            {
                string site;
                try
                {
                    site = AuthorizationHelper.GetSiteCode(PROD_ID, PROD_VERSION);
                }
                catch (Exception ex)
                {
                    TraceManager.Error("Could not get SiteCode", ex);
                    // Logs the failure, then rethrows with the original stack trace intact.
                    throw;
                }
                return site;
            }
        }

        /// <summary>
        /// Asks AuthorizationHelper for fresh license information on every read.
        /// </summary>
        public int RemainDays
        {
            get
            {
                return GetLicenseInformation.RemainDays;

            }
        }

        public Jalnora.Common.Helpers.Protection.LicenseInfo GetLicenseInformation
        {
            get
            {
                LicenseInfo li = AuthorizationHelper.GetLicenseInformation(PROD_ID, PROD_VERSION, RUN_LEVEL);
                return li;
            }
        }

        public IEnumerable<Jalnora.Common.Helpers.Protection.LicenseInfo> GetAllLicenseInformation
        {
            get
            {
                return AuthorizationHelper.GetAllLicenseInformation(PROD_ID, PROD_VERSION, RUN_LEVEL);
            }
        }
    }
}
