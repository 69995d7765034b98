/*
 * A thin layer over BLManager and Connector for product licensing. It covers product identity,
 * business-layer start state, authorization by key or licence file, licence information, and
 * upgrade and uninstall requests. Licence lookups go through BLManager.Instance, and the legacy
 * licence is the first one marked IsLegacy. MainUninstall sits behind all three Uninstall
 * overloads. It uninstalls the chosen licence, and on success writes the uninstall request XML
 * into a new .gxa file beside the site before calling BLManager.Uninstall.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NormeTra.Common;
using Jalnora.Core;
using Jalnora.Common.Helpers.Protection;
using System.Xml;
using Jalnora.Common.Helpers.IO;
using System.IO;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class ProtectionHelper
	{
        /// <summary>
        /// Product ids for which the uninstall file is named GXquery instead of GXServer.
        /// </summary>
        private const byte PROD_GXQUERY = 102;
        private const byte PROD_GXQUERY_CORPORATE = 105;

		public void SetProtectionProduct(byte ProdId, byte ProdVersion, byte ProdLevel)
		{
            // Stored in BLManager as well as passed to Connector, so PoductId and ProductVersion
            // below read back these values; ProdLevel goes only to Connector.
            BLManager.PoductId = ProdId;
            BLManager.ProductVersion = ProdVersion;
			Connector.SetProtectionProduct(ProdId, ProdVersion, ProdLevel);
		}

		public static bool IsBLStarted
		{
            get { return BLManager.IsBLStarted; }
		}

        public static string ErrorMessage
        {
            get { return BLManager.BLError; }
        }

        public static bool CanStartBL
        {
            get { return BLManager.CanStartBL; }
        }

        public static void StartBL()
        {
            BLManager.Instance.StartBL();
        }

		public byte PoductId
		{
            get { return BLManager.PoductId; }
		}

		public byte ProductVersion
		{
            get { return BLManager.ProductVersion; }
		}

		public static int Authorize(string key)
		{
            return BLManager.Instance.Authorize(key);
		}

		public static string GetErrorText(int errCode)
		{
            return BLManager.Instance.GetErrorText(errCode);
		}

        public static String SiteCode
        {
            get { return BLManager.Instance.SiteCode; }
        }

        public static Byte RunLevel
		{
            get { return Connector.Level;}
		}

        public static ProtectionInfo GetLicenceInformation
        {
            get { return new ProtectionInfo(BLManager.Instance.GetLicenseInformation); }
        }

        public static IEnumerable<ProtectionInfo> GetAllLicenseInformation
        {
            // The source list is read when the property is read. Each enumeration of the result
            // wraps its entries into new ProtectionInfo objects.
            get { return BLManager.Instance.GetAllLicenseInformation.Select((info) => { return new ProtectionInfo(info); }); }
        }

        /// <summary>
        /// The licence of an earlier version of the product (one the upgrade replaces); not authorized when
        /// there is none.
        /// </summary>
        public static ProtectionInfo GetLegacyLicenseInformation
        {
            // With no legacy licence a new, empty LicenseInfo is wrapped, so the result is never
            // null.
            get { return new ProtectionInfo(LegacyLicense() ?? new LicenseInfo()); }
        }

        /// <summary>Authorizes each key of a licence file (GXAuthorize ... License elements); the first failure's code, else 0.</summary>
        public static int AuthorizeFromFile(string xmlData)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed XML makes LoadXml throw, and the exception reaches the caller.
            doc.LoadXml(xmlData);
            // With no License elements the result stays -1. Keys are tried in document order, and
            // the loop stops at the first non-zero code. For example, codes 0, 5, 0 return 5
            // without trying the third key, and all zeros return 0.
            int result = -1;
            foreach (XmlNode key in doc.SelectNodes("//License"))
            {
                result = Authorize(key.InnerText.Trim());
                if (result != 0)
                    break;
            }
            return result;
        }

        /// <summary>Authorizes from the newest licence file uploaded to the site's License folder (-1 when there is none).</summary>
        public static int AuthorizeFromFile2()
        {
            DirectoryInfo folder = new DirectoryInfo(Path.Combine(PathHelper.WebStartupPath, "..\\License"));
            // Any file in the folder may be picked, whatever its name or extension; the newest is
            // chosen by last write time in UTC. A missing or empty folder gives -1.
            FileInfo file = folder.Exists ? folder.GetFiles().OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault() : null;
            return file == null ? -1 : AuthorizeFromFile(File.ReadAllText(file.FullName));
        }

        /// <summary>The upgrade code of the earlier version's licence: 0 with the code, -1 when there is no such licence.</summary>
        public static int RegisterUpgrades(out string upgradeCode)
        {
            LicenseInfo info = LegacyLicense();
            // The code is empty both when there is no legacy licence and when that licence has
            // none; the return value tells these cases apart.
            upgradeCode = info == null ? "" : info.UpgradeCode ?? "";
            return info == null ? -1 : 0;
        }

        /// <summary>The upgrade request for the licence site: the user, password and the earlier licence's product with its upgrade code.</summary>
        public static string GetXmlData(string user, string password, string upgradeCode)
        {
            LicenseInfo info = LegacyLicense() ?? new LicenseInfo();
            // The upgradeCode argument is written into info before serialization, replacing any
            // code the licence carried.
            info.UpgradeCode = upgradeCode;
            return AuthorizationHelper.GetXmlData("GXAuthorize", null, (xw) =>
            {
                xw.WriteElementString("User", user);
                xw.WriteElementString("Password", password);
                // SiteCode | UpgradeCode selects which product fields AddProductToXml writes
                // alongside the user and password.
                AuthorizationHelper.AddProductToXml(xw, info, AddProduct.SiteCode | AddProduct.UpgradeCode);
            });
        }

        private static LicenseInfo LegacyLicense()
        {
            return BLManager.Instance.GetAllLicenseInformation.FirstOrDefault(info => info.IsLegacy);
        }

        public static int Uninstall(out string uninstallCode)
        {
            // Uninstalls one copy of the current licence.
            return MainUninstall(1, 0, out uninstallCode);
        }
        public static int Uninstall(byte copies, out string uninstallCode)
        {
            return MainUninstall(copies, 0, out uninstallCode);
        }
        public static int Uninstall(byte copies, int licenseId, out string uninstallCode)
        {
            return MainUninstall(copies, licenseId, out uninstallCode);
        }

        private static int MainUninstall(byte copies, int licenseId, out string uninstallCode)
        {
            Jalnora.Common.Helpers.Protection.LicenseInfo info;
            // A licenseId of 0 means the current licence; any other id is looked up among all
            // licences, and an unknown id returns -1 with an empty code.
            if (licenseId == 0)
            {
                info = BLManager.Instance.GetLicenseInformation;
            }
            else
            {
                info = BLManager.Instance.GetAllLicenseInformation.FirstOrDefault(info1 => info1.LicenseId == licenseId);
            }
            if (info == null)
            {
                uninstallCode = "";
                return -1;
            }

            // Only a result of 0 goes on to write the .gxa file and uninstall; any other code is
            // returned as it is, with an empty uninstall code.
            int ret = AuthorizationHelper.Uninstall(info, copies);

            uninstallCode = String.Empty;

            if (ret == 0)
            {
                string xmlString = AuthorizationHelper.GetXmlData("GXAuthorize", null, (xw) =>
                                                        AuthorizationHelper.AddProductToXml(xw, info, AddProduct.Uninstall));
                string file = (BLManager.PoductId == PROD_GXQUERY || BLManager.PoductId == PROD_GXQUERY_CORPORATE) ? "GXquery" : "GXServer";
                string filePath = Path.Combine(PathHelper.WebStartupPath, "..\\" + file);
                string fileAdd = "";
                int counter = 0;
                string destFile = filePath + fileAdd + ".gxa";

                // Picks the first free name, GXServer.gxa, then GXServer_1.gxa, then
                // GXServer_2.gxa, so an earlier request file is never overwritten.
                while (File.Exists(destFile))
                {
                    counter++;
                    fileAdd = "_" + counter;
                    destFile = filePath + fileAdd + ".gxa";
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlString);
                doc.Save(destFile);

                // Taken from info after AuthorizationHelper.Uninstall and before
                // BLManager.Uninstall.
                uninstallCode = info.UninstallCode;

                // Runs last, after the request file has been written.
                BLManager.Uninstall();
            }
            return ret;
        }
    }
}
