/*
 * Holds a single numeric code, 10, labelled "Rows". getDescription returns that label for the
 * short value 10 and null for any other value.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomainpage
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainpage ()
		{
			domain[(short)(10)] = "Rows";

		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			return (String)(domain[key]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
			// With one key, the sort changes nothing, and the returned collection holds the single
			// value 10.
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
