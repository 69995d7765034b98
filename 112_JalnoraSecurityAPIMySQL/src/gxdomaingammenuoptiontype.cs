/*
 * Maps one-letter menu option codes to display texts: S is Simple and M is Menu. getDescription
 * trims the code, looks it up and passes the text to the context's message lookup. getValues lists
 * the codes.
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
	public class gxdomaingammenuoptiontype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingammenuoptiontype ()
		{
			domain[(object)("S")] = (object)("Simple");
			domain[(object)("M")] = (object)("Menu");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			// Trimming turns a padded code such as "S " into "S" so it matches the stored key.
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
			// Sorting puts M before S.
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
