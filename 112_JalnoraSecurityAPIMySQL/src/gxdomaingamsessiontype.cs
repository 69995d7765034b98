/*
 * Maps the numeric session types 1 and 3 to descriptions in a static hashtable keyed by boxed
 * short values. getDescription looks up a number and resolves its text through the context.
 * getValues returns the numbers in ascending order.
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
   /// Summary description for:gxdomaingamsessiontype
   /// </summary>
   public class gxdomaingamsessiontype
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaingamsessiontype ()
      {
         // The short cast matters: getDescription looks up with a boxed short, and a boxed short
         // never equals a boxed int.
         domain[(short)1] = "Web standard" ;
         domain[(short)3] = "OAuth" ;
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
         // Each key unboxes as short because the static constructor stores only short keys, and
         // the sorted result is 1, 3.
         foreach (short itemKey in tmpArray)
         {
             value.Add(itemKey);
         }
         return value;
      }

   }

}
