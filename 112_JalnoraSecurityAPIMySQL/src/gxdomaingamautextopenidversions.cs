/*
 * Holds one OpenID version key, "OID20", with its display text. getDescription trims the key,
 * looks up the text and passes it through the context's message lookup. getValues returns the
 * keys, here just one. A static constructor fills the shared table before first use.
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
	public class gxdomaingamautextopenidversions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamautextopenidversions ()
		{
			domain[(object)("OID20")] = (object)("OpenId 2.0");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			// Removing blanks first makes the lookup exact but still case-sensitive, so "oid20"
			// matches nothing.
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
				value.Add(key);
			}
			return value;
		}

	}

}
