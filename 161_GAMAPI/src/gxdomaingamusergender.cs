/*
 * Maps the gender codes F, M and N to Female, Male and Not Specified in a static table, with
 * lookup by trimmed code and a sorted list of codes.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamusergender
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamusergender()
		{
			domain["F"] = "Female" ;
			domain["M"] = "Male" ;
			domain["N"] = "Not Specified" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			// A code outside F, M and N, including lower-case "f", yields null.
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
