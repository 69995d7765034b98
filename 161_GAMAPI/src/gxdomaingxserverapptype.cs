/*
 * Maps the numeric server application type codes 1 and 2 to "Server" and "KB". The static
 * constructor stores the keys as boxed short values. getDescription returns one label, and
 * getValues returns the numbers.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaingxserverapptype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingxserverapptype ()
		{
			domain[(short)(1)] = "Server";
			domain[(short)(2)] = "KB";
		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			// A boxed int never equals a boxed short, so the short parameter type is what makes
			// the lookup match. Any code other than 1 or 2 returns null.
			return (String)(domain[key]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
			mapKeys.Sort();
			short sMap;
			foreach (short gxdictkey in mapKeys) {
				sMap = gxdictkey;
				gxcolvalues.Add(sMap);
			}
			return gxcolvalues;
		}


	}

}
