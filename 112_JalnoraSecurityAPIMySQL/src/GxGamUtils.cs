/*
 * Defines fixed lookup domains, each a class whose static table maps stored codes to display
 * texts. A static constructor fills the table once, before the class is first used. getDescription
 * trims an incoming code, looks it up and passes the text through the context's GetMessage.
 * getValues returns only the codes, sorted, in a new collection. All the classes repeat this
 * pattern and differ only in their entries, except the tracing domain, which uses short keys
 * instead of strings.
 */
using System;
using System.Collections;

using GeneXus.Utils;
using GeneXus.Application;
namespace  Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Cookie modes stored as the codes "get", "set" and "rem".
	/// </summary>
	public class gxdomaingamcookiemodes
	{
		/// <summary>
		/// Shared by every caller and only written in the static constructor, so lookups afterwards
		/// read a fixed set of entries.
		/// </summary>
		private static Hashtable domain = new Hashtable();
		static gxdomaingamcookiemodes ()
		{
			domain["get"] = "Get";
			domain["set"] = "Set";
			domain["rem"] = "Remove";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 // Trimming removes only surrounding whitespace. The Hashtable's default comparer
			 // matches case-sensitively, so " get " finds its entry but "Get" finds nothing and
			 // the cast yields null.
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			// ArrayList.Sort uses the default comparer, so string codes come back in culture-aware
			// order, not insertion order; here that is get, rem, set.
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			// A new collection is built on each call, so callers can change it without touching
			// the shared table.
			return value;
		}

	}

	/// <summary>
	/// Holds one entry, so getValues returns a one-element collection containing "10".
	/// </summary>
	public class gxdomaingamexternalauthorizationversions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamexternalauthorizationversions ()
		{
			domain["10"] = "Version10";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Codes and texts are identical, so getDescription returns the code itself, passed through
	/// GetMessage; getValues yields auth, signout.
	/// </summary>
	public class gxdomaingamremoteoauthtype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamremoteoauthtype ()
		{
			domain["auth"] = "auth";
			domain["signout"] = "signout";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Sorted by getValues into gam_user_additional_data, gam_user_data, gam_user_roles, because
	/// "a" sorts before "d" at the first differing character.
	/// </summary>
	public class gxdomaingamremotescopes
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamremotescopes ()
		{
			domain["gam_user_data"] = "gam_user_data";
			domain["gam_user_additional_data"] = "gam_user_additional_data";
			domain["gam_user_roles"] = "gam_user_roles";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	public class gxdomaingamusergender
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamusergender ()
		{
			// The field initializer has just created an empty table, so on the static
			// constructor's single run this branch fills it.
			if (domain.Count == 0){
				domain["N"] = "Not Specified";
				domain["F"] = "Female";
				domain["M"] = "Male";
			}
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// getValues yields Columns before Rows, while getDescription("Rows") returns the text "Rows
	/// area".
	/// </summary>
	public class gxdomainqueryviewershowdatalabelsin
	{
		private static Hashtable domain = new Hashtable();
		static gxdomainqueryviewershowdatalabelsin ()
		{
			domain["Rows"] = "Rows area";
			domain["Columns"] = "Columns area";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// The one domain keyed by numbers rather than strings; its keys are boxed short values.
	/// </summary>
	public class gxdomaingamtracing
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamtracing ()
		{
			// Keys are cast to short because a boxed int with the same value is not equal to a
			// boxed short, so it would not find these entries.
			domain[(short)0] = "0 - Off";
			domain[(short)1] = "1 - Debug";
		}
		/// <summary>
		/// The parameter is already a short, so it boxes to a matching key; no trimming is needed
		/// or done.
		/// </summary>
		public static string getDescription(IGxContext context,short key)
		{
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			// The loop unboxes each key back to short, giving the sorted collection 0, 1.
			foreach(short key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Event entity codes. Culture-aware sorting in getValues places "RoelRole" before "Role",
	/// since "e" sorts before "l".
	/// </summary>
	public class gxdomaingamevententities
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamevententities ()
		{
			domain["User"] = "User";
			domain["Role"] = "Role";
			domain["UserRole"] = "User Role";
			domain["RoelRole"] = "Role Role";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Event action codes, returned by getValues as Delete, Insert, Update.
	/// </summary>
	public class gxdomaingameventactions
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingameventactions ()
		{
			domain["Insert"] = "Insert";
			domain["Update"] = "Update";
			domain["Delete"] = "Delete";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Call type codes, returned by getValues as Callout, Popup, Push, Replace.
	/// </summary>
	public class gxdomaincalltype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincalltype ()
		{
			if (domain.Count == 0){
				domain["Popup"] = "Popup";
				domain["Replace"] = "Replace";
				domain["Push"] = "Push";
				domain["Callout"] = "Callout";
			}
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Encryption algorithm names; only "TripleDES" has a text that differs from its code, "Triple
	/// DES".
	/// </summary>
	public class gxdomaincryptoencryptalgorithm
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincryptoencryptalgorithm ()
		{
			if (domain.Count == 0){
				domain["Rijndael"] = "Rijndael";
				domain["DES"] = "DES";
				domain["TripleDES"] = "Triple DES";
			}
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Hash algorithm names used as both code and text, sorted by getValues as MD5, SHA1, SHA256,
	/// SHA384, SHA512.
	/// </summary>
	public class gxdomaincryptohashalgorithm
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincryptohashalgorithm ()
		{
			if (domain.Count == 0){
				domain["MD5"] = "MD5";
				domain["SHA1"] = "SHA1";
				domain["SHA256"] = "SHA256";
				domain["SHA384"] = "SHA384";
				domain["SHA512"] = "SHA512";
			}
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Size codes, returned by getValues as Large, Medium, Small.
	/// </summary>
	public class gxdomaincalltargetsize
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaincalltargetsize ()
		{
			if (domain.Count == 0){
				domain["Small"] = "Small";
				domain["Medium"] = "Medium";
				domain["Large"] = "Large";
			}
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Session status stored as one letter. For example, getDescription("R") looks up "Revoked",
	/// and getValues yields A, E, F, R, T.
	/// </summary>
	public class gxdomaingamsessionstatus
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamsessionstatus ()
		{
			domain["A"] = "Active";
			domain["F"] = "Finished";
			domain["E"] = "Expired";
			domain["T"] = "Temporal";
			domain["R"] = "Revoked";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Permission access stored as one letter: A, D, R, with texts Allow, Deny, Restricted.
	/// </summary>
	public class gxdomaingampermissionaccesstype
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingampermissionaccesstype ()
		{
			domain["A"] = "Allow";
			domain["D"] = "Deny";
			domain["R"] = "Restricted";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

	/// <summary>
	/// Platform codes, returned by getValues as Java, Net.
	/// </summary>
	public class gxdomaingamplatforms
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaingamplatforms ()
		{
			domain["Net"] = "Net";
			domain["Java"] = "Java";
		}
		public static string getDescription(IGxContext context,string key)
		{
			 key =  StringUtil.Trim( key) ;
			return context.GetMessage((string)domain[key], "");
		}

		public static GxSimpleCollection getValues()
		{
			GxSimpleCollection value = new GxSimpleCollection();
			ArrayList domainKeys = new ArrayList(domain.Keys);
			domainKeys.Sort();
			foreach(string key in domainKeys)
				value.Add(key);
			return value;
		}

	}

}
