/*
 * Logs in once as the GAM administrator, lists every login of every repository, and writes file
 * entries for the logins the filters pick. GamPlatform.Connect yields the user, the password and
 * the optional JSON. One query over repository and replogin drives both outputs, grouping
 * consecutive rows into repository entries. The printed answer is the same object whose lists the
 * loop fills, so it is serialized after the loop, or at once with the error when the login fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using GeneXus.Encryption;

namespace GAM.API
{
	/// <summary>
	/// prirorio_wwconnectionfile.exe USER PASSWORD "{Filters:[{ConnectionName, Repository}]}": once
	/// connected as the administrator, the repositories' connections (RepConnections [{Repository,
	/// RepositoryName, Connections [{ConnectionName, ConnectionType}]}]: each repository login); with
	/// filters it writes connection.gam in the working folder with the connections chosen (their
	/// password under the connection's key, as the repository keeps it under its own). Prints
	/// Status {Code (0, or -1 with the errors), Errors [{Code, Message}]} and RepConnections.
	/// </summary>
	public static class prirorio_wwconnectionfile
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				string[] a = GamPlatform.Connect(context, args);
				var status = new Dictionary<string, object> { { "Code", 0 }, { "Errors", new List<object>() } };
				var repositories = new List<object>();
				var answer = new Dictionary<string, object> { { "Status", status }, { "RepConnections", repositories } };
				SdtCacheRepository administered;
				// A failed login prints Code -1 with the GAM error and an empty RepConnections,
				// and the program still exits with 0.
				SdtErrorSDT error = GamPlatform.ConnectAsAdministrator(context, a[0], a[1], out administered);
				if (error.gxTpr_Code != 0)
				{
					status["Code"] = -1;
					((List<object>)status["Errors"]).Add(new Dictionary<string, object> { { "Code", (int)error.gxTpr_Code }, { "Message", error.gxTpr_Message } });
					Console.WriteLine(new JavaScriptSerializer().Serialize(answer));
					return 0;
				}
				var filters = new List<Dictionary<string, object>>();
				// With no third argument, or no Filters array in it, the filter list stays empty:
				// every login is listed and no file is written.
				var input = a.Length > 2 ? new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(a[2]) : null;
				if (input != null && input["Filters"] is System.Collections.ArrayList)
					foreach (object f in (System.Collections.ArrayList)input["Filters"])
						filters.Add((Dictionary<string, object>)f);
				var file = new StringBuilder("<ConnectionCollection>");
				Dictionary<string, object> current = null;
				foreach (object[] row in GamPlatform.Rows(context, "SELECT r.repguid, r.repnamespace, r.repver, r.repupg, l.loguser, l.logpwd, l.logkey FROM repository r JOIN replogin l ON l.repid = r.repid ORDER BY r.repid, l.loguser"))
				{
					string guid = Convert.ToString(row[0]).Trim(), user = Convert.ToString(row[4]).Trim();
					// Rows come ordered by repository, so a new entry starts each time the GUID
					// changes. For GUIDs G1, G1, G2 this gives two entries, holding two
					// connections and one.
					if (current == null || (string)current["Repository"] != guid)
					{
						current = new Dictionary<string, object> { { "Repository", guid }, { "RepositoryName", Convert.ToString(row[1]).Trim() }, { "Connections", new List<object>() } };
						repositories.Add(current);
					}
					((List<object>)current["Connections"]).Add(new Dictionary<string, object> { { "ConnectionName", user }, { "ConnectionType", "LAN" } });
					// Every login is listed. Only a login whose GUID and name match some filter's
					// Repository and ConnectionName also gets a file entry.
					if (!filters.Exists(f => Convert.ToString(f["Repository"]) == guid && Convert.ToString(f["ConnectionName"]) == user))
						continue;
					string repositoryKey, key = Convert.ToString(row[6]).Trim();
					// The repository key is derived from the repository's version and upgrade
					// values. The stored password is decrypted under that key and encrypted again
					// under the login's own key.
					new gamreturnrepositorykey(context).execute("", Convert.ToString(row[2]), "", Convert.ToString(row[3]), out repositoryKey);
					file.Append("<Connection><Name>").Append(user).Append("</Name><Repository>").Append(guid).Append("</Repository><UserName>").Append(user)
						.Append("</UserName><UserPassword>").Append(Crypto.Encrypt64(Crypto.Decrypt64(Convert.ToString(row[5]), repositoryKey), key))
						.Append("</UserPassword><Key>").Append(key).Append("</Key><Type>LAN</Type></Connection>");
				}
				// Filters that match no row still write the file, holding an empty
				// ConnectionCollection.
				if (filters.Count > 0)
					File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), "connection.gam"), file.Append("</ConnectionCollection>").ToString());
				Console.WriteLine(new JavaScriptSerializer().Serialize(answer));
				return 0;
			});
		}
	}
}
