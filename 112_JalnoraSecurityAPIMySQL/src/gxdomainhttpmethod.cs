/*
 * Maps the HTTP method keys GET and POST to display texts. getDescription trims the key, looks it
 * up and passes the text through the context's message lookup. getValues lists the keys.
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
	public class gxdomainhttpmethod
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainhttpmethod ()
		{
			domain[(object)("GET")] = (object)("Get");
			domain[(object)("POST")] = (object)("Post");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			key = StringUtil.Trim( key);
			// Lookup is case-sensitive, so "get" does not match the stored "GET".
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
			// Sorting gives GET then POST.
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
