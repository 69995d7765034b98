/*
 * Maps four mode keys (Insert, Update, Delete, Display) to display texts equal to the keys. The
 * static constructor fills a shared table once. getDescription trims the key, looks it up and
 * passes the text through the context's message lookup. getValues lists the keys.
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
	public class gxdomaingamapimodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamapimodes ()
		{
			domain[(object)("Insert")] = (object)("Insert");
			domain[(object)("Update")] = (object)("Update");
			domain[(object)("Delete")] = (object)("Delete");
			domain[(object)("Display")] = (object)("Display");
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
			// Sorting makes the output independent of hash order, giving Delete, Display, Insert,
			// Update.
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
