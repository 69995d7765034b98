/*
 * Requests database creation from a cloud server with a single HTTP request whose query string
 * carries the DBMS code, database name and credentials.
 */
using System;
using System.Net;
using CaldaTro.Common.Helpers;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    internal class DeployCloudHelper
    {
        internal static bool CreateDB(string serverURL, int dbms,string databaseName,string userId,string userPassword,ref string diag)
        {
            // When CloudHelper.UseGXtechnicalCloud is true, no request is sent and success is
            // reported at once.
            if(CloudHelper.UseGXtechnicalCloud())
            {
                return true;
            }

            var sURI = String.Format("{0}/gxcloud/createdb?dbms={1}&dbname={2}&user={3}&pass={4}", Uri.EscapeUriString(serverURL), dbms, Uri.EscapeDataString(databaseName), Uri.EscapeDataString(userId), Uri.EscapeDataString(userPassword));

            var request = (HttpWebRequest)WebRequest.Create(sURI);

            return HttpRequestHelper.SendHTTPRequest(request,ref diag);
        }
    }
}
