/*
 * Provides a data store helper that defines no cursors: getCursors returns an empty list, reading
 * results and binding parameters do nothing, and the store is named GAM.
 */
namespace Jalnora.Security.API.MySQL {
   using System;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   public class gammigra304to305__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so all instances share it; cursorDefinitions sets it once, to an empty array, when
      /// first needed.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {};
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {};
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

        public string getDataStoreName()
        {
            // Names the data store that this helper reports.
            return "GAM" ;
        }

    }

}
