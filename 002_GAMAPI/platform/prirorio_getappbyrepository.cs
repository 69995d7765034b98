/*
 * Lists one repository's applications as JSON: it decodes the arguments, logs in as administrator
 * with the given user and password, queries the application table for the third argument's
 * repository id, and prints each row's trimmed fields, or only the login error.
 */
using System;
using System.Collections.Generic;

namespace GAM.API
{
	/// <summary>
	/// prirorio_getappbyrepository.exe USER PASSWORD REPOSITORYID: once connected as the
	/// administrator, the applications of the repository as Applications [{Guid, Name, Description,
	/// Version}].
	/// </summary>
	public static class prirorio_getappbyrepository
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				string[] a = GamPlatform.Connect(context, args);
				SdtCacheRepository repository;
				SdtErrorSDT error = GamPlatform.ConnectAsAdministrator(context, a[0], a[1], out repository);
				if (error.gxTpr_Code != 0)
					return GamPlatform.Print(error);
				var applications = new List<object>();
				// A non-integer third argument makes int.Parse throw, and Run then prints that
				// message as the single error.
				foreach (object[] row in GamPlatform.Rows(context, "SELECT appguid, appname, appdsc, appver FROM application WHERE repid = @p0 ORDER BY appid", int.Parse(a[2])))
					applications.Add(new Dictionary<string, object> { { "Guid", Convert.ToString(row[0]).Trim() }, { "Name", Convert.ToString(row[1]).Trim() },
						{ "Description", Convert.ToString(row[2]).Trim() }, { "Version", Convert.ToString(row[3]).Trim() } });
				// The error's code is 0 here, so Result is Success.
				return GamPlatform.Print(error, "Applications", applications);
			});
		}
	}
}
