/*
 * Names web session entries such as connection, login, error and password-change data by short
 * codes, mapped to descriptions in one static hashtable that the static constructor fills.
 * getDescription resolves a trimmed code to its text through the context's message lookup.
 * getValues returns all eleven codes sorted. Both methods only read the table.
 */
namespace Jalnora.Security.API.MySQL
{
   using System;
   using System.Collections;
   using GeneXus.Application;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.XML;
   using GeneXus.Data.NTier;
   /// <summary>
   /// Summary description for:gxdomaingamwebsessions
   /// </summary>
   public class gxdomaingamwebsessions
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingamwebsessions ()
      {
         domain["GAMConName"] = "Connection Name" ;
         domain["GAMRepCache"] = "Repository Cache" ;
         domain["GAMSession"] = "Session" ;
         domain["GAMConCli"] = "Connection Client" ;
         domain["GAMConSrv"] = "Connection Server" ;
         domain["GAMLogin"] = "Login" ;
         domain["GAMError"] = "Error" ;
         domain["GAMErrorURL"] = "Error URL" ;
         domain["GAMUsrChgPwd"] = "User To Change Password" ;
         domain["GAMUsrKeyToComData"] = "Key To Complete User Data" ;
         // This entry's description repeats its code rather than giving a phrase.
         domain["GAMRemote"] = "GAMRemote" ;
      }
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string sValue;
         sValue = (string)(domain[StringUtil.Trim( key)]);
         // Trimming removes padding, but a code that differs only in case, such as "gamlogin",
         // finds no entry.
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         // Sorting puts GAMConCli, GAMConName and GAMConSrv first and GAMUsrKeyToComData last.
         tmpArray.Sort();
         foreach (string itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
