/*
 * Deploys an application and its database to a cloud server over HTTP. DeployCloudDB gathers the
 * datastore's name, credentials and DBMS and hands them to DeployCloudHelper.CreateDB.
 * DeployCloudApp may first write an Android dashboard entry into a menu file, then has the derived
 * class build the transfer archive. It then reads the file CloudHelper.GetLastTransferFile names
 * and posts it in 255 KB blocks, ending with a finish request that names the application pool.
 * Every request goes through HttpRequestHelper, whose ref diag carries the server's error text
 * back to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Run;
using CaldaTro.Common.Entities;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public abstract class RunBaseCloud : RunBase
    {
        protected const string TRANSFER_FILE = "gx_last_transfer.zip";

        /// <summary>
        /// Generator ids compared with GxEnvironment.Generator. 26 is used by GetSDGen, while 12
        /// and 15 choose the menu file in ReplaceDashboardEntry.
        /// </summary>
        private const int SmartDevicesGeneratorId = 26;
        private const int CSharpGeneratorId = 12;
        private const int ExecuteXmlGeneratorId = 15;

        protected RunBaseCloud(GxEnvironment environment) : base(environment) { }

        public abstract bool DeployCloudApp(KBModel model);

        public bool DeployToCloudEnabled()
        {
            // The comparison is exact and case-sensitive, so only the string Yes enables
            // deployment.
            return m_CurrentEnvironment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes";
        }

        /// <summary>
        /// The server root comes from the current environment, while the database name, user,
        /// password and DBMS come from the model's datastore.
        /// </summary>
        protected bool DeployCloudDB(KBModel model,ref string diag)
        {
            string serverURL    = m_CurrentEnvironment.Properties.GetPropertyValue<string>("DEPLOY_WEBROOT");
            string databaseName = model.GetAs<GxModel>().DataStore.Properties.GetPropertyValue<string>("CS_DBNAME");
            string userId = model.GetAs<GxModel>().DataStore.Properties.GetPropertyValue<string>("USER_ID");
            string userPassword = model.GetAs<GxModel>().DataStore.Properties.GetPropertyValue<string>("USER_PASSWORD");
            int dbms = model.GetAs<GxModel>().DataStore.Dbms;

            return DeployCloudHelper.CreateDB(serverURL, dbms, databaseName, userId, userPassword,ref diag);
        }

        protected abstract void BuildTransferTARFile(KBModel model, string path, string zipFile);
        protected bool DeployCloudApp(KBModel model, string serviceName, string path, string zipFile, string apppool,ref string diag)
        {
            // The menu file is updated before the archive is built and read.
            GenerateDashboardDevMenuEntry(model, path);

            BuildTransferTARFile(model, path, zipFile);
            string serverURL = "";
            string serverFile = "";
            bool success = true;

            serverURL = m_CurrentEnvironment.Properties.GetPropertyValue<string>("DEPLOY_WEBROOT");
            serverFile = m_CurrentEnvironment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD_VIRTUAL_DIRECTORY").Replace(" ", "");


            // Each POST carries at most 255 * 1024 = 261120 bytes.
            const int blockSize = 255 * 1024;

            var gxModel = model.GetAs<CaldaTro.Common.GxModel>();

            var fileToTransfer = File.ReadAllBytes(CloudHelper.GetLastTransferFile(gxModel));
            var length = fileToTransfer.Length;

            CommonServices.Output.AddLine(string.Format("Uploading {0} Kbytes", fileToTransfer.Length / 1024));
            int offSet = 0;
            // For example, a 614400-byte file is sent as 261120 bytes marked first, 261120 marked
            // continue, then the remaining 92160 marked continue. The loop stops at the first
            // failed block.
            while (success && offSet < fileToTransfer.Length)
            {
                if (offSet > 0)
                {
                    // length counts the bytes not yet sent, shown in whole kilobytes.
                    CommonServices.Output.AddLine(string.Format("{0} Kbytes left",length/1024));
                }
                // Only the first block uses filemode=first. Every later block uses continue,
                // telling the server to append.
                var requestPagetmpl = string.Format("{0}/gxcloud/{2}?appname={1}&fileformat=zip&filemode={3}", serverURL, serverFile, serviceName, offSet == 0 ? "first" : "continue");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(requestPagetmpl));
                request.Method = "POST";
                request.ContentType = "application/octet-stream";
                using (Stream stream = request.GetRequestStream())
                {
                    // Math.Min with the remaining length keeps the last block from reading past
                    // the end of the array.
                    stream.Write(fileToTransfer, offSet, Math.Min(length, blockSize));
                }
                success = HttpRequestHelper.SendHTTPRequest(request,ref diag);
                offSet += blockSize;
                length -= blockSize;
            }
            if (success)
            {
                // The finish request has an empty body and carries the application pool name. It
                // is only sent when every block succeeded.
                var requestPagetmpl = string.Format("{0}/gxcloud/{2}?appname={1}&fileformat=zip&filemode=finish&apppool={3}", serverURL, serverFile,serviceName,apppool);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(requestPagetmpl));
                request.Method = "POST";
                request.ContentLength = 0;
                CommonServices.Output.AddLine("Deploying website");
                success = HttpRequestHelper.SendHTTPRequest(request, ref diag);
            }
            if (!success)
            {
                // After any failed block or finish call, the last transfer file is deleted. An
                // error while deleting is only printed, and the method still returns false.
                try
                {
                    CloudHelper.DeleteLastTransferFile(gxModel);
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);
                }
            }
            return success;
        }

        /// <summary>
        /// Acts only when the model has a Smart Devices environment whose ANDROID and
        /// AndroidCopyAPKToCloud properties are both true. It then copies APKs through
        /// CopyAllMainsApk and, when the startup object is a dashboard, records it in the menu
        /// file.
        /// </summary>
        private void GenerateDashboardDevMenuEntry(KBModel model, string path)
        {
            var env = GetSDGen(model);
            if (env == null)
                return;

            var startUpObject = env.Model.GetPropertyValue<KBObjectReference>("StartupObject");
            var dashboardObjectName = string.Empty;
            if (startUpObject != null && startUpObject.EntityKey.Type == ObjClass.Dashboard)
            {
                dashboardObjectName = startUpObject.GetName(model);
            }

            if (env.Properties.GetPropertyValue<Boolean>("ANDROID") && env.Properties.GetPropertyValue<Boolean>("AndroidCopyAPKToCloud"))
            {
                CopyAllMainsApk(model, path);
                if (!string.IsNullOrEmpty(dashboardObjectName))
                {
                    ReplaceDashboardEntry(model, dashboardObjectName, path);
                }
            }
        }

        protected static GxEnvironment GetSDGen(KBModel model)
        {
            // Returns null when no environment uses generator 26.
            return model.GetAs<GxModel>().Environments.FirstOrDefault(env => env.Generator == SmartDevicesGeneratorId);
        }

        /// <summary>
        /// Does nothing by default. Derived classes can override it to copy the APK files into
        /// path.
        /// </summary>
        protected virtual void CopyAllMainsApk(KBModel model, string path)
        { }

        /// <summary>
        /// Picks the menu file by generator. Generator 12 uses static\DeveloperMenu.xml under path,
        /// 15 uses web\execute.xml, and any other uses web\DeveloperMenu.xml under the model's
        /// target folder. A missing file is skipped silently.
        /// </summary>
        private void ReplaceDashboardEntry(KBModel model, string objName, string path)
        {
            var modelTargetPath = Path.Combine(model.KB.Location, model.TargetPath);
            string devMenuFile = Path.Combine(modelTargetPath, "web\\DeveloperMenu.xml");
            if(m_CurrentEnvironment.Generator == CSharpGeneratorId)
            {
                devMenuFile = Path.Combine(path, "static\\DeveloperMenu.xml");
            }
            else if(m_CurrentEnvironment.Generator == ExecuteXmlGeneratorId)
            {
                devMenuFile = Path.Combine(modelTargetPath, "web\\execute.xml");
            }
            if (File.Exists(devMenuFile))
            {
                var xnDevMenu = new XmlDocument();
                // With a null resolver, XmlDocument does not resolve external resources referenced
                // by the file while loading.
                xnDevMenu.XmlResolver = null;
                try
                {
                    xnDevMenu.Load(devMenuFile);
                    // Objects/Dashboards is created when absent. If the file has no Objects
                    // element, AppendChild is called on null and the error ends in the catch.
                    XmlNode dashboards = xnDevMenu.SelectSingleNode("Objects/Dashboards");
                    if (dashboards == null)
                    {

                        var addDashboards = xnDevMenu.CreateElement("Dashboards");
                        xnDevMenu.SelectSingleNode("Objects").AppendChild(addDashboards);
                        dashboards = addDashboards;
                    }
                    // RemoveAll clears earlier children and attributes, so the file ends up with
                    // exactly one Android entry.
                    dashboards.RemoveAll();
                    var addAndInfo = xnDevMenu.CreateElement("Android");
                    dashboards.AppendChild(addAndInfo);
                    var addAndName = xnDevMenu.CreateElement("Name");
                    var addAndURI = xnDevMenu.CreateElement("URI");
                    addAndName.InnerText = objName;
                    // Every servlet/ segment is removed from WebRoot before the name is appended.
                    // A WebRoot ending in app/servlet/ with the object Dash gives a URI ending in
                    // app/Dash.apk.
                    addAndURI.InnerText = m_CurrentEnvironment.Properties.GetPropertyValue<string>("WebRoot").Replace("servlet/", "") + objName + ".apk";
                    addAndInfo.AppendChild(addAndName);
                    addAndInfo.AppendChild(addAndURI);
                    xnDevMenu.Save(devMenuFile);
                }
                catch (Exception ex)
                {
                    // Load, query and save errors are printed but not rethrown, so deployment
                    // continues without the menu update.
                    CommonServices.Output.AddErrorLine(ex.Message);
                }
            }
        }
    }
}
