/*
 * Maps the one-letter permission codes N, A and D to None, Allow and Deny through a static table.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingampermission
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingampermission()
		{
			domain["N"] = "None" ;
			domain["A"] = "Allow" ;
			domain["D"] = "Deny" ;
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
			// getValues returns the codes, not the words, sorted as A, D, N; getDescription trims
			// the code before lookup and gives null for an unknown one.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
