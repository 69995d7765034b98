/*
 * Checks a client's connection request in three steps and stops at the first failure. First the
 * connection type is checked. Next, one connection row is read for the client's user in the cached
 * repository. Last, the passwords are compared, which needs two keys: the repository key from
 * gamreturnrepositorykey and the key stored with the connection. The client structure is passed by
 * reference and is changed only on success; the server structure goes back as a new empty object.
 * Each failure adds exactly one error whose message names the client's user.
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
   /// Opens a client's connection to the cached repository: the client must come over the LAN
   /// (else error 31), the repository must hold a connection for the client's user (else error 32)
   /// and the password the client sends (encrypted with that connection's key) must match the one
   /// stored (encrypted with the repository key; else error 33). On success the client gets the
   /// connection's name.
   /// </summary>
   public class gamrepconn : GXProcedure
   {
      /// <summary>
      /// Own context; IsMain lets cleanup close the connections this instance opened.
      /// </summary>
      public gamrepconn( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false leaves its connections open.
      /// </summary>
      public gamrepconn( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP1_CacheConnectionCli is passed by reference. The same object comes back, with Name set
      /// only when the password matches.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out SdtCacheConnectionSrv aP2_CacheConnectionSrv ,
                           out IGxCollection aP3_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9CacheConnectionCli = aP1_CacheConnectionCli;
         this.AV10CacheConnectionSrv = new SdtCacheConnectionSrv(context) ;
         this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP1_CacheConnectionCli=this.AV9CacheConnectionCli;
         aP2_CacheConnectionSrv=this.AV10CacheConnectionSrv;
         aP3_Errors=this.AV11Errors;
      }

      protected void executePrivate( )
      {
         // The type is trimmed before comparing, so "LAN " passes. Anything else stops with error
         // 31 before any database access.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV9CacheConnectionCli.gxTpr_Type), "LAN") != 0 )
         {
            AddError( 31);
            cleanup();
            return  ;
         }
         // AV13GXLvl1 serves as a found flag: 0 before the loop, 1 once a connection row is read.
         AV13GXLvl1 = 0;
         /* Using cursor P00RC2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9CacheConnectionCli.gxTpr_Username});
         // TOP 1 and the break read at most one connection. If the user has several, the ORDER BY
         // picks the one with the lowest RepConName.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A261RepConName = P00RC2_A261RepConName[0];
            A264RepConKey = P00RC2_A264RepConKey[0];
            A290RepConPwd = P00RC2_A290RepConPwd[0];
            A200RepVer = P00RC2_A200RepVer[0];
            A201RepUpg = P00RC2_A201RepUpg[0];
            AV13GXLvl1 = 1;
            // The key depends on the joined repository row's RepVer and RepUpg, so it can only be
            // computed after the row is read.
            new GAM.API.gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV14RepKey) ;
            // Both sides are decrypted before comparing: the stored password with the repository
            // key, and the client's password with the connection key RepConKey. The decrypted
            // texts are compared, not the encrypted strings.
            if ( StringUtil.StrCmp(Crypto.Decrypt64( A290RepConPwd, AV14RepKey), Crypto.Decrypt64( AV9CacheConnectionCli.gxTpr_Userpassword, A264RepConKey)) == 0 )
            {
               // RepConName is read as a fixed 120-character string, so RTrim removes the padding.
               AV9CacheConnectionCli.gxTpr_Name = StringUtil.RTrim( A261RepConName);
            }
            else
            {
               AddError( 33);
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // A user with no connection in this repository gets error 32. Errors 32 and 33 never
         // occur together, because 33 needs a row.
         if ( AV13GXLvl1 == 0 )
         {
            AddError( 32);
         }
         cleanup();
      }

      /// <summary>
      /// The client's user name fills the description's first placeholder and the other eight get
      /// empty strings, so the text names the user the request was for.
      /// </summary>
      protected void AddError( long code )
      {
         AV12Error = new SdtErrorSDT(context);
         AV12Error.gxTpr_Code = code;
         AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Security.API.gxdomaingamerrormessages.getDescription(context,code), AV9CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
         AV11Errors.Add(AV12Error, 0);
      }

      /// <summary>
      /// Cursors are closed first; connections are closed only when this instance created its own
      /// context.
      /// </summary>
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

      /// <summary>
      /// The buffer order must match the buf indexes in gamrepconn__default.getResults: name, key,
      /// password, RepVer, RepUpg.
      /// </summary>
      public override void initialize( )
      {
         A261RepConName = "";
         A264RepConKey = "";
         A290RepConPwd = "";
         A200RepVer = "";
         A201RepUpg = "";
         AV14RepKey = "";
         P00RC2_A261RepConName = new string[] {""} ;
         P00RC2_A264RepConKey = new string[] {""} ;
         P00RC2_A290RepConPwd = new string[] {""} ;
         P00RC2_A200RepVer = new string[] {""} ;
         P00RC2_A201RepUpg = new string[] {""} ;
         AV12Error = new SdtErrorSDT(context);
         pr_default = new DataStoreProvider(context, new gamrepconn__default(),
            new Object[][] {
                new Object[] {
               P00RC2_A261RepConName, P00RC2_A264RepConKey, P00RC2_A290RepConPwd, P00RC2_A200RepVer, P00RC2_A201RepUpg
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV13GXLvl1 ;
      private string A261RepConName ;
      private string A264RepConKey ;
      private string A290RepConPwd ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string AV14RepKey ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00RC2_A261RepConName ;
      private string[] P00RC2_A264RepConKey ;
      private string[] P00RC2_A290RepConPwd ;
      private string[] P00RC2_A200RepVer ;
      private string[] P00RC2_A201RepUpg ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV11Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtCacheConnectionCli AV9CacheConnectionCli ;
      private SdtCacheConnectionSrv AV10CacheConnectionSrv ;
      private SdtErrorSDT AV12Error ;
   }

   /// <summary>
   /// Cursor definitions for gamrepconn, run against the GAM data store: the repository's
   /// connection of a user, with the repository's key parts.
   /// </summary>
   public class gamrepconn__default : DataStoreHelperBase, IDataStoreHelper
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
         if ( def == null )
         {
            Object[] prmP00RC2;
            // The repository id is bound as Int and the user name as NChar of 100. Their order
            // matches the Object[] passed to execute in executePrivate.
            prmP00RC2 = new Object[] {
            new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV9CacheConnectionCli__Username",SqlDbType.NChar,100,0}
            };
            // The join brings the connection's repository RepVer and RepUpg into the same row. TOP
            // 1 with ORDER BY RepId, RepConName picks a single row.
            def= new CursorDef[] {
                new CursorDef("P00RC2", "SELECT TOP 1 T1.[RepConName], T1.[RepConKey], T1.[RepConPwd], T2.[RepVer], T2.[RepUpg] FROM (gam.[RepositoryConnection] T1 WITH (NOLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T1.[RepId] = @AV8CacheRepository__Id) AND (T1.[RepConUser] = @AV9CacheConnectionCli__Username) ORDER BY T1.[RepId], T1.[RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00RC2,1, 0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Only the name is read at a fixed width of 120. The key, password and repository
               // values are read as varchar, so only the name needs trimming.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 120);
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
                  // The id is unboxed as int and the user name as string, in the order of the
                  // parameter definitions.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         // Runs on the GAM data store, whose tables the SQL names in the gam schema.
         return "GAM";
      }

   }

}
