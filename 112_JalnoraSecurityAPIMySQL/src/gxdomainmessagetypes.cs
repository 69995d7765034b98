/*
 * Maps message type numbers to labels, 0 to Warning and 1 to Error, in a static hashtable keyed by
 * boxed short values. getDescription returns a label passed through the context's message lookup.
 * getValues returns the numbers sorted ascending, 0 then 1.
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
   /// Summary description for:gxdomainmessagetypes
   /// </summary>
   public class gxdomainmessagetypes
   {
      private static Hashtable domain = new Hashtable();
      static gxdomainmessagetypes ()
      {
         // Keys are cast to short so that they equal the boxed short that getDescription looks up,
         // which an int key 0 would not.
         domain[(short)0] = "Warning" ;
         domain[(short)1] = "Error" ;
      }
      public static string getDescription( IGxContext context ,
                                           short key )
      {
         string sValue;
         sValue = (string)(domain[key]);
         return context.GetMessage( sValue , "") ;
      }

      public static GxSimpleCollection getValues( )
      {
         GxSimpleCollection value;
         value = new GxSimpleCollection();
         ArrayList tmpArray = new ArrayList((ICollection)domain.Keys);
         tmpArray.Sort();
         foreach (short itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
