/*
 * Maps seven named web-session entries, all prefixed GAM, to readable labels such as
 * GAMConnectionCli to "Connection Client", through a static table.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamwebsessions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamwebsessions()
		{
			domain["GAMConnectionName"] = "Connection Name" ;
			domain["GAMRepositoryCache"] = "Repository Cache" ;
			domain["GAMSession"] = "Session" ;
			domain["GAMConnectionCli"] = "Connection Client" ;
			domain["GAMConnectionSrv"] = "Connection Server" ;
			domain["GAMLogin"] = "Login" ;
			domain["GAMError"] = "Error" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			// The name is trimmed before lookup, and a name missing from the table gives null.
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			// The sorted key list begins GAMConnectionCli, GAMConnectionName, GAMConnectionSrv and
			// ends with GAMSession.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
