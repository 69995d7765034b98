/*
 * Maps the numeric message type codes 0 and 1 to "Warning" and "Error". The keys are stored as
 * boxed short values. getDescription returns one label, and getValues returns the numbers in
 * ascending order.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomainmessagetypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainmessagetypes ()
		{
			domain[(short)(0)] = "Warning";
			domain[(short)(1)] = "Error";
		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			// No trimming is needed for a number. A key outside 0 and 1 returns null.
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
