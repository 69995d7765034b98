/*
 * Maps a fixed set of cookie codes to English descriptions in one static hashtable that the static
 * constructor fills once. getDescription resolves a code to its text through the context's message
 * lookup. getValues returns the codes themselves, not their descriptions, in sorted order.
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
   /// Summary description for:gxdomaingamcookies
   /// </summary>
   public class gxdomaingamcookies
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingamcookies ()
      {
         domain["GAMRememberUser"] = "Remember User Password" ;
         domain["GAMSession"] = "Session" ;
         domain["GAMSessionEnded"] = "Session Ended" ;
         domain["GAMKeyComUserData"] = "Key Complete User Data" ;
      }
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string sValue;
         // Trimming lets padded input such as " GAMSession " match, but the lookup stays
         // case-sensitive, and an unknown key becomes null here.
         sValue = (string)(domain[StringUtil.Trim( key)]);
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         // A hashtable keeps no order, so sorting fixes it: GAMKeyComUserData, GAMRememberUser,
         // GAMSession, GAMSessionEnded.
         tmpArray.Sort();
         foreach (string itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
