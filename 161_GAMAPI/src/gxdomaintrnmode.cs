/*
 * Maps the three-letter transaction mode codes INS, UPD, DLT and DSP to Insert, Update, Delete and
 * Display. The static constructor fills the table once. getDescription looks up a trimmed code,
 * and getValues returns the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaintrnmode
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaintrnmode ()
		{
			domain["INS"] = "Insert";
			domain["UPD"] = "Update";
			domain["DLT"] = "Delete";
			domain["DSP"] = "Display";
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
			// The sorted codes come out as DLT, DSP, INS, UPD, which is alphabetical order rather
			// than the insert-update-delete order of the table.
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
