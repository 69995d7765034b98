/*
 * Holds the three size names Small, Medium and Large, each described by itself, in a static table
 * filled before first use and read by name lookups and listings.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaincalltargetsize
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincalltargetsize()
		{
			domain["Small"] = "Small" ;
			domain["Medium"] = "Medium" ;
			domain["Large"] = "Large" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			// The key is trimmed first, so " Small " finds "Small"; an unknown name gives null.
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
