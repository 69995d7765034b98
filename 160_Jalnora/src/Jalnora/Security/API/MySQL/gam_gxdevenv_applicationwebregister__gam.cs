/*
 * Declares a data store named "GAM" that has no cursors, so the data layer has no statements to
 * prepare, read or bind for it. getCursors returns an empty array after cursorDefinitions fills
 * the shared static list once, and getResults and setParameters do nothing.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL {
   public class gam_gxdevenv_applicationwebregister__gam : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public override ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {};
      }

      private void cursorDefinitions( )
      {
         // Only the first call builds the static array. Later calls and other instances reuse it.
         if ( def == null )
         {
            def = new CursorDef[]{};
         }
      }

      public override  void getResults( int cursor ,
                                        IFieldGetter rslt ,
                                        Object[] buf )
      {
      }

      public  override void setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
