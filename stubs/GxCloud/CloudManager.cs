// Stand-in for the cloud manager service (the REST service behind 094's CloudService), which can't be had here.
// GxCloudManager.exe ACCOUNT.json [address], default address http://127.0.0.1:8095/services/.
// ACCOUNT.json holds the account it serves: {"Clouds":[{"GUID","Name","DeployTargets":[{"GUID","Name","Domain",
// "InstanceCount","Properties":[],"Applications":[{"Name","GUID","DatabaseGUID"}]}],"Databases":[{"DatabaseGUID",
// "DatabaseName","DatabaseDataSource","DatabaseBackups":[]}]}]}. It answers the calls the cloud tasks make without a
// deploy (sign-in, clouds, application names, databases, backups, installations) from that account and from what
// it is sent; backups it takes are kept while it runs. It uploads, installs and restores nothing: calls that need an
// installation find none. It runs until its input ends or a line is entered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GxCloudManager
{
	static class CloudManager
	{
		const string Enterprise = "rest/services/enterprise/";
		static JObject s_Account;
		static readonly Dictionary<string, string> s_Tokens = new Dictionary<string, string>();
		static readonly object s_Lock = new object();

		static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("Usage: GxCloudManager ACCOUNT.json [address]");
				return;
			}
			s_Account = JObject.Parse(File.ReadAllText(args[0]));
			string address = args.Length > 1 ? args[1] : "http://127.0.0.1:8095/services/";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(address);
			listener.Start();
			new Thread(() => Serve(listener, address)) { IsBackground = true }.Start();
			Console.WriteLine("Cloud manager listening at " + address);
			if (Console.In.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			listener.Stop();
		}

		static void Serve(HttpListener listener, string address)
		{
			string basePath = new Uri(address).AbsolutePath;
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				string resource = context.Request.Url.AbsolutePath.Substring(basePath.Length).Trim('/');
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				JObject answer;
				lock (s_Lock)
					answer = Answer(resource, context.Request.Headers["Authorization"], string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
				byte[] data = Encoding.UTF8.GetBytes(answer == null ? "" : answer.ToString(Formatting.None));
				context.Response.StatusCode = answer == null ? 404 : 200;
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(data, 0, data.Length);
				context.Response.Close();
			}
		}

		static JObject Answer(string resource, string authorization, JObject request)
		{
			if (resource == "rest/services/access")
			{
				string user = (string)request["username"], password = (string)request["password"];
				if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
					return Failure("User name and password are required");
				string token = Guid.NewGuid().ToString("N");
				s_Tokens[token] = user;
				return new JObject { ["Success"] = true, ["Token"] = token };
			}
			if (!resource.StartsWith(Enterprise))
				return null;

			string given = authorization != null && authorization.StartsWith("OAuth ") ? authorization.Substring(6) : null;
			if (given == null || !s_Tokens.ContainsKey(given))
				return Failure("The access token is not valid");

			switch (resource.Substring(Enterprise.Length))
			{
				case "getusercloudsinfo":
					return Success("CloudsInfo", new JArray(Clouds().Select(CloudInfo)));
				case "checkapplicationname":
				{
					JObject cloud = Cloud(request["cloudGuid"]);
					if (cloud == null)
						return Failure("Cloud not found");
					string name = (string)request["appName"];
					if (string.IsNullOrEmpty(name))
						return Failure("The application name is empty");
					return Applications(cloud).Any(app => string.Equals((string)app["Name"], name, StringComparison.OrdinalIgnoreCase))
						? Failure(string.Format("The application name '{0}' is already in use", name))
						: Success(null, null);
				}
				case "getclouddatabases":
				{
					JObject cloud = Cloud(request["cloudGuid"]);
					return cloud == null ? Failure("Cloud not found") : Success("CloudDatabasesInfo", Databases(cloud));
				}
				case "backupdatabase":
				{
					JObject app = Clouds().SelectMany(Applications).FirstOrDefault(a => SameGuid(a["GUID"], request["appGuid"]));
					if (app == null)
						return Failure("Application not found");
					JObject database = Clouds().SelectMany(c => Databases(c).Cast<JObject>()).FirstOrDefault(d => SameGuid(d["DatabaseGUID"], app["DatabaseGUID"]));
					if (database == null)
						return Failure("The application has no database");
					JArray backups = (JArray)(database["DatabaseBackups"] ?? (database["DatabaseBackups"] = new JArray()));
					int id = backups.Select(b => (int)b["DatabaseBackupID"]).DefaultIfEmpty(0).Max() + 1;
					backups.Add(new JObject { ["DatabaseBackupID"] = id, ["DatabaseBackupCreationDatetime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
					return new JObject { ["Success"] = true, ["DatabaseGUID"] = database["DatabaseGUID"], ["DatabaseBackupID"] = id };
				}
				case "revertbackup":
				{
					JObject cloud = Cloud(request["cloudGuid"]);
					if (cloud == null)
						return Failure("Cloud not found");
					JObject database = Databases(cloud).Cast<JObject>().FirstOrDefault(d => SameGuid(d["DatabaseGUID"], request["databaseGuid"]));
					bool found = database != null && database["DatabaseBackups"] != null
						&& database["DatabaseBackups"].Any(b => (int)b["DatabaseBackupID"] == (int)request["databaseBackupId"]);
					return found ? Success(null, null) : Failure("Backup not found");
				}
				case "getapplicationinstallations":
				{
					JObject cloud = Cloud(request["cloudGuid"]);
					if (cloud == null)
						return Failure("Cloud not found");
					JObject app = Applications(cloud).FirstOrDefault(a => string.Equals((string)a["Name"], (string)request["applicationName"], StringComparison.OrdinalIgnoreCase));
					if (app == null)
						return Failure("Application not found");
					JArray databases = new JArray(Databases(cloud).Cast<JObject>().Where(d => SameGuid(d["DatabaseGUID"], app["DatabaseGUID"])));
					return Success("ApplicationInstallations", new JObject { ["ApplicationGUID"] = app["GUID"], ["Installations"] = new JArray(), ["Databases"] = databases });
				}
				case "restoreapplicationdeploy":
					return Failure("Installation not found");
				default:
					return Failure("This cloud manager stand-in does not deploy");
			}
		}

		static IEnumerable<JObject> Clouds()
		{
			return (s_Account["Clouds"] ?? new JArray()).Cast<JObject>();
		}

		static JObject Cloud(JToken guid)
		{
			return Clouds().FirstOrDefault(c => SameGuid(c["GUID"], guid));
		}

		static JArray Databases(JObject cloud)
		{
			return (JArray)(cloud["Databases"] ?? new JArray());
		}

		static IEnumerable<JObject> Applications(JObject cloud)
		{
			return (cloud["DeployTargets"] ?? new JArray()).SelectMany(t => (t["Applications"] ?? new JArray()).Cast<JObject>());
		}

		/// <summary>The cloud as the client reads it: each target with its application count.</summary>
		static JObject CloudInfo(JObject cloud)
		{
			JObject info = (JObject)cloud.DeepClone();
			foreach (JObject target in (info["DeployTargets"] ?? new JArray()).Cast<JObject>())
			{
				target["ApplicationCount"] = (target["Applications"] ?? new JArray()).Count();
				if (target["Properties"] == null)
					target["Properties"] = new JArray();
			}
			return info;
		}

		static bool SameGuid(JToken a, JToken b)
		{
			Guid x, y;
			return a != null && b != null && Guid.TryParse((string)a, out x) && Guid.TryParse((string)b, out y) && x == y;
		}

		static JObject Success(string name, JToken value)
		{
			JObject answer = new JObject { ["Success"] = true };
			if (name != null)
				answer[name] = value;
			return answer;
		}

		static JObject Failure(string message)
		{
			return new JObject
			{
				["Success"] = false,
				["Messages"] = new JArray(new JObject { ["Id"] = 1, ["Description"] = message, ["Level"] = 2 })
			};
		}
	}
}
