/*
 * Maps the repository connection keys LAN and WebService to display texts. getDescription trims
 * the key, looks up the text and passes it through the context's message lookup. getValues returns
 * the keys in sorted order.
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
	public class gxdomaingamrepositoryconnectiontypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrepositoryconnectiontypes ()
		{
			domain[(object)("LAN")] = (object)("LAN");
			// The key has no space while its description does, so callers must pass "WebService"
			// and not "Web Service".
			domain[(object)("WebService")] = (object)("Web Service");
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
			secKeys.Sort();
			IEnumerator iterator = secKeys.GetEnumerator();
			while (iterator.MoveNext())
			{
				key = (string) iterator.Current;
				// The list holds LAN then WebService.
				value.Add(key);
			}
			return value;
		}

	}

}
