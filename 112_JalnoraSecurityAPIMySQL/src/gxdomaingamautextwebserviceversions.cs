/*
 * Maps web-service version keys GAM10 and GAM20 to readable version names. The static constructor
 * fills a shared table once. getDescription trims a key, looks it up and sends the text through
 * the context's message lookup. getValues returns the keys alone.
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
	public class gxdomaingamautextwebserviceversions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamautextwebserviceversions ()
		{
			domain[(object)("GAM10")] = (object)("Version 1.0");
			domain[(object)("GAM20")] = (object)("Version 2.0");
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
				// The collection receives the keys, not the descriptions, in sorted order: GAM10
				// then GAM20.
				value.Add(key);
			}
			return value;
		}

	}

}
