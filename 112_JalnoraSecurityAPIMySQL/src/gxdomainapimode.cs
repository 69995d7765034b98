/*
 * Maps each allowed mode key to its display text, which here is the key itself. The static
 * constructor fills one shared table once. getDescription trims the key, looks it up and passes
 * the text to the context's message lookup. getValues returns only the keys.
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
	public class gxdomainapimode
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainapimode ()
		{
			domain[(object)("Insert")] = (object)("Insert");
			domain[(object)("Update")] = (object)("Update");
			domain[(object)("Delete")] = (object)("Delete");
			domain[(object)("Display")] = (object)("Display");
			domain[(object)("Clone")] = (object)("Clone");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			key = StringUtil.Trim( key);
			// Lookup is case-sensitive, so "insert" finds no entry.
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
			// Hashtable order is unspecified, so the keys are sorted to give a repeatable list:
			// Clone, Delete, Display, Insert, Update.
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
