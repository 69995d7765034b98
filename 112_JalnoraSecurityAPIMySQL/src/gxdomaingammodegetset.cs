/*
 * Defines three mode codes, GET, SET and RLO, with their descriptions in a static hashtable that
 * the static constructor builds once. Callers pass a code to getDescription for its
 * message-resolved description, or call getValues for the sorted list of codes.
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
   /// Summary description for:gxdomaingammodegetset
   /// </summary>
   public class gxdomaingammodegetset
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingammodegetset ()
      {
         domain["GET"] = "Get" ;
         domain["SET"] = "Set" ;
         domain["RLO"] = "Reload" ;
      }
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string sValue;
         // For example, " RLO " trims to RLO and yields Reload, while lower-case "get" finds no
         // entry because string keys compare case-sensitively.
         sValue = (string)(domain[StringUtil.Trim( key)]);
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         // Sorted result: GET, RLO, SET.
         tmpArray.Sort();
         foreach (string itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
