/*
 * Wraps an external dynamic-call component in a serializable GeneXus user type, and defines a set
 * of static domain classes that map fixed codes to display labels. SdtDynamicCall sends execute
 * straight to a static method on the external type, and separately creates an instance of that
 * type on demand for ExternalInstance. Each domain class keeps its own static Hashtable of
 * key/label pairs. Its getDescription method passes the label for a key through the context's
 * message lookup, and getValues returns the keys in sorted order. The domain classes share no
 * state.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reports;
using GeneXus.Data;
using GeneXus.Procedure;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Both constructors end by calling initialize, whose body is empty, so construction only
	/// stores the context when one is given.
	/// </summary>
	[System.Serializable()]
	public class SdtDynamicCall : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Static and shared by every instance; it is created on the first JsonMap call and filled
		/// by no code shown here.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Stays null until ExternalInstance is read or assigned; execute does not use it.
		/// </summary>
		protected Jalnora.Security.API.DynamicCall.DynamicCall DynamicCall_externalReference=null ;
		public SdtDynamicCall( )
		{
			initialize();
		}

		public SdtDynamicCall(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// A Hashtable indexer returns null for a missing key, so any name without an entry in
		/// mapper comes back as null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];;
		}

		/// <summary>
		/// Passes all four inputs unchanged to the external static execute and returns its bool as
		/// is; the JSON result reaches the caller only through the out parameter.
		/// </summary>
		public bool execute( string gxTp_fileName ,
                          string gxTp_className ,
                          string gxTp_method ,
                          string gxTp_jsonInput ,
                          out string gxTp_jsonOutput )
		{
			gxTp_jsonOutput = "" ;
			bool gxTv_SdtDynamicCall_Actions_actionsinformation_Error = false ;

			// The call is static, so the result does not depend on any instance held in
			// DynamicCall_externalReference.
			gxTv_SdtDynamicCall_Actions_actionsinformation_Error = Jalnora.Security.API.DynamicCall.DynamicCall.execute( gxTp_fileName,  gxTp_className,  gxTp_method,  gxTp_jsonInput, out  gxTp_jsonOutput) ;
			return gxTv_SdtDynamicCall_Actions_actionsinformation_Error ;
		}

		/// <summary>
		/// The getter creates the external object on first read and reuses it afterwards. The
		/// setter casts, so assigning an object of another type throws InvalidCastException.
		/// Assigning null is accepted, and the next read then creates a new object.
		/// </summary>
		public  object ExternalInstance
		{
			get{
				if ( DynamicCall_externalReference == null )
				{
					DynamicCall_externalReference = new Jalnora.Security.API.DynamicCall.DynamicCall();
				}
				return DynamicCall_externalReference ;
			}
			set{
				DynamicCall_externalReference = (Jalnora.Security.API.DynamicCall.DynamicCall)(value);
			}
		}

		public  void initialize( )
		{
		}

	}

	/// <summary>
	/// Domain with a single numeric key, 8.
	/// </summary>
	public class gxdomainrecentlinksoptions
	{
      /// <summary>
      /// Keys are boxed shorts, and a boxed short does not equal a boxed int, so lookups must use a
      /// short: domain[(short)8] finds "Size", while domain[8] finds nothing.
      /// </summary>
      private static Hashtable domain = new Hashtable()
	   {
			{(short)8, "Size"}
	   };

		/// <summary>
		/// Numeric keys are not trimmed. An unknown key yields null, and what GetMessage does with
		/// null is up to the context.
		/// </summary>
		public static string getDescription(IGxContext context, short key)
		{
			return context.GetMessage( (string) domain[key] ,  "");
		}

		/// <summary>
		/// Hashtable enumeration order is unspecified, so the keys are copied into an ArrayList and
		/// sorted to give callers a fixed order.
		/// </summary>
		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (short key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Domain whose string keys are "code" and "token".
	/// </summary>
	public class gxdomaingamapplicationauthorizarionrequesttype
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"code", "Code"}, 			{"token", "Token"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   // Trimming lets a blank-padded key such as "code  " match "code". The Hashtable
		   // comparison stays case-sensitive, so "Code" finds nothing.
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   // Strings are sorted with the default comparer, so this yields "code" then "token".
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	public class gxdomaingamtokensize
	{
      /// <summary>
      /// Four numeric size keys, each with a label that states the size.
      /// </summary>
      private static Hashtable domain = new Hashtable()
	   {
			{(short)15, "Small (15)"}, 			{(short)32, "Medium(32)"}, 			{(short)64, "Large(64)"}, 			{(short)100, "Extra Large (>100)"}
	   };

		public static string getDescription(IGxContext context, short key)
		{
			return context.GetMessage( (string) domain[key] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   // Shorts sort numerically, so this yields 15, 32, 64, 100, whatever the order of the
		   // table.
		   keys.Sort();
		   foreach (short key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Single-entry domain; only the exact string "3.0.6" has a label.
	/// </summary>
	public class gxdomaingamversion
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"3.0.6", "Currrent Version"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Single-entry domain keyed by "GAMVersion".
	/// </summary>
	public class gxdomaingamproperty
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"GAMVersion", "GAM Version"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Three identification keys; sorted they come out as "email", "name", "namema".
	/// </summary>
	public class gxdomaingamrepositoryuseridentifications
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"name", "Name"}, 			{"email", "EMail"}, 			{"namema", "Name and Email"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Three language keys whose labels are the same as the keys.
	/// </summary>
	public class gxdomaingamprogramminglanguage
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"Java", "Java"}, 			{"CSharp", "CSharp"}, 			{"Ruby", "Ruby"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// One key is a GUID-shaped string. Trimming does not change case, so the same GUID in lower
	/// case would not match.
	/// </summary>
	public class gxdomaingamobjecttype
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"Undefined", "Undefined"}, 			{"1DB606F2-AF09-4CF9-A3B5-B481519D28F6", "Transaction"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Numeric keys 1 to 3 for the concurrent-session choices; getValues returns them in that
	/// order.
	/// </summary>
	public class gxdomaingamallowmultipleconcurrentsessions
	{
      private static Hashtable domain = new Hashtable()
	   {
			{(short)1, "Yes, from different IP address"}, 			{(short)2, "Yes, from same IP address"}, 			{(short)3, "No"}
	   };

		public static string getDescription(IGxContext context, short key)
		{
			return context.GetMessage( (string) domain[key] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (short key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Single-letter status codes; the lookup is case-sensitive, so "a" has no label while "A"
	/// gives "Active".
	/// </summary>
	public class gxdomaingamaccessgrantstatus
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"A", "Active"}, 			{"C", "Canceled"}, 			{"F", "Finished"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Two three-letter codes; sorted, "OAU" comes before "STD".
	/// </summary>
	public class gxdomaingamauthinputtype
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"STD", "Standard"}, 			{"OAU", "Oauth"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Two single-letter codes, "A" and "R".
	/// </summary>
	public class gxdomaingampermissionaccesstypedefault
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"A", "Allow"}, 			{"R", "Restricted"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Single-entry domain whose only key is the "!" character.
	/// </summary>
	public class gxdomaingamconstant
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"!", "Delimited"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Six cache names. Sorting uses the current culture, so the relative order of keys such as
	/// "Applications" and "AppPermissions" can differ from an ordinal sort.
	/// </summary>
	public class gxdomaingamcachename
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"ConectionGAM", "Conection GAM"}, 			{"RepositoryGAM", "Repository GAM"}, 			{"PermissionByRole", "Permission By Role"}, 			{"PermissionByUser", "Permission By User"}, 			{"Applications", "Applications"}, 			{"AppPermissions", "App Permissions"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Four single-letter filter codes: "A", "F", "P" and "C".
	/// </summary>
	public class gxdomaingampermissiontypefilter
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"A", "All"}, 			{"F", "First level"}, 			{"P", "All parents"}, 			{"C", "All children"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// "A" means no filtering, while "T" and "F" select yes or no.
	/// </summary>
	public class gxdomaingambooleanfilter
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"A", "All"}, 			{"T", "Yes"}, 			{"F", "No"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Twenty-seven entries keyed by JSON file name. getDescription needs the exact name, including
	/// the ".json" extension and its case, so "users.json" or "Users" finds no label.
	/// </summary>
	public class gxdomaindp_gamdatafiles
	{
      private static Hashtable domain = new Hashtable()
	   {
			{"AppEnvironments.json", "App Environment"}, 			{"AppMenus.json", "App Menu"}, 			{"AppMenuOptions.json", "App Menu Option"}, 			{"AppPermissions.json", "App Permission"}, 			{"AppPrmMemPrms.json", "App Prm Mem Prm"}, 			{"AppPrmTokenTypes.json", "App Prm Token Type"}, 			{"AppRoles.json", "App Role"}, 			{"Applications.json", "Application"}, 			{"AuditoryActions.json", "Auditory Action"}, 			{"AuthenticationTypes.json", "Authentication Type"}, 			{"Browsers.json", "Browser"}, 			{"Countries.json", "Country"}, 			{"OperatingSystems.json", "Operating System"}, 			{"Repositories.json", "Repository"}, 			{"RepositoryConnections.json", "Repository Connection"}, 			{"RepositoryCountries.json", "Repository Country"}, 			{"RepositoryQuestionUsers.json", "Repository Question User"}, 			{"Roles.json", "Role"}, 			{"RoleAppPrms.json", "Role App Prm"}, 			{"RoleMemRoles.json", "Role Mem Role"}, 			{"SecurityPolicies.json", "Security Policy"}, 			{"SysPars.json", "Sys Par"}, 			{"Users.json", "User"}, 			{"UserAppPrms.json", "User App Prm"}, 			{"UserMemAppRoles.json", "User Mem App Role"}, 			{"UserMemRoles.json", "User Mem Role"}, 			{"UserRepositories.json", "User Repository"}
	   };

		public static string getDescription(IGxContext context, string key)
		{
		   string key1 = StringUtil.Trim(key);
			return context.GetMessage( (string) domain[key1] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   foreach (string key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
	/// <summary>
	/// Numeric keys 0 to 3, one per device platform.
	/// </summary>
	public class gxdomainsmartdevicetype
	{
      private static Hashtable domain = new Hashtable()
	   {
			{(short)0, "iOS"}, 			{(short)1, "Android"}, 			{(short)2, "Blackberry"}, 			{(short)3, "WPhone"}
	   };

		public static string getDescription(IGxContext context, short key)
		{
			return context.GetMessage( (string) domain[key] ,  "");
		}

		public static GxSimpleCollection getValues()
		{
		   GxSimpleCollection value = new GxSimpleCollection();
		   ArrayList keys = new ArrayList(domain.Keys);
		   keys.Sort();
		   // Unboxing in the foreach works only because every key was stored as a short; a key of
		   // another numeric type would throw InvalidCastException here.
		   foreach (short key in keys)
		   {
				value.Add(key);
		   }
		   return value;
		}
	}
}
