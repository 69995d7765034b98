/*
 * Helpers for the GXtechnical cloud deploy service. Each method reads its service URL from a user
 * setting, builds CloudSettings from the stored EldeRen account credentials and from product and
 * model data, sets a request type, and calls one GXtechnicalCloud operation. Failures returned by
 * the service go to the output through ReportError, mostly after GetTranslatedErrorMessage.
 * Unexpected exceptions are logged and written to the output, and the result stays false.
 * LoadDeployDefaultArgumentsValues supplies the settings shared by the requests, and
 * LoadDefaultArgumentsValues adds KB, environment and database details for the requests that need
 * them.
 */
using System;
using System.Collections.Generic;


using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Diagnostics;
using CaldaTro.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Location;
using Jalnora.Packages.CalroRa.Resources;
using Messages = CaldaTro.Common.Resources.Messages;
using Jalnora.Common.Cloud;

namespace Jalnora.Packages.CalroRa.Helpers
{
    internal static class WebServicesHelper
    {
        /// <summary>
        /// Sends an initialize request (type "C") for the model's environment and database. The
        /// output section opened here is closed in finally.
        /// </summary>
        internal static bool GetCloudDBConnectionString(KBModel target, ref CloudConnectionData connectionData)
        {
            string gxtechnicalURL;
            bool result = false;
            ConfigurationHelper.TryGetUserSetting("GXtechnicalWSDeploy2Cloud", out gxtechnicalURL);
            try
            {
                CommonServices.Output.StartSection(Jalnora.Packages.CalroRa.Resources.Messages.GXtechnicalRequestSection);
                // The database is flagged for creation only when the environment's CS_REORG
                // property is exactly "Yes".
                bool createDB = target.GetAs<CaldaTro.Common.GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") == "Yes";
                CloudSettings settings;
                LoadDefaultArgumentsValues(target, connectionData, createDB, out settings);
                settings.RequestType = "C";
                CloudError error;
                if (GXtechnicalCloud.Initialize(gxtechnicalURL, settings, out error))
                {
                    result = true;
                }
                else
                {
                    string defaultMsg = GetTranslatedErrorMessage(target.GetAs<GxModel>(), error.Code, connectionData, error.Description);
                    ReportError(defaultMsg, error);
                }
            }
            catch (NotAuthorizedException)
            {
                // NotAuthorizedException goes on to the caller; every other exception is logged
                // and reported, and the method returns false.
                throw;
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                CommonServices.Output.AddErrorLine(Messages.FormatGXaccountServiceException(e.Message));
            }
            finally
            {
                // EndSection receives the final result, so a caught exception closes the section
                // as failed.
                CommonServices.Output.EndSection(Jalnora.Packages.CalroRa.Resources.Messages.GXtechnicalRequestSection, result); ;
            }
            return result;
        }

        /// <summary>
        /// Asks the service for the servers available for the given generator number and puts them
        /// in the caller's serversList.
        /// </summary>
        internal static bool GetCloudServersList(int generator, List<GXtechnicalCloud.ServerData> serversList)
        {
            bool result = false;
            string gxtechnicalURL;
            ConfigurationHelper.TryGetUserSetting("GXtechnicalWSServersList", out gxtechnicalURL);
            try
            {
                string username, pass;
                // Uses the credentials overload with two out parameters, unlike the shared
                // settings builder, which passes false.
                CredentialsHelper.GetEldeRenAccountCredentials(out username, out pass);
                CloudSettings settings = new CloudSettings(username, pass);

                settings.EnvironmentGenerator = generator.ToString();
                // The service receives "TRIAL" only for trial products; any other product type is
                // sent as "FULL".
                settings.VersionName = Jalnora.Common.ProductVersionHelper.Info.ProductType == "TRIAL" ? "TRIAL" : "FULL";

                CloudError error;
                if (GXtechnicalCloud.GetAvailableServers(gxtechnicalURL, generator, serversList, settings, out error))
                {
                    result = true;
                }
                else
                {
                    // Codes here map differently from GetTranslatedErrorMessage: 4 means no
                    // servers are available rather than an already registered KB, and any other
                    // unlisted code shows the service's own description.
                    switch (error.Code)
                    {
                        case 1:
                            {
                                ReportError(Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployGXaccountInvalidUsrPsw, error);
                                break;
                            }
                        case 2:
                            {
                                ReportError(Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployUserAuthenticationPending, error);
                                break;
                            }
                        case 3:
                            {
                                ReportError(Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployAuthenticationMissingData, error);
                                break;
                            }
                        case 4:
                            {
                                ReportError(Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployNoServersAvailable, error);
                                break;
                            }
                        default:
                            {
                                ReportError(error.Description, error);
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the other requests, this one catches every exception, so nothing is
                // rethrown to the caller.
                ExceptionManager.LogException(e);
                CommonServices.Output.AddErrorLine(Messages.FormatGXaccountServiceException(e.Message));
            }
            return result;
        }

        /// <summary>
        /// Validates the settings with a query request (type "Q") that never asks for database
        /// creation. On failure the code is translated using the caller's connection data.
        /// </summary>
        internal static bool CheckCloudSettingsValidation(KBModel target, ref CloudConnectionData connectionData)
        {
            string gxtechnicalURL;
            bool result = false;
            ConfigurationHelper.TryGetUserSetting("GXtechnicalWSSettingsControl", out gxtechnicalURL);
            try
            {
                CloudSettings settings;
                LoadDefaultArgumentsValues(target, connectionData, false, out settings);
                settings.RequestType = "Q";
                CloudError error;
                if (GXtechnicalCloud.CheckSettings(gxtechnicalURL, settings, out error))
                {
                    result = true;
                }
                else
                {
                    string defaultMsg = GetTranslatedErrorMessage(target.GetAs<GxModel>(), error.Code, connectionData, error.Description);
                    ReportError(defaultMsg, error);
                }

            }
            catch (NotAuthorizedException)
            {
                throw;
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                CommonServices.Output.AddErrorLine(Messages.FormatGXaccountServiceException(e.Message));
            }
            return result;
        }

        /// <summary>
        /// Asks whether the virtual directory at appUrl on hostName is free (request type "A"),
        /// sending the DBMS of the model's data store.
        /// </summary>
        internal static bool CheckAvailability(KBModel target, string hostName, string appUrl)
        {
            string gxtechnicalURL;
            bool result = false;
            ConfigurationHelper.TryGetUserSetting("GXtechnicalWSVDAvailability", out gxtechnicalURL);
            try
            {
                CloudSettings settings;
                GxModel gxModel = target.GetAs<GxModel>();
                LoadDeployDefaultArgumentsValues(target, hostName, appUrl, gxModel.DataStore.Dbms, out settings);
                settings.RequestType = "A";
                CloudError error;
                if (GXtechnicalCloud.IsVirtualDirectoryAvailable(gxtechnicalURL, settings, out error))
                {
                    result = true;
                }
                else
                {
                    // A new CloudConnectionData is passed here, so messages for codes 4, 7 and 9
                    // quote its values instead of caller data.
                    string defaultMsg = GetTranslatedErrorMessage(target.GetAs<GxModel>(), error.Code, new CloudConnectionData(), error.Description);
                    ReportError(defaultMsg, error);
                }

            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                CommonServices.Output.AddErrorLine(Messages.FormatGXaccountServiceException(e.Message));
            }
            return result;
        }

        /// <summary>
        /// Builds the shared deploy settings from connectionData's host, URL and DBMS, then adds
        /// the KB, environment and database fields. MustCreateDB follows createDB, which validation
        /// requests pass as false.
        /// </summary>
        private static void LoadDefaultArgumentsValues(KBModel target, CloudConnectionData connectionData, bool createDB, out CloudSettings settings)
        {
            LoadDeployDefaultArgumentsValues(target, connectionData.AppHostName, connectionData.AppUrl, connectionData.DBMS, out settings);
            settings.KBName = connectionData.VersionName;
            settings.EnvironmentName = target.Name;
            settings.VersionName = target.KB.Name;
            settings.VersionGuid = target.KB.Guid.ToString();
            settings.EnvironmentDBName = connectionData.DBName;
            settings.EnvironmentDBServer = connectionData.DBServerName;
            settings.EnvironmentDBUser = connectionData.DBUserName;
            settings.EnvironmentDBUserPassword = connectionData.DBUserPassword;
            settings.EnvironmentDBType = connectionData.DBType;
            settings.MustCreateDB = createDB;
        }

        /// <summary>
        /// Creates the settings every request shares: account credentials, product version and
        /// type, host, the environment's generator, the model Guid, the web server URL, and the
        /// DBMS number as text.
        /// </summary>
        private static void LoadDeployDefaultArgumentsValues(KBModel target, string appHostName, string appUrl, int dbms, out CloudSettings settings)
        {
            string username, pass;
            CredentialsHelper.GetEldeRenAccountCredentials(false, out username, out pass);
            settings = new CloudSettings(username, pass);
            settings.ProductVersion = Jalnora.Common.ProductVersionHelper.Info.VersionNumber;
            settings.ProductVersionType = Jalnora.Common.ProductVersionHelper.Info.ProductType == "TRIAL" ? "TRIAL" : "FULL";
            settings.EnvironmentHost = appHostName;
            settings.EnvironmentGenerator = target.GetAs<CaldaTro.Common.GxModel>().Environment.Generator.ToString();
            settings.EnvironmentGuid = target.Guid.ToString();
            settings.EnvironmentWebServer = appUrl;
            settings.EnvironmentDBMS = dbms.ToString();
        }

        /// <summary>
        /// Returns a localized message for codes 1 to 5, 7 and 9. Any other code, including 6 and
        /// 8, returns defaultMsg unchanged. For example, code 9 gives the database-already-exists
        /// message naming connectionData.DBName.
        /// </summary>
        private static string GetTranslatedErrorMessage(GxModel gxModel, short errorCode, CloudConnectionData connectionData, string defaultMsg)
        {
            string msg = CaldaTro.Common.Resources.Messages.FormatGXaccountServiceError(defaultMsg, errorCode);
            // Logging happens before the code is mapped, so the log keeps the raw service text
            // even when the user sees a translated message.
            Jalnora.Common.Exceptions.ExceptionManager.LogException(new Exception(msg));
            switch (errorCode)
            {
                case 1: return Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployGXaccountInvalidUsrPsw;
                case 2: return Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployUserAuthenticationPending;
                case 3: return Jalnora.Packages.CalroRa.Resources.Messages.CloudDeployAuthenticationMissingData;
                case 4: return Jalnora.Packages.CalroRa.Resources.Messages.FormatCloudDeployAuthenticationKBAlreadyRegistered(connectionData.VersionName);
                //Virtual dir already exists in server
                case 5: return Jalnora.Packages.CalroRa.Resources.Messages.FormatCloudDeployAuthenticationAppDirectoryAlreadyInUse(gxModel.Environment.Properties.GetPropertyValue<string>("WebRoot"));
                case 7: return Jalnora.Packages.CalroRa.Resources.Messages.FormatCloudDeployAuthenticationErrorOnDatabaseCreation(connectionData.DBName);
                case 9: return Jalnora.Packages.CalroRa.Resources.Messages.FormatCloudDeployDBAlreadyExists(connectionData.DBName);

            }
            return defaultMsg;
        }

        /// <summary>
        /// Writes errorMsg as an error. When the code is nonzero and a GXtechnicalReportURI setting
        /// exists, the error carries a link of the form URI?code; for example, code 5 links to
        /// URI?5. Otherwise, code 0 included, a plain error line is written.
        /// </summary>
        private static void ReportError(string errorMsg, CloudError error)
        {
            string gxtechnicalReportURI;
            if ((error.Code != 0) && ConfigurationHelper.TryGetUserSetting("GXtechnicalReportURI", out gxtechnicalReportURI))
            {
                OutputError oMessage = new OutputError(errorMsg);
                oMessage.Position = new UrlPosition(string.Format("{0}?{1}", gxtechnicalReportURI, error.Code), Resources.Messages.CloudErrorDetails);
                CommonServices.Output.Add(oMessage);
            }
            else
            {
                CommonServices.Output.AddErrorLine(errorMsg);
            }
        }
    }
}
