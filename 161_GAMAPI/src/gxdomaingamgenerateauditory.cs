/*
 * Maps the audit level codes None, Minimum and Detail to identical text. The static constructor
 * fills the table once; getDescription looks up a trimmed code and getValues lists the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamgenerateauditory
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamgenerateauditory ()
		{
			domain["None"] = "None";
			domain["Minimum"] = "Minimum";
			domain["Detail"] = "Detail";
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
			// After sorting, the keys come out as Detail, Minimum, None, whatever order the
			// Hashtable held them in.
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
