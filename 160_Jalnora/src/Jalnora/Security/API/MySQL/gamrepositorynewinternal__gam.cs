/*
 * A data store helper for the same data store name that defines no statements. `getCursors`
 * returns an empty array, and the parameter and result methods do nothing.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL {
   public class gamrepositorynewinternal__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // No cursors exist, so no cursor number is valid for `getResults` or `setParameters`.
         return new Cursor[] {};
      }

      private void cursorDefinitions( )
      {
         // Same lazy pattern as the other helpers: the empty table is created once and shared
         // through the static field.
         if ( def == null )
         {
            def = new CursorDef[] {};
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM" ;
      }

   }

}
