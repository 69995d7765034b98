/*
 * Maps the upper-case HTTP method codes GET and POST to "Get" and "Post". The static constructor
 * fills the table once. getDescription looks up a trimmed code, and getValues lists the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomainhttpmethod
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainhttpmethod ()
		{
			domain["GET"] = "Get";
			domain["POST"] = "Post";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// For example, " POST" returns "Post". The lower-case "post" is not a key and returns
			// null.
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
