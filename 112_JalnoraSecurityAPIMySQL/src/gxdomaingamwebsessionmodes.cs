/*
 * Maps three lower-case web session operation keys, get, set and rem, to display texts.
 * getDescription trims the key, looks it up and passes the text through the context's message
 * lookup. getValues returns the keys.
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
	public class gxdomaingamwebsessionmodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamwebsessionmodes ()
		{
			// Keys are lower case and the Hashtable compares case-sensitively, so "GET" or "Set"
			// finds no entry here.
			domain[(object)("get")] = (object)("Get");
			domain[(object)("set")] = (object)("Set");
			domain[(object)("rem")] = (object)("Remove");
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
			// The sorted list is get, rem, set.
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
