/*
 * Supplies the two statements gamauthenticationlogin runs and moves values between them and its
 * buffers. setParameters binds the values given to execute onto the ? markers in order. getResults
 * copies the current row's columns into slot 0 of each buffer array. Both statements run on the
 * data store named Default.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Data-store helper of gamauthenticationlogin: cursor 0 reads the repository's name space and
   /// key parts by its id, cursor 1 the user (not deleted) by name space, authentication type name
   /// and user name.
   /// </summary>
   public class gamauthenticationlogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Cursor numbers 0 and 1 used by the caller are the positions in this array.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0]) ,new ForEachCursor(def[1]) };
      }

      /// <summary>
      /// Static, so the definitions are built once on first use and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Cursor 1 returns only rows whose UserIsDlt is NULL or 0, so a deleted user reads as
            // not found and gets error 8.
            def= new CursorDef[] {
                new CursorDef("P00AL2", "SELECT [RepNameSpace], [RepVer], [RepUpg] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
               ,new CursorDef("P00AL3", "SELECT [UserId], [UserGUID], [UserIsAct], [UserIsBlk], [UserPwd], [UserChgPwdNexLog] FROM [User] WITH (NOLOCK) WHERE [UserNameSpace] = ? and [UserAutTypeName] = ? and [UserName] = ? and ([UserIsDlt] IS NULL or [UserIsDlt] = 0) ORDER BY [UserNameSpace], [UserAutTypeName], [UserName]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column numbers are 1-based and follow the SELECT list. Buffer indexes follow the
               // arrays passed in gamauthenticationlogin.initialize.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  return;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((bool[]) buf[3])[0] = rslt.getBool(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[5])[0] = rslt.getBool(6);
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
                  // The boxed repository id must be an int for this cast to succeed.
                  stmt.SetParameter(1, (int)parms[0]);
                  return;
               case 1 :
                  // Name space, authentication type name and user name, in the order of the WHERE
                  // clause.
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "Default";
      }

   }

}
