/*
 * Maps the mixed-case web session modes Get, Set and Remove to identical text. getDescription
 * trims and looks up one mode, and getValues returns the sorted modes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamwebsessionmodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamwebsessionmodes ()
		{
			domain["Get"] = "Get";
			domain["Set"] = "Set";
			domain["Remove"] = "Remove";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// The match is case-sensitive, so "GET" returns null here.
			return (String)(domain[sMap]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
			// The sorted order is Get, Remove, Set.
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
