/*
 * Maps the four mode codes Insert, Update, Delete and Display to identical display text. The
 * static constructor fills the table once, and both static methods read it.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamapimodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamapimodes ()
		{
			domain["Insert"] = "Insert";
			domain["Update"] = "Update";
			domain["Delete"] = "Delete";
			domain["Display"] = "Display";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			// Whitespace is trimmed first, so "Delete " yields "Delete". A code that is absent, or
			// differs in case, yields null.
			sMap = StringUtil.Trim( key);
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
