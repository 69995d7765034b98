/*
 * Holds one OAuth version key, "OAUTH20", with its display text. getDescription trims the incoming
 * key, finds its text and passes it through the context's message lookup. getValues returns the
 * key list, which here has a single entry. The table is filled once by the static constructor.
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
	public class gxdomaingamautextoauthversions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamautextoauthversions ()
		{
			domain[(object)("OAUTH20")] = (object)("Oauth 2.0");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			// Trimming lets a padded key such as "OAUTH20  " still match the stored key.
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
