/*
 * Defines the SQL, the parameter mapping and the result mapping for the GAM data store's
 * [Application] table. getCursors pairs each cursor position with a definition, and that position
 * is the cursor number that setParameters and getResults switch on. Each call fills parms in the
 * layout its case expects. For the two reads, getResults unpacks the single row into buf slot by
 * slot, with a value slot followed by a null flag for each column that can be null.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Data-store helper of gamapplicationsdcreate (GAM store): cursor 0 reads the repository's
   /// application of a client id, cursor 3 the application of a GUID (both locked for the update);
   /// cursors 1 and 4 update an application's name, description, anonymous-user flag and update
   /// stamp; cursor 6 inserts a smart device application. Positions 2 and 5 are not run.
   /// </summary>
   public class gamapplicationsdcreate__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Positions and definitions differ: position 3 runs def[2] and position 6 runs def[3], while
      /// positions 1, 2, 4 and 5 all run the same update, def[1].
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[3])
       };
      }

      /// <summary>
      /// Static, so the definitions are built once, on the first call, and shared by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007D2;
            // Each parameter entry holds a name, a SqlDbType, a length and a scale, and the order
            // here matches the numbers setParameters binds.
            prmP007D2 = new Object[] {
            new Object[] {"@AV16CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV25Application__Clientid",SqlDbType.NChar,40,0}
            };
            Object[] prmP007D3;
            // The update's last two parameters, RepId and AppId, form the WHERE clause, so
            // setParameters must bind them at numbers 6 and 7. AppId is declared Decimal with
            // length 12 but is bound from a long.
            prmP007D3 = new Object[] {
            new Object[] {"@AppName",SqlDbType.NChar,254,0} ,
            new Object[] {"@AppDsc",SqlDbType.NChar,254,0} ,
            new Object[] {"@AppCliAutoRegAnomymousUser",SqlDbType.Bit,4,0} ,
            new Object[] {"@AppUpdUser",SqlDbType.NVarChar,250,0} ,
            new Object[] {"@AppUpdDate",SqlDbType.DateTime,8,5} ,
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@AppId",SqlDbType.Decimal,12,0}
            };
            Object[] prmP007D5;
            prmP007D5 = new Object[] {
            new Object[] {"@AV16CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV25Application__Guid",SqlDbType.NChar,40,0}
            };
            Object[] prmP007D8;
            // The insert takes all 22 columns in the order of its column list; entry n here is the
            // nth placeholder bound by case 6.
            prmP007D8 = new Object[] {
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AppName",SqlDbType.NChar,254,0} ,
            new Object[] {"@AppGUID",SqlDbType.NChar,40,0} ,
            new Object[] {"@AppVer",SqlDbType.NChar,254,0} ,
            new Object[] {"@AppDsc",SqlDbType.NChar,254,0} ,
            new Object[] {"@AppOrder",SqlDbType.Int,9,0} ,
            new Object[] {"@AppRetMnuOptWithoutPrm",SqlDbType.Bit,4,0} ,
            new Object[] {"@AppCreDate",SqlDbType.DateTime,8,5} ,
            new Object[] {"@AppCreUser",SqlDbType.NVarChar,250,0} ,
            new Object[] {"@AppUpdDate",SqlDbType.DateTime,8,5} ,
            new Object[] {"@AppUpdUser",SqlDbType.NVarChar,250,0} ,
            new Object[] {"@AppIsBaseApplication",SqlDbType.Bit,4,0} ,
            new Object[] {"@AppCliId",SqlDbType.NChar,40,0} ,
            new Object[] {"@AppCliSecret",SqlDbType.NChar,40,0} ,
            new Object[] {"@AppCliUserGUID",SqlDbType.NChar,40,0} ,
            new Object[] {"@AppCliRevoked",SqlDbType.DateTime,8,5} ,
            new Object[] {"@AppType",SqlDbType.SmallInt,4,0} ,
            new Object[] {"@AppCliEncKey",SqlDbType.NChar,32,0} ,
            new Object[] {"@AppAccessReqPrm",SqlDbType.Bit,4,0} ,
            new Object[] {"@AppCliAccessUniqueByUser",SqlDbType.Bit,4,0} ,
            new Object[] {"@AppCliAutoRegAnomymousUser",SqlDbType.Bit,4,0}
            };
            // Both reads take TOP 1 ordered by RepId and AppId under UPDLOCK. So when two
            // applications of one repository share a client id, say AppIds 3 and 7, the row with
            // AppId 3 is the one returned and locked.
            def= new CursorDef[] {
                new CursorDef("P007D2", "SELECT TOP 1 [AppCliId], [RepId], [AppName], [AppDsc], [AppCliAutoRegAnomymousUser], [AppUpdUser], [AppUpdDate], [AppCliSecret], [AppId] FROM gam.[Application] WITH (UPDLOCK) WHERE ([RepId] = @AV16CacheRepository__Id) AND ([AppCliId] = @AV25Application__Clientid) ORDER BY [RepId], [AppId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D2,1, 0,true,true )
               ,new CursorDef("P007D3", "UPDATE gam.[Application] SET [AppName]=@AppName, [AppDsc]=@AppDsc, [AppCliAutoRegAnomymousUser]=@AppCliAutoRegAnomymousUser, [AppUpdUser]=@AppUpdUser, [AppUpdDate]=@AppUpdDate  WHERE [RepId] = @RepId AND [AppId] = @AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007D3)
               ,new CursorDef("P007D5", "SELECT TOP 1 [AppGUID], [RepId], [AppName], [AppDsc], [AppCliAutoRegAnomymousUser], [AppUpdUser], [AppUpdDate], [AppCliSecret], [AppCliId], [AppId] FROM gam.[Application] WITH (UPDLOCK) WHERE ([RepId] = @AV16CacheRepository__Id) AND ([AppGUID] = @AV25Application__Guid) ORDER BY [RepId], [AppId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D5,1, 0,true,true )
               ,new CursorDef("P007D8", "INSERT INTO gam.[Application]([RepId], [AppId], [AppName], [AppGUID], [AppVer], [AppDsc], [AppOrder], [AppRetMnuOptWithoutPrm], [AppCreDate], [AppCreUser], [AppUpdDate], [AppUpdUser], [AppIsBaseApplication], [AppCliId], [AppCliSecret], [AppCliUserGUID], [AppCliRevoked], [AppType], [AppCliEncKey], [AppAccessReqPrm], [AppCliAccessUniqueByUser], [AppCliAutoRegAnomymousUser]) VALUES(@RepId, @AppId, @AppName, @AppGUID, @AppVer, @AppDsc, @AppOrder, @AppRetMnuOptWithoutPrm, @AppCreDate, @AppCreUser, @AppUpdDate, @AppUpdUser, @AppIsBaseApplication, @AppCliId, @AppCliSecret, @AppCliUserGUID, @AppCliRevoked, @AppType, @AppCliEncKey, @AppAccessReqPrm, @AppCliAccessUniqueByUser, @AppCliAutoRegAnomymousUser)", GxErrorMask.GX_NOMASK,prmP007D8)
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Nine columns fill 15 slots. AppCliId, AppName, AppDsc, AppUpdUser, AppUpdDate and
               // AppCliSecret each take a value slot and a null-flag slot, while RepId, the
               // anonymous-user flag and AppId take one slot each, so AppId lands in buf[14].
               // Fixed-length columns are read with their declared length of 40 or 254, while the
               // NVarChar AppUpdUser goes through getVarchar.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((int[]) buf[2])[0] = rslt.getInt(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 254);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 254);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((bool[]) buf[7])[0] = rslt.getBool(5);
                  ((string[]) buf[8])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[11])[0] = rslt.wasNull(7);
                  ((string[]) buf[12])[0] = rslt.getString(8, 40);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((long[]) buf[14])[0] = rslt.getLong(9);
                  // The caller's buf must already hold arrays of these element types at every
                  // index, or the casts throw.
                  return;
               // Ten columns fill 16 slots. AppGUID has no null flag, so the slots shift relative
               // to cursor 0; AppCliId moves to column 9 with a flag, and AppId lands in buf[15].
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 254);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((bool[]) buf[6])[0] = rslt.getBool(5);
                  ((string[]) buf[7])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((string[]) buf[11])[0] = rslt.getString(8, 40);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((string[]) buf[13])[0] = rslt.getString(9, 40);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((long[]) buf[15])[0] = rslt.getLong(10);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // Both reads take the same two values: parms[0] is the repository id as int, and
               // parms[1] is the client id for cursor 0 or the GUID for cursor 3.
               case 0 :
               case 3 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
               // The update expects 11 entries. Flag-and-value pairs sit at 0/1 for AppName, 2/3
               // for AppDsc, 5/6 for AppUpdUser and 7/8 for AppUpdDate, with the anonymous-user
               // flag at 4, RepId at 9 and AppId at 10.
               case 1 :
               case 4 :
                  SetNullable(stmt, 1, parms, 0);
                  SetNullable(stmt, 2, parms, 2);
                  stmt.SetParameter(3, (bool)parms[4]);
                  SetNullable(stmt, 4, parms, 5);
                  SetNullable(stmt, 5, parms, 7);
                  stmt.SetParameter(6, (int)parms[9]);
                  stmt.SetParameter(7, (long)parms[10]);
                  return;
               // The insert expects 32 entries, and the index jumps by two after each nullable
               // column, which takes a flag and a value slot. For example, AppName uses slots 2
               // and 3, which is why AppGUID comes from parms[4].
               case 6 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  SetNullable(stmt, 3, parms, 2);
                  stmt.SetParameter(4, (string)parms[4]);
                  stmt.SetParameter(5, (string)parms[5]);
                  SetNullable(stmt, 6, parms, 6);
                  stmt.SetParameter(7, (int)parms[8]);
                  stmt.SetParameter(8, (bool)parms[9]);
                  SetNullable(stmt, 9, parms, 10);
                  SetNullable(stmt, 10, parms, 12);
                  SetNullable(stmt, 11, parms, 14);
                  SetNullable(stmt, 12, parms, 16);
                  stmt.SetParameter(13, (bool)parms[18]);
                  SetNullable(stmt, 14, parms, 19);
                  SetNullable(stmt, 15, parms, 21);
                  SetNullable(stmt, 16, parms, 23);
                  // Slots 25 and 26 carry AppCliRevoked; when its flag is false, the DateTime
                  // value goes through SetParameterDatetime.
                  SetNullable(stmt, 17, parms, 25);
                  // AppType is unboxed as short, so parms[27] must hold a boxed short, not an int.
                  stmt.SetParameter(18, (short)parms[27]);
                  stmt.SetParameter(19, (string)parms[28]);
                  stmt.SetParameter(20, (bool)parms[29]);
                  stmt.SetParameter(21, (bool)parms[30]);
                  stmt.SetParameter(22, (bool)parms[31]);
                  return;
         }
      }

      /// <summary>A value that its null flag (the parameter before it) may mark as null.</summary>
      static void SetNullable( IFieldSetter stmt ,
                               int index ,
                               Object[] parms ,
                               int flag )
      {
         // The value is read before the flag is tested, so parms must reach index flag + 1 even
         // when the flag marks a null.
         object value = parms[flag + 1];
         if ( (bool)parms[flag] )
         {
            // A null is always sent as SqlDbType.VarChar, whatever the column's declared type.
            stmt.setNull( index , SqlDbType.VarChar );
         }
         else if ( value is DateTime )
         {
            stmt.SetParameterDatetime(index, (DateTime)value);
         }
         else
         {
            // Any value that is not a DateTime is cast to string, so an int or a value of another
            // type here throws InvalidCastException.
            stmt.SetParameter(index, (string)value);
         }
      }

      /// <summary>
      /// Names the data store these cursors run against; the statements themselves address the gam
      /// schema.
      /// </summary>
      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
