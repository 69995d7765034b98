/*
 * Defines and binds the single SQL statement that inserts a new row into the Repository table.
 * getCursors builds the statement definition once into a static array shared by all instances and
 * returns it wrapped in an UpdateCursor at index 0. setParameters copies values from the caller's
 * parms array into the 31 positional parameters. Two extra boolean slots in that array select NULL
 * instead of a value for two of them. getResults is empty because the insert reads nothing back.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Web;
 using GeneXus;
 using GeneXus.Procedure;
 using GeneXus.Utils;
 using GeneXus.Configuration;
 using GeneXus.Application;
namespace GAM.API {
   public class repositorynew__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static CursorDef[] def;
      /// <summary>
      /// Returns a new one-element array on each call. Index 0 is the cursor number that
      /// setParameters switches on.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         Cursor[] cursors = new Cursor[1];
         cursors[0] = new UpdateCursor( def[0])
         ;
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         // Built only on first use. Later calls and other instances reuse the same static
         // definitions.
         if ( def == null )
         {
            Object[] prmP002Z2;
            // Each entry gives the parameter name, SQL type, size and scale, in the same order as
            // the VALUES placeholders. setParameters binds by position, so reordering here needs
            // matching changes there.
            prmP002Z2 = new Object[] {
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@RepVer",SqlDbType.NChar,254,0} ,
            new Object[] {"@RepUpg",SqlDbType.NChar,254,0} ,
            new Object[] {"@RepDefAutTypeName",SqlDbType.NChar,60,0} ,
            new Object[] {"@RepUserActType",SqlDbType.NChar,1,0} ,
            new Object[] {"@RepGenAud",SqlDbType.NChar,20,0} ,
            new Object[] {"@RepUserRemMeTimeOut",SqlDbType.SmallInt,4,0} ,
            new Object[] {"@RepGenSesSta",SqlDbType.NChar,20,0} ,
            new Object[] {"@RepUserChrMinLog",SqlDbType.SmallInt,2,0} ,
            new Object[] {"@RepGUID",SqlDbType.NChar,40,0} ,
            new Object[] {"@RepCanRegUser",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserRemMeType",SqlDbType.NChar,6,0} ,
            new Object[] {"@RepGiveAnoSes",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepAnoUserId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@RepNameSpace",SqlDbType.NChar,100,0} ,
            new Object[] {"@RepDsc",SqlDbType.NChar,60,0} ,
            new Object[] {"@RepUserReqPwd",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqEmail",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqFirstName",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqLastName",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqBir",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqGen",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqPhone",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqAddress",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqCity",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqState",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqCountry",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqPostCode",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqLng",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqTimeZone",SqlDbType.Bit,4,0} ,
            new Object[] {"@RepUserReqPhoto",SqlDbType.Bit,4,0}
            } ;
            // Inserts 41 columns. The first 31 take the parameters above, and the last 10 get
            // fixed values: zero for six integer columns, an empty string for the two user
            // columns, and one datetime literal parsed with style 112 (yyyymmdd) for the two date
            // columns.
            def= new CursorDef[] {
                new CursorDef("P002Z2", "INSERT INTO [Repository]([RepId], [RepVer], [RepUpg], [RepDefAutTypeName], [RepUserActType], [RepGenAud], [RepUserRemMeTimeOut], [RepGenSesSta], [RepUserChrMinLog], [RepGUID], [RepCanRegUser], [RepUserRemMeType], [RepGiveAnoSes], [RepAnoUserId], [RepNameSpace], [RepDsc], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepUserActTimeOut], [RepDefSecPolId], [RepDefRoleId], [RepCreDate], [RepCreUser], [RepUpdDate], [RepUpdUser], [RepUserRecPwdKeyTimeOut], [RepUserAttLogLockUser], [RepUserAttLogLockSession]) VALUES(@RepId, @RepVer, @RepUpg, @RepDefAutTypeName, @RepUserActType, @RepGenAud, @RepUserRemMeTimeOut, @RepGenSesSta, @RepUserChrMinLog, @RepGUID, @RepCanRegUser, @RepUserRemMeType, @RepGiveAnoSes, @RepAnoUserId, @RepNameSpace, @RepDsc, @RepUserReqPwd, @RepUserReqEmail, @RepUserReqFirstName, @RepUserReqLastName, @RepUserReqBir, @RepUserReqGen, @RepUserReqPhone, @RepUserReqAddress, @RepUserReqCity, @RepUserReqState, @RepUserReqCountry, @RepUserReqPostCode, @RepUserReqLng, @RepUserReqTimeZone, @RepUserReqPhoto, convert(int, 0), convert(int, 0), convert(int, 0), convert( DATETIME, '17530101', 112 ), '', convert( DATETIME, '17530101', 112 ), '', convert(int, 0), convert(int, 0), convert(int, 0))", GxErrorMask.GX_NOMASK,prmP002Z2)
             };
         }
      }

      /// <summary>
      /// Empty because the insert returns no result set.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // sIdx stays 0, so the positions are plain 1-based parameter numbers.
         int sIdx;
         sIdx = 0;
         switch ( cursor )
         {
               case 0 :
                  // Before the first null flag, parameter n reads parms[n-1]. For example,
                  // parameter 3 reads parms[2].
                  stmt.SetParameter(sIdx+1, (int)parms[0]);
                  stmt.SetParameter(sIdx+2, (string)parms[1]);
                  stmt.SetParameter(sIdx+3, (string)parms[2]);
                  // parms[3] is a null flag. When it is true, parameter 4 (RepDefAutTypeName) is
                  // sent as NULL; otherwise parms[4] supplies it. From parameter 5 to 13,
                  // parameter n reads parms[n].
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( sIdx + 4 , SqlDbType.NChar );
                  }
                  else
                  {
                     stmt.SetParameter(sIdx+4, (string)parms[4]);
                  }
                  stmt.SetParameter(sIdx+5, (string)parms[5]);
                  stmt.SetParameter(sIdx+6, (string)parms[6]);
                  // The (short) casts match the SmallInt declarations. Unboxing throws
                  // InvalidCastException if the boxed value is any other numeric type.
                  stmt.SetParameter(sIdx+7, (short)parms[7]);
                  stmt.SetParameter(sIdx+8, (string)parms[8]);
                  stmt.SetParameter(sIdx+9, (short)parms[9]);
                  stmt.SetParameter(sIdx+10, (string)parms[10]);
                  // Bit columns are bound from bool values.
                  stmt.SetParameter(sIdx+11, (bool)parms[11]);
                  stmt.SetParameter(sIdx+12, (string)parms[12]);
                  stmt.SetParameter(sIdx+13, (bool)parms[13]);
                  // parms[14] is the second null flag. When it is true, parameter 14
                  // (RepAnoUserId) is sent as NULL; otherwise parms[15] supplies it.
                  if ( (bool)parms[14] )
                  {
                     stmt.setNull( sIdx + 14 , SqlDbType.Decimal );
                  }
                  else
                  {
                     // Declared as Decimal with size 12 and scale 0 but bound from a long.
                     stmt.SetParameter(sIdx+14, (long)parms[15]);
                  }
                  // After the second flag, parameter n reads parms[n+1]. For example, parameter 15
                  // (RepNameSpace) reads parms[16] and parameter 31 reads parms[32], so the array
                  // must hold 33 entries.
                  stmt.SetParameter(sIdx+15, (string)parms[16]);
                  stmt.SetParameter(sIdx+16, (string)parms[17]);
                  stmt.SetParameter(sIdx+17, (bool)parms[18]);
                  stmt.SetParameter(sIdx+18, (bool)parms[19]);
                  stmt.SetParameter(sIdx+19, (bool)parms[20]);
                  stmt.SetParameter(sIdx+20, (bool)parms[21]);
                  stmt.SetParameter(sIdx+21, (bool)parms[22]);
                  stmt.SetParameter(sIdx+22, (bool)parms[23]);
                  stmt.SetParameter(sIdx+23, (bool)parms[24]);
                  stmt.SetParameter(sIdx+24, (bool)parms[25]);
                  stmt.SetParameter(sIdx+25, (bool)parms[26]);
                  stmt.SetParameter(sIdx+26, (bool)parms[27]);
                  stmt.SetParameter(sIdx+27, (bool)parms[28]);
                  stmt.SetParameter(sIdx+28, (bool)parms[29]);
                  stmt.SetParameter(sIdx+29, (bool)parms[30]);
                  stmt.SetParameter(sIdx+30, (bool)parms[31]);
                  stmt.SetParameter(sIdx+31, (bool)parms[32]);
                  break;
         }
      }

      public repositorynew__default() : base()
      {}

   }

  }
