/*
 * Maps authentication type codes to display labels, such as OpenId to "Open Id", in a static table
 * filled once before first use.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamauthenticationtypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamauthenticationtypes()
		{
			domain["GAMLocal"] = "GAM Local" ;
			domain["ExternalWebService"] = "External Web Service" ;
			domain["TrustedConnection"] = "Trusted Connection" ;
			domain["LDAP"] = "LDAP" ;
			domain["OpenId"] = "Open Id" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			// Lookup is by trimmed code, not by label: "OpenId" returns "Open Id", while "Open Id"
			// returns null.
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			// Codes come back sorted as ExternalWebService, GAMLocal, LDAP, OpenId,
			// TrustedConnection.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
