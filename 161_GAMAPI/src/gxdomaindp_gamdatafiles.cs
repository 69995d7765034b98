/*
 * Maps thirteen JSON data file names to readable entity labels, for example "UserMemRoles.json" to
 * "User Mem Role". The static constructor fills the table once. getDescription turns a file name
 * into its label, and getValues returns the file names rather than the labels.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class gxdomaindp_gamdatafiles
	{
		private static Hashtable domain = new Hashtable();
		static gxdomaindp_gamdatafiles ()
		{
			domain["Applications.json"] = "Application";
			domain["RoleMemRoles.json"] = "Role Mem Role";
			domain["Users.json"] = "User";
			domain["UserMemAppRoles.json"] = "User Mem App Role";
			domain["UserMemRoles.json"] = "User Mem Role";
			domain["UserRepositories.json"] = "User Repository";
			domain["RoleAppTypePrm.json"] = "Role App Type Prm";
			domain["ApplicationRole.json"] = "Application Role";
			domain["AppTypeAction.json"] = "App Type Action";
			domain["AppTypePermission.json"] = "App Type Permission";
			domain["Role.json"] = "Role";
			domain["Repository.json"] = "Repository";
			domain["RoleAppPrm.json"] = "RoleAppPrm";
		}
		public static string getDescription( IGxContext context ,
													String key )
		{
			string sMap;
			// Only surrounding whitespace is removed. The Hashtable compares string keys
			// case-sensitively, so "users.json" finds no entry and the method returns null.
			sMap = StringUtil.Trim( key);
			return (String)(domain[sMap]) ;
		}

		public static GxSimpleCollection getValues(  )
		{
			GxSimpleCollection gxcolvalues = new GxSimpleCollection();
			ArrayList mapKeys = new ArrayList(domain.Keys);
			// ArrayList.Sort uses Comparer.Default, which orders strings by the current culture,
			// so the relative order of names such as "AppTypeAction.json" and "Applications.json"
			// follows culture rules rather than raw character codes.
			mapKeys.Sort();
			String gxdictvalue;
			foreach (String gxdictkey in mapKeys) {
				gxdictvalue = gxdictkey;
				gxcolvalues.Add(gxdictvalue);
			}
			return gxcolvalues;
		}


	}

}
