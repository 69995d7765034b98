/*
 * Supplies the single SQL cursor used by getappidandtypebyname: a TOP 1 read of AppType by
 * repository id and type id with NOLOCK. cursorDefinitions builds the static definition on first
 * use, and getCursors wraps it in a ForEachCursor. setParameters binds the two inputs in the order
 * of the @ placeholders, and getResults copies the three columns into the caller's one-element
 * buffers.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data;

namespace GAM.API
{
   public class getappidandtypebyname__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // def is static, so the definition is built once and reused by every instance.
         if ( def == null )
         {
            Object[] prmP003J2;
            prmP003J2 = new Object[] {
            new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV12AppTypeId",SqlDbType.Decimal,12,0}
            };
            def= new CursorDef[] {
                new CursorDef("P003J2", "SELECT TOP 1 [AppTypeId], [RepId], [AppTypeName] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [AppTypeId] = @AV12AppTypeId ORDER BY [RepId], [AppTypeId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003J2,1, 0,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns follow the SELECT order: AppTypeId as long, RepId as int, AppTypeName
               // read with a length limit of 254.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  return;
      }
   }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (int)parms[0]);
                  // The type id is bound as a long, matching its Decimal(12,0) declaration in
                  // prmP003J2.
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
      }
   }

   }

}
