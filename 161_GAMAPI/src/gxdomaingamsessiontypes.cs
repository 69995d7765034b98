/*
 * Maps the numeric session types 1 and 2 to Standard and Web Service, keyed by short.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamsessiontypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamsessiontypes()
		{
			// Keys are boxed shorts to match the short parameter of getDescription; an int key
			// here would never be found.
			domain[(short)1] = "Standard" ;
			domain[(short)2] = "Web Service" ;
		}
		public static string getDescription( IGxContext context ,
														short key )
		{
			string value ;
			value = (string)domain[key];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			values.Sort();
			// Each key is unboxed as short, so the list is 1, then 2.
			foreach (short element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
