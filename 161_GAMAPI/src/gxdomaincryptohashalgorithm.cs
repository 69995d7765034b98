/*
 * Lists the hash algorithm names MD5, SHA1, SHA256, SHA384 and SHA512, each its own description,
 * in a static table that getDescription reads by trimmed name and getValues lists.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaincryptohashalgorithm
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincryptohashalgorithm()
		{
			domain["MD5"] = "MD5" ;
			domain["SHA1"] = "SHA1" ;
			domain["SHA256"] = "SHA256" ;
			domain["SHA384"] = "SHA384" ;
			domain["SHA512"] = "SHA512" ;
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
			// The default string sort gives MD5, SHA1, SHA256, SHA384, SHA512; the collection
			// holds keys only.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
