/*
 * Maps the repository remember-user keys None, Login, Auth and Both to display texts. A static
 * constructor fills a shared table once. getDescription trims the key, looks it up and passes the
 * text through the context's message lookup. getValues returns the keys.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
namespace Jalnora.Security.API.MySQL
{
	public class gxdomaingamrepositoryrememberusertypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrepositoryrememberusertypes ()
		{
			domain[(object)("None")] = (object)("None");
			domain[(object)("Login")] = (object)("Login");
			// The stored key is the short form "Auth", so passing "Authentication" finds no entry.
			domain[(object)("Auth")] = (object)("Authentication");
			domain[(object)("Both")] = (object)("Both");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			key = StringUtil.Trim( key);
			value = context.GetMessage( (string)domain[(object)(key)], "");
			return value;
		}
		public static GxSimpleCollection getValues( )
		{
			GxSimpleCollection value;
			ArrayList secKeys;
			string key;
			value = new GxSimpleCollection();
			secKeys = new ArrayList(domain.Keys);
			// Sorted output: Auth, Both, Login, None.
			secKeys.Sort();
			IEnumerator iterator = secKeys.GetEnumerator();
			while (iterator.MoveNext())
			{
				key = (string) iterator.Current;
				value.Add(key);
			}
			return value;
		}

	}

}
