/*
 * Maps the API mode codes Insert, Update, Delete, Display and Clone to display text, where each
 * text equals its code. The static constructor fills the shared table once. getDescription reads
 * one entry, and getValues lists the codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomainapimode
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainapimode ()
		{
			domain["Insert"] = "Insert";
			domain["Update"] = "Update";
			domain["Delete"] = "Delete";
			domain["Display"] = "Display";
			domain["Clone"] = "Clone";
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
			// Hashtable key order is unspecified, so the copied keys are sorted to give a fixed
			// order: Clone, Delete, Display, Insert, Update.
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
