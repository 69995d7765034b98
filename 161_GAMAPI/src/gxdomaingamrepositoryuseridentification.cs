/*
 * Maps the codes NAME and EMAIL to the labels Name and E-Mail through a static table filled once
 * before first use.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamrepositoryuseridentification
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrepositoryuseridentification()
		{
			domain["NAME"] = "Name" ;
			domain["EMAIL"] = "E-Mail" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			// Keys are upper case and the Hashtable lookup is case-sensitive, so "Email" finds
			// nothing and yields null.
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			// The sorted listing is EMAIL, then NAME.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
