using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Elderen.Win;

namespace Jalnora.Common.Helpers.Protection
{
    /// <summary>
    /// Licence questions put to the native protection library. Whatever the library cannot
    /// answer (or when it is absent) is refused: not authorized, no site code, an error code.
    /// No key is made or accepted here.
    /// </summary>
    public static class AuthorizationHelper
    {
        private const int NotAvailable = -1;
        private static bool s_ForceLocal;
        private static bool s_LogEnabled;
        private static LogType s_LogType;
        private static string s_LogPath;
        private static int s_LogSize;
        private static string s_EncryptLogPath;

        /// <summary>
        /// True makes the library look for licences on this machine only.
        /// </summary>
        public static bool ForceLocal
        {
            get { return s_ForceLocal; }
            set
            {
                s_ForceLocal = value;
                if (value)
                    TryNative(() => Elderen.Win.Protection.SetConfig((int)ConfigType.Local, string.Empty));
            }
        }

        public static void SetLogSettings(bool enabled, LogType logType, string path, int maxSizeKB)
        {
            s_LogEnabled = enabled;
            s_LogType = logType;
            s_LogPath = path;
            s_LogSize = maxSizeKB;
        }

        public static void SetEncryptLogPath(string path)
        {
            s_EncryptLogPath = path;
        }

        /// <summary>
        /// The licence of the product as the library grants it now; not authorized when the
        /// library refuses or is absent.
        /// </summary>
        public static LicenseInfo GetLicenseInformation(byte productId, byte versionId, byte runLevel)
        {
            LicenseInfo info = new LicenseInfo();
            info.ProductId = productId;
            info.VersionId = versionId;
            info.RunLevel = runLevel;
            try
            {
                byte handler;
                info.IsAuthorized = Elderen.Win.Protection.StartProtection(productId, (Elderen.Win.Protection.Version)versionId, (Elderen.Win.Protection.Level)runLevel, out handler);
                if (info.IsAuthorized)
                {
                    Elderen.Win.Protection.EndProtection(handler);
                }
                else
                {
                    info.ErrorCode = Elderen.Win.Protection.GetLastErrorCode();
                    info.ErrorText = Elderen.Win.Protection.GetLastError();
                }
            }
            catch (Exception e)
            {
                if (!IsMissingLibrary(e))
                    throw;
                info.IsAuthorized = false;
                info.ErrorCode = NotAvailable;
                info.ErrorText = LibraryMissingText(e);
            }
            return info;
        }

        public static IEnumerable<LicenseInfo> GetAllLicenseInformation(byte productId, byte versionId, byte runLevel)
        {
            return new[] { GetLicenseInformation(productId, versionId, runLevel) };
        }

        /// <summary>
        /// The library's text for its last error.
        /// </summary>
        public static string GetErrorText(int errorCode)
        {
            try
            {
                return Elderen.Win.Protection.GetLastError();
            }
            catch (Exception e)
            {
                if (!IsMissingLibrary(e))
                    throw;
                return LibraryMissingText(e);
            }
        }

        /// <summary>
        /// The library offers no site code to this build, so there is none.
        /// </summary>
        public static string GetSiteCode(byte productId, byte versionId)
        {
            return null;
        }

        /// <summary>
        /// Authorizing with a key is refused: the result is an error code.
        /// </summary>
        public static int Authorize(string siteCode, string key)
        {
            return NotAvailable;
        }

        /// <summary>
        /// Uninstalling a licence is refused: the result is an error code.
        /// </summary>
        public static int Uninstall(LicenseInfo info, byte copies)
        {
            return NotAvailable;
        }

        /// <summary>
        /// An XML document with the given root element, filled by the writer callback.
        /// </summary>
        public static string GetXmlData(string rootElement, string rootNamespace, Action<XmlWriter> writeContent)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement(rootElement, rootNamespace ?? string.Empty);
                if (writeContent != null)
                    writeContent(writer);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// Writes the product of the licence and the codes the flags ask for.
        /// </summary>
        public static void AddProductToXml(XmlWriter writer, LicenseInfo info, AddProduct what)
        {
            writer.WriteStartElement("Product");
            writer.WriteAttributeString("Id", info.ProductId.ToString());
            writer.WriteAttributeString("Version", info.VersionId.ToString());
            writer.WriteAttributeString("RunLevel", info.RunLevel.ToString());
            writer.WriteAttributeString("LicenseId", info.LicenseId.ToString());
            if ((what & AddProduct.SiteCode) != 0)
                writer.WriteElementString("SiteCode", info.SiteCode);
            if ((what & AddProduct.UpgradeCode) != 0 && info.UpgradeCode != null)
                writer.WriteElementString("UpgradeCode", info.UpgradeCode);
            if ((what & AddProduct.Uninstall) != 0 && info.UninstallCode != null)
                writer.WriteElementString("UninstallCode", info.UninstallCode);
            writer.WriteEndElement();
        }

        private static bool IsMissingLibrary(Exception e)
        {
            return e is DllNotFoundException || e is EntryPointNotFoundException || e is BadImageFormatException;
        }

        private static string LibraryMissingText(Exception e)
        {
            return "The protection library is not available: " + e.Message;
        }

        private static void TryNative(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                if (!IsMissingLibrary(e))
                    throw;
            }
        }
    }
}
