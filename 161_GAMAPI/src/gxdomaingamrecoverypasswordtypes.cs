/*
 * Maps password recovery type codes to descriptions of what each returns, such as KeyToChange to
 * "Return key to change password", from a static table.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API{
	public class gxdomaingamrecoverypasswordtypes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamrecoverypasswordtypes()
		{
			domain["NewPassword"] = "Return new random password" ;
			domain["KeyToChange"] = "Return key to change password" ;
			domain["Question"] = "Return question to change password" ;
		}
		public static string getDescription( IGxContext context ,
														string key )
		{
			string value ;
			value = (string)domain[StringUtil.Trim(key)];
			return value;
		}
		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList values = new ArrayList(domain.Keys);
			// Codes are listed sorted as KeyToChange, NewPassword, Question; the descriptions are
			// only reached through getDescription.
			values.Sort();
			foreach (string element in values)
			{
				value.Add(element);
			}
			return value ;
		}
	}
}
