/*
 * Maps one-letter activation codes to their meaning: A is Automatic, U is User and D is
 * Administrator. getDescription trims a code, looks it up and passes the text through the
 * context's message lookup. getValues returns the codes.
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
	public class gxdomaingamuseractivationmethod
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamuseractivationmethod ()
		{
			domain[(object)("A")] = (object)("Automatic");
			domain[(object)("U")] = (object)("User");
			// The administrator code is D, not A, because A is already Automatic.
			domain[(object)("D")] = (object)("Administrator");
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
			// The codes come out as A, D, U.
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
