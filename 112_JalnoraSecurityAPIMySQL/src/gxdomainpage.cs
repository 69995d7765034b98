/*
 * Holds a single numeric entry, 15, labelled Rows. getDescription finds the label for a short key
 * and passes it to the context's message lookup. getValues returns the keys, here only 15.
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
	public class gxdomainpage
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainpage ()
		{
			domain[(object)((short)(15))] = (object)("Rows");
		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			string value;
			// Any key other than 15 has no entry in the table.
			value = context.GetMessage( (string)domain[(object)(key)], "");
			return value;
		}
		public static GxSimpleCollection getValues( )
		{
			GxSimpleCollection value;
			ArrayList secKeys;
			short key;
			value = new GxSimpleCollection();
			secKeys = new ArrayList(domain.Keys);
			secKeys.Sort();
			IEnumerator iterator = secKeys.GetEnumerator();
			while (iterator.MoveNext())
			{
				key = (short) iterator.Current;
				// Each key is unboxed as short, which works because every key was stored as short.
				value.Add(key);
			}
			return value;
		}

	}

}
