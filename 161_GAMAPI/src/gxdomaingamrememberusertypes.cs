/*
 * Maps the remember-user codes None, Login and Auth to labels. The code Auth is labelled
 * "Authentication". The table is filled once by the static constructor.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamrememberusertypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrememberusertypes ()
		{
			domain["None"] = "None";
			domain["Login"] = "Login";
			domain["Auth"] = "Authentication";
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
			// The codes are sorted to Auth, Login, None. The collection holds these codes, not the
			// labels.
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
