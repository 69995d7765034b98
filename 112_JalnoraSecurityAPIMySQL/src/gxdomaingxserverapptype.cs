/*
 * Maps numeric server application type codes to names: 1 is Server and 2 is KB. getDescription
 * looks a code up and passes its text to the context's message lookup. getValues returns the codes
 * in ascending order.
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
	public class gxdomaingxserverapptype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingxserverapptype ()
		{
			domain[(object)((short)(1))] = (object)("Server");
			domain[(object)((short)(2))] = (object)("KB");
		}
		public static string getDescription( IGxContext context ,
													short key )
		{
			string value;
			// No trimming is needed because the key is a short. It is boxed as short, matching how
			// the keys were stored.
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
