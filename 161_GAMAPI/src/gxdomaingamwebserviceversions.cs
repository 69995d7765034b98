/*
 * Maps the web service version codes GAM00, GAM10 and GAM30 to identical text. The static
 * constructor fills the table, and both methods read it.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamwebserviceversions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamwebserviceversions ()
		{
			domain["GAM00"] = "GAM00";
			domain["GAM10"] = "GAM10";
			domain["GAM30"] = "GAM30";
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
			// Sorting orders the codes by their digits: GAM00, GAM10, GAM30.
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
