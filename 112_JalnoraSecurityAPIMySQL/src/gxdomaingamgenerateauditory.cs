/*
 * Holds the audit levels None, Minimum and Detail as codes in a static hashtable, each described
 * by the same word. getDescription trims a code, looks up its description and passes it to the
 * context's message lookup. getValues returns the codes sorted.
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
   /// Summary description for:gxdomaingamgenerateauditory
   /// </summary>
   public class gxdomaingamgenerateauditory
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingamgenerateauditory ()
      {
         domain["None"] = "None" ;
         domain["Minimum"] = "Minimum" ;
         domain["Detail"] = "Detail" ;
      }
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string sValue;
         sValue = (string)(domain[StringUtil.Trim( key)]);
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         // The default comparer yields Detail, Minimum, None, whatever order the hashtable stores
         // them in.
         tmpArray.Sort();
         foreach (string itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
