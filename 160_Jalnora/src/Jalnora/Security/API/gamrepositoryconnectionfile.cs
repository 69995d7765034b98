/*
 * Builds, for one named connection of a repository, the XML that describes how to reach it, and
 * returns that XML with a success flag and an error list. execute copies the inputs. initialize
 * then builds the cursor provider and empty collections. executePrivate reads at most one row,
 * re-encrypts its password and serializes a one-item collection. When no row matches, the XML
 * stays empty, isOK stays false and one error is added. The __default helper supplies the SQL,
 * binds the GUID and then the name, and fills the five one-slot arrays that executePrivate reads.
 */
using System;
using System.Threading;
using System.Data;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
   /// <summary>
   /// The text of a repository connection file (connection.gam) for one connection of a repository:
   /// its name, the repository GUID, the connection user, the password re-encrypted from the
   /// repository key to the connection's own key, that key and the type LAN. A repository without
   /// the named connection gives error 30 (connection not found).
   /// </summary>
   public class gamrepositoryconnectionfile : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it creates its own context and loads the data stores, so IsMain is true
      /// and cleanup closes the connections.
      /// </summary>
      public gamrepositoryconnectionfile( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry: it shares the caller's context, so cleanup leaves that context's connections
      /// open.
      /// </summary>
      public gamrepositoryconnectionfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_RepositoryGUID ,
                           string aP1_ConnectionName ,
                           out string aP2_TextXML ,
                           out bool aP3_isOK ,
                           out IGxCollection aP4_Errors )
      {
         this.AV8RepositoryGUID = aP0_RepositoryGUID;
         this.AV9ConnectionName = aP1_ConnectionName;
         // The outputs start empty and false, and only the found-row branch overwrites them, so a
         // missing connection returns "" and false with the error list filled.
         this.AV10TextXML = "" ;
         this.AV11isOK = false ;
         this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         // initialize must run before executePrivate because it creates pr_default and a fresh,
         // empty connection collection, so each call emits only its own connection.
         initialize();
         executePrivate();
         aP2_TextXML=this.AV10TextXML;
         aP3_isOK=this.AV11isOK;
         aP4_Errors=this.AV12Errors;
      }

      protected void executePrivate( )
      {
         // Row-found flag: it is set to 1 inside the loop and tested after it to choose between
         // the error branch and the success branch.
         AV16GXLvl1 = 0;
         /* Using cursor P00CF2 */
         pr_default.execute(0, new Object[] {AV8RepositoryGUID, AV9ConnectionName});
         // The query is TOP 1 and the body breaks after one pass, so at most one row is used. If
         // the first status is already 101, the body never runs and the flag stays 0.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A307RepConUser = P00CF2_A307RepConUser[0];
            A264RepConKey = P00CF2_A264RepConKey[0];
            A290RepConPwd = P00CF2_A290RepConPwd[0];
            A200RepVer = P00CF2_A200RepVer[0];
            A201RepUpg = P00CF2_A201RepUpg[0];
            AV16GXLvl1 = 1;
            // The repository key is derived from the row's version and upgrade values and is
            // needed to decrypt the stored password.
            new GAM.API.gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV15RepKey) ;
            AV14Connection = new SdtConnection(context);
            // Values are trimmed because the NChar inputs and the fixed-width user column can
            // carry trailing blanks.
            AV14Connection.gxTpr_Name = StringUtil.Trim( AV9ConnectionName);
            AV14Connection.gxTpr_Repository = StringUtil.Trim( AV8RepositoryGUID);
            AV14Connection.gxTpr_Username = StringUtil.Trim( A307RepConUser);
            // Decrypts the stored password with the repository key and encrypts it again with the
            // trimmed connection key. That is the same value written to Key on the next line, so
            // the output password is readable with the Key beside it.
            AV14Connection.gxTpr_Userpassword = Crypto.Encrypt64( Crypto.Decrypt64( A290RepConPwd, AV15RepKey), StringUtil.Trim( A264RepConKey));
            AV14Connection.gxTpr_Key = StringUtil.Trim( A264RepConKey);
            AV14Connection.gxTpr_Type = "LAN";
            AV13Connections.Add(AV14Connection, 0);
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // Closes cursor 0 whether or not a row was read.
         pr_default.close(0);
         if ( AV16GXLvl1 == 0 )
         {
            AV17Error = new SdtErrorSDT(context);
            AV17Error.gxTpr_Code = 30;
            // The message text is looked up from the code, so changing the code also changes the
            // message.
            AV17Error.gxTpr_Message = GeneXus.Security.API.gxdomaingamerrormessages.getDescription(context,(long)(AV17Error.gxTpr_Code));
            AV12Errors.Add(AV17Error, 0);
         }
         else
         {
            // Serializes with no XML header and no state, under the root name
            // ConnectionCollection, holding the single connection added above.
            AV10TextXML = AV13Connections.ToXml(false, false, "ConnectionCollection", "");
            AV11isOK = true;
         }
         // cleanup runs before execute copies the outputs back, but the outputs are held in
         // fields, so closing connections does not affect them.
         cleanup();
      }

      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         A307RepConUser = "";
         A264RepConKey = "";
         A290RepConPwd = "";
         A200RepVer = "";
         A201RepUpg = "";
         AV15RepKey = "";
         P00CF2_A307RepConUser = new string[] {""} ;
         P00CF2_A264RepConKey = new string[] {""} ;
         P00CF2_A290RepConPwd = new string[] {""} ;
         P00CF2_A200RepVer = new string[] {""} ;
         P00CF2_A201RepUpg = new string[] {""} ;
         AV13Connections = new GxObjectCollection( context, "Connection", "jalnora.security", "SdtConnection", "Jalnora.Security.API");
         AV14Connection = new SdtConnection(context);
         AV17Error = new SdtErrorSDT(context);
         // The arrays are handed over in the order getResults fills buf[0] to buf[4], which must
         // match the SELECT column order.
         pr_default = new DataStoreProvider(context, new gamrepositoryconnectionfile__default(),
            new Object[][] {
                new Object[] {
               P00CF2_A307RepConUser, P00CF2_A264RepConKey, P00CF2_A290RepConPwd, P00CF2_A200RepVer, P00CF2_A201RepUpg
               }
            }
         );
         // Clears any error code left on the context before the cursor runs.
         context.Gx_err = 0;
      }

      private short AV16GXLvl1 ;
      private string AV8RepositoryGUID ;
      private string AV9ConnectionName ;
      private string AV10TextXML ;
      private bool AV11isOK ;
      private string A307RepConUser ;
      private string A264RepConKey ;
      private string A290RepConPwd ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string AV15RepKey ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00CF2_A307RepConUser ;
      private string[] P00CF2_A264RepConKey ;
      private string[] P00CF2_A290RepConPwd ;
      private string[] P00CF2_A200RepVer ;
      private string[] P00CF2_A201RepUpg ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV12Errors ;
      [ObjectCollection(ItemType=typeof(SdtConnection))]
      private IGxCollection AV13Connections ;
      private SdtConnection AV14Connection ;
      private SdtErrorSDT AV17Error ;
   }

   /// <summary>
   /// Cursor definitions for gamrepositoryconnectionfile, run against the GAM data store: the named
   /// connection of a repository, with the repository's key parts.
   /// </summary>
   public class gamrepositoryconnectionfile__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // def is static and is built only on the first call, so all instances share one cursor
         // definition.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00CF2;
            prmP00CF2 = new Object[] {
            new Object[] {"@AV8RepositoryGUID",SqlDbType.NChar,40,0} ,
            new Object[] {"@AV9ConnectionName",SqlDbType.NChar,120,0}
            };
            // With TOP 1, the ORDER BY decides which row is taken if several rows share the GUID
            // and connection name.
            def= new CursorDef[] {
                new CursorDef("P00CF2", "SELECT TOP 1 T1.[RepConUser], T1.[RepConKey], T1.[RepConPwd], T2.[RepVer], T2.[RepUpg] FROM (gam.[RepositoryConnection] T1 WITH (NOLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T2.[RepGUID] = @AV8RepositoryGUID) AND (T1.[RepConName] = @AV9ConnectionName) ORDER BY T1.[RepId], T1.[RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CF2,1, 0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is read as a fixed string of up to 100 characters and the others as
               // varchar. Each value goes into slot 0 of its array.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 100);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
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
                  // Parameter 1 is the repository GUID and parameter 2 the connection name, in the
                  // order executePrivate passes them.
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         // Routes these cursors to the GAM data store rather than Default.
         return "GAM";
      }

   }

}
