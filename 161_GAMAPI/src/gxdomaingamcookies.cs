/*
 * Maps three cookie name codes to short labels, for example "GAMSession" to "Session". The static
 * constructor fills the table, getDescription returns one label, and getValues returns the cookie
 * names.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamcookies
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamcookies ()
		{
			domain["GAMRememberUserPassword"] = "Remember User Password";
			domain["GAMSession"] = "Session";
			domain["GAMSessionEnded"] = "Session Ended";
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
			// The sort puts a shorter prefix first, so the order is GAMRememberUserPassword,
			// GAMSession, GAMSessionEnded.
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
