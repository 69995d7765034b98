/*
 * Maps the one-letter OpenID parameter codes R, O and N to Required, Optional and None.
 * getDescription trims and looks up one code, and getValues returns the letters.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamopenidparameters
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamopenidparameters ()
		{
			domain["R"] = "Required";
			domain["O"] = "Optional";
			domain["N"] = "None";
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
			// The sorted letters come out as N, O, R, so callers receive them in that fixed order.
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
