/*
 * Maps six upper-case session mode codes to mixed-case labels, for example LOGINFAILED to "Login
 * Failed". The static constructor fills the table once. getDescription looks up a trimmed code,
 * and getValues lists the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamsessionmodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamsessionmodes ()
		{
			domain["NEW"] = "New";
			domain["DELETE"] = "Delete";
			domain["CHECK"] = "Check";
			domain["GET"] = "Get";
			domain["LOGIN"] = "Login";
			domain["LOGINFAILED"] = "Login Failed";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			return (String)(domain[sMap]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
			// Sorting gives CHECK, DELETE, GET, LOGIN, LOGINFAILED, NEW, with LOGIN placed before
			// LOGINFAILED because it is a prefix of it.
			mapKeys.Sort();
			String gxdictvalue;
			foreach (String gxdictkey in mapKeys) {
				gxdictvalue = gxdictkey;
				gxcolvalues.Add(gxdictvalue);
			}
			return gxcolvalues;
		}


	}

}
