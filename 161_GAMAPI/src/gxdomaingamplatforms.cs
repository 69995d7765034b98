/*
 * Maps the platform names Net and Java to themselves in a static table used to describe and list
 * the allowed values.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamplatforms
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamplatforms()
		{
			domain["Net"] = "Net" ;
			domain["Java"] = "Java" ;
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
			// Sorting makes the list Java then Net, whatever the insertion order.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
