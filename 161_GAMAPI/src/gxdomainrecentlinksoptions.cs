/*
 * Holds a single numeric option, 8, described as Size, in a short-keyed static table that
 * getDescription reads and getValues lists.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomainrecentlinksoptions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainrecentlinksoptions()
		{
			domain[(short)8] = "Size" ;
		}
		public static string getDescription( IGxContext context ,
														short key )
		{
			string value ;
			// Only 8 has a description; any other short, including 0, yields null.
			value = (string)domain[key];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			values.Sort();
			foreach (short element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
