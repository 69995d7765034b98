/*
 * Lists the three ways a password recovery can answer, as short codes with longer English
 * descriptions in a static hashtable filled once. getDescription trims the given code, looks up
 * its description and hands it to the context's GetMessage. getValues returns only the codes,
 * sorted.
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
   /// Summary description for:gxdomaingamrecoverypasswordtypes
   /// </summary>
   public class gxdomaingamrecoverypasswordtypes
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingamrecoverypasswordtypes ()
      {
         domain["NewPassword"] = "Return new random password" ;
         domain["KeyToChange"] = "Return key to change password" ;
         domain["Question"] = "Return question to change password" ;
      }
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string sValue;
         // A key that is not in the table gives null here, not an exception, because the Hashtable
         // indexer returns null for absent keys.
         sValue = (string)(domain[StringUtil.Trim( key)]);
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         // Sorted result: KeyToChange, NewPassword, Question.
         tmpArray.Sort();
         foreach (string itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
