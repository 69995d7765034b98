/*
 * Maps fifteen upper-case session mode keys to readable names. Several keys are shortened forms,
 * such as CHECKTOAUTH, CHKGIVTOKEN, REFRESHTOK and GETANOSES. The static constructor fills a
 * shared table once. getDescription trims the key, looks it up and passes the text to the
 * context's message lookup. getValues lists all the keys.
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
	public class gxdomaingamsessionmodes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamsessionmodes ()
		{
			domain[(object)("NEW")] = (object)("New");
			domain[(object)("FINISH")] = (object)("Finish");
			domain[(object)("EXPIRED")] = (object)("Expired");
			domain[(object)("CHECK")] = (object)("Check");
			domain[(object)("CHECKTOAUTH")] = (object)("Check Token Oauth");
			domain[(object)("GET")] = (object)("Get");
			domain[(object)("LOGIN")] = (object)("Login");
			domain[(object)("LOGINTEMP")] = (object)("Login Temp");
			domain[(object)("LOGINFAILED")] = (object)("Login Failed");
			domain[(object)("REVOKE")] = (object)("Revoke");
			domain[(object)("READ")] = (object)("Read");
			domain[(object)("VALID")] = (object)("Valid");
			domain[(object)("CHKGIVTOKEN")] = (object)("Check Given Token");
			domain[(object)("REFRESHTOK")] = (object)("Refresh Token");
			domain[(object)("GETANOSES")] = (object)("Get Anonymous Session");
		}
		public static string getDescription( IGxContext context ,
													string key )
		{
			string value;
			// Only blanks are removed. Case still matters, so "login" finds no entry, while "LOGIN
			// " becomes "LOGIN" and matches.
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
			// Alphabetical sorting puts prefixes first: CHECK before CHECKTOAUTH before
			// CHKGIVTOKEN, and LOGIN before LOGINFAILED before LOGINTEMP. The full order is CHECK,
			// CHECKTOAUTH, CHKGIVTOKEN, EXPIRED, FINISH, GET, GETANOSES, LOGIN, LOGINFAILED,
			// LOGINTEMP, NEW, READ, REFRESHTOK, REVOKE, VALID.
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
