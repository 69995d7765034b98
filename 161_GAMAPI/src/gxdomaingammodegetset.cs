/*
 * Maps the upper-case codes GET and SET to the mixed-case labels "Get" and "Set". The static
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
	public class gxdomaingammodegetset
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingammodegetset ()
		{
			domain["GET"] = "Get";
			domain["SET"] = "Set";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			sMap = StringUtil.Trim( key);
			// The lookup is case-sensitive, so only "GET" and "SET" match, after trimming. Passing
			// "Get" returns null.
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
