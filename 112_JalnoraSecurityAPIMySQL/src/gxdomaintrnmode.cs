/*
 * Maps three-letter transaction mode codes to full names: INS is Insert, UPD is Update, DLT is
 * Delete and DSP is Display. getDescription trims the code, looks it up and passes the text
 * through the context's message lookup. getValues returns the codes.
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
	public class gxdomaintrnmode
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaintrnmode ()
		{
			domain[(object)("INS")] = (object)("Insert");
			domain[(object)("UPD")] = (object)("Update");
			domain[(object)("DLT")] = (object)("Delete");
			domain[(object)("DSP")] = (object)("Display");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			// Trimming lets a padded code such as "INS " still match.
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
			// The codes come out as DLT, DSP, INS, UPD.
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
