/*
 * Supplies the single parameterised UPDATE that writes a session's external-token fields, reload
 * flag and last-access time in the GAM data store, matched by repository id and session token. The
 * cursor definition is built once into a static array on the first getCursors call and is shared
 * by every later instance. Each getCursors call wraps that definition in a new UpdateCursor.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API {
   public class gamupdateexternaltoken__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors() {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ICursor[]{
          new GeneXus.Data.NTier.ADO.UpdateCursor(def[0])
         };
      }

      private void cursorDefinitions()
      {
        if ( def == null )
        {
          Object[] prmP00MU2;
          // Entries are positional and must stay in the same order as the placeholders in the
          // UPDATE. The four external-token fields accept null and the rest do not.
          prmP00MU2 = new Object[] {
          new ParDef("SesExtTokenRefresh",GXType.VarChar,2000,900){Nullable=true} ,
          new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("SesExtToken3",GXType.VarBinary,8192,2048){Nullable=true} ,
          new ParDef("SesExtToken2",GXType.VarChar,1024,250){Nullable=true} ,
          new ParDef("SesReload",GXType.Int16,4,0) ,
          new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
          new ParDef("AV16Sessions_1_repositoryid",GXType.Int32,9,0) ,
          new ParDef("AV17Sessions_2_token",GXType.NChar,120,0)
          };
          def= new GeneXus.Data.NTier.ADO.CursorDef[] {
              new GeneXus.Data.NTier.ADO.CursorDef("P00MU2", "UPDATE gam.Session SET SesExtTokenRefresh=:SesExtTokenRefresh, SesExtTokenExpires=:SesExtTokenExpires, SesExtToken3=:SesExtToken3, SesExtToken2=:SesExtToken2, SesReload=:SesReload, SesLastAcc=:SesLastAcc  WHERE RepId = :AV16Sessions_1_repositoryid and SesToken = ( :AV17Sessions_2_token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MU2)
          };
       }
     }


      /// <summary>
      /// Left empty because an UPDATE cursor yields no rows to read.
      /// </summary>
      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// Selects which configured data store the cursor runs against.
      /// </summary>
      public override String getDataStoreName()
      {
         return "GAM";
      }

      public gamupdateexternaltoken__default(){
      }

      void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int cursor,
                                                             GeneXus.Data.NTier.IFieldSetter stmt,
                                                             object[] parms)
      {
         base.setParameters(cursor, stmt, parms);
      }
   }
}
