/*
 * Maps numeric remember-user codes 1 to 3 to None, Login and Authentication. A static constructor
 * fills the table once. getDescription finds the text for a code and passes it through the
 * context's message lookup. getValues returns the codes in ascending order.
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
	public class gxdomaingamrememberusertypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrememberusertypes ()
		{
			// Keys are stored as boxed short values to match the short parameter of
			// getDescription; other numeric types would not be found.
			domain[(object)((short)(1))] = (object)("None");
			domain[(object)((short)(2))] = (object)("Login");
			domain[(object)((short)(3))] = (object)("Authentication");
		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			string value;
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
				value.Add(key);
			}
			return value;
		}

	}

}
