/*
 * Maps numeric application-type codes to display texts: 1 is Standard and 2 is Client Application.
 * getDescription looks a code up and passes the text to the context's message lookup. getValues
 * returns the codes in ascending order.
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
	public class gxdomaingamapplicationtype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamapplicationtype ()
		{
			// Keys are boxed as short so they equal the boxed short parameter in getDescription; a
			// boxed int 2 would not match.
			domain[(object)((short)(2))] = (object)("Client Application");
			domain[(object)((short)(1))] = (object)("Standard");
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
				// Each key is unboxed back to short, so the result holds 1 then 2.
				key = (short) iterator.Current;
				value.Add(key);
			}
			return value;
		}

	}

}
