using System;
using System.Collections.Generic;
using GeneXus.Utils;

namespace GAM.API
{
	/// <summary>
	/// prirorio_gettreeroles.exe (no arguments): the roles of the repository of connection.gam
	/// (getallroles) as a tree: Roles [{Id, Name, Roles [...]}], a role under each role it is a
	/// member of (the repository's RoleMemRole), the others at the top.
	/// </summary>
	public static class prirorio_gettreeroles
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				GamPlatform.Connect(context, args);
				IGxCollection roles;
				SdtErrorSDT error;
				new getallroles(context).execute(new SdtRoleFilterSDT(context), out roles, out error);
				if (error.gxTpr_Code != 0)
					return GamPlatform.Print(error);
				var nodes = new Dictionary<long, Dictionary<string, object>>();
				var top = new List<object>();
				for (int i = 1; i <= roles.Count; i++)
				{
					SdtRoleSDT role = (SdtRoleSDT)roles.Item(i);
					nodes[role.gxTpr_Id] = new Dictionary<string, object> { { "Id", role.gxTpr_Id.ToString() }, { "Name", role.gxTpr_Description.Trim() }, { "Roles", new List<object>() } };
				}
				SdtCacheRepository repository;
				SdtCacheConnectionCli connection;
				new gamgetrepositoryconnection(context).execute(out repository, out connection, out error);
				var children = new HashSet<long>();
				foreach (object[] row in GamPlatform.Rows(context, "SELECT rolememroleparroleid, rolememrolechlroleid FROM rolememrole WHERE repid = @p0 ORDER BY rolememrolechlroleid", repository.gxTpr_Id))
				{
					long parent = Convert.ToInt64(row[0]), child = Convert.ToInt64(row[1]);
					if (nodes.ContainsKey(parent) && nodes.ContainsKey(child))
					{
						((List<object>)nodes[parent]["Roles"]).Add(nodes[child]);
						children.Add(child);
					}
				}
				foreach (var node in nodes)
					if (!children.Contains(node.Key))
						top.Add(node.Value);
				return GamPlatform.Print(error, "Roles", top);
			});
		}
	}
}
