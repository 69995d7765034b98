/*
 * Maps the session-statistics levels None, Minimum and Detail to longer display texts that explain
 * who is counted. getDescription trims the key, looks up the text and passes it through the
 * context's message lookup. getValues returns the level keys.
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
	public class gxdomaingamgeneratesessionstatistics
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamgeneratesessionstatistics ()
		{
			domain[(object)("None")] = (object)("None");
			domain[(object)("Minimum")] = (object)("Minimum (Only authenticated users)");
			domain[(object)("Detail")] = (object)("Detail (Authenticated and anonymous users)");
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
			// The default comparer sorts alphabetically, so the list is Detail, Minimum, None
			// rather than the order the table was filled in.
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
