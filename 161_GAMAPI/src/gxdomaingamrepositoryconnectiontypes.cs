/*
 * Maps the repository connection codes LAN and WebService to labels, with WebService shown as "Web
 * Service". getDescription trims and looks up a code, and getValues lists the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamrepositoryconnectiontypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrepositoryconnectiontypes ()
		{
			domain["LAN"] = "LAN";
			domain["WebService"] = "Web Service";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// For example, "WebService" returns "Web Service". The spaced form "Web Service" is
			// not a key, so it returns null.
			return (String)(domain[sMap]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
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
