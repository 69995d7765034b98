/*
 * Maps the repository remember-user codes None, Login, Auth and Both to labels. It holds one more
 * code than the per-user remember table. The static constructor fills the table, and both methods
 * read it.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingamrepositoryrememberusertypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrepositoryrememberusertypes ()
		{
			domain["None"] = "None";
			domain["Login"] = "Login";
			domain["Auth"] = "Authentication";
			domain["Both"] = "Both";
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
			// The sort yields Auth, Both, Login, None. getValues returns these codes, and
			// getDescription gives their labels.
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
