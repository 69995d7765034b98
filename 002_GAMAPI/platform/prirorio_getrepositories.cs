using System;
using System.Collections.Generic;

namespace GAM.API
{
	/// <summary>
	/// prirorio_getrepositories.exe (no arguments): the repositories of the GAM store as
	/// Repositories [{Id, Guid, NameSpace, Description}].
	/// </summary>
	public static class prirorio_getrepositories
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				GamPlatform.Connect(context, args);
				var repositories = new List<object>();
				foreach (object[] row in GamPlatform.Rows(context, "SELECT repid, repguid, repnamespace, repdsc FROM repository ORDER BY repid"))
					repositories.Add(new Dictionary<string, object> { { "Id", Convert.ToString(row[0]) }, { "Guid", Convert.ToString(row[1]).Trim() },
						{ "NameSpace", Convert.ToString(row[2]).Trim() }, { "Description", Convert.ToString(row[3]).Trim() } });
				return GamPlatform.Print(null, "Repositories", repositories);
			});
		}
	}
}
