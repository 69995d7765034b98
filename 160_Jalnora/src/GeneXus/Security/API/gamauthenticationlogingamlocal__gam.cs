/*
 * Declares a GAM data store helper with no cursors. getCursors returns an empty array, getResults
 * reads nothing, and parameter binding goes to the base class.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gamauthenticationlogingamlocal__gam : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
          };
       }

      private void cursorDefinitions( )
      {
         // Still guarded by a null check, so the empty table is built only once.
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      override public String getDataStoreName( )
      {
         return "GAM";
      }

      void IDataStoreHelper.setParameters (int cursor, IFieldSetter stmt, Object[] parms)
      {
         base.setParameters (cursor, stmt, parms);
      }

   }

}
