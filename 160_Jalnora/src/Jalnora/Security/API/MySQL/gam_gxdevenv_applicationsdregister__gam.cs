/*
 * Serves as a data store helper for the store named "GAM" that defines no cursors, so getCursors
 * returns an empty array and the result and parameter hooks do nothing.
 */
namespace Jalnora.Security.API.MySQL{
   using System;
   using System.Web.UI;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   public class gam_gxdevenv_applicationsdregister__gam :  GeneXus.Data.NTier.DataStoreHelperBase ,IDataStoreHelper
   {
      public override ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         // The definitions array is built only when still null, so later calls reuse the first
         // empty array.
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
      }

      public  void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Static, so every instance shares one definitions array.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
   }

}
