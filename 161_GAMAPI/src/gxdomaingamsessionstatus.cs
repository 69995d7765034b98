/*
 * Maps the one-letter session status codes A, F, E and T to Active, Finished, Expired and Temporal
 * in a static table, with trimmed-key lookup and a sorted listing.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamsessionstatus
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamsessionstatus()
		{
			domain["A"] = "Active" ;
			domain["F"] = "Finished" ;
			domain["E"] = "Expired" ;
			domain["T"] = "Temporal" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			// Keys are listed in sorted order A, E, F, T rather than in insertion order.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
