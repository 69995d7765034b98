/*
 * Maps the one-letter user activation codes A, C and D to their activation type labels.
 * getDescription trims and looks up one letter, and getValues returns the letters.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamuseractivationtypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamuseractivationtypes ()
		{
			domain["A"] = "Automatic";
			domain["C"] = "Auto Confirmation";
			domain["D"] = "Adminitrator";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// For example, "C" returns "Auto Confirmation". A lower-case "c", or any other letter,
			// returns null.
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
