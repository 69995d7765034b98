/*
 * Asks a cloud server to create a database through the shared HTTP helper, returning true without
 * a request when the technical-cloud check passes.
 */
using System;
using CaldaTro.Common.Helpers;
using System.Net;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
	internal class DeployCloudHelper
	{
		internal static bool CreateDB(string serverURL, int dbms, string databaseName, string userId, string userPassword, ref string diag)
		{
			if (CloudHelper.UseGXtechnicalCloud())
				return true;

			// Values are escaped as data so an & or = can't split the query; nulls become empty.
			string URLCreateDb = String.Format("{0}/gxcloud/createdb?dbms={1}&dbname={2}&user={3}&pass={4}",
				Uri.EscapeUriString(serverURL ?? ""),
				dbms,
				Uri.EscapeDataString(databaseName ?? ""),
				Uri.EscapeDataString(userId ?? ""),
				Uri.EscapeDataString(userPassword ?? ""));
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URLCreateDb);
			return HttpRequestHelper.SendHTTPRequest(request, ref diag);
		}

	}
}
