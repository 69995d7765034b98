/*
 * Maps the session statistics levels None, Minimum and Detail to descriptions. The descriptions
 * for the last two explain which users each level covers. getDescription returns one description,
 * and getValues returns the bare level codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamgeneratesessionstatistics
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamgeneratesessionstatistics ()
		{
			domain["None"] = "None";
			domain["Minimum"] = "Minimum (Only authenticated users)";
			domain["Detail"] = "Detail (Authenticated and anonymouse users)";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// For example, " Minimum" is trimmed and returns "Minimum (Only authenticated users)".
			// An unknown code returns null.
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
