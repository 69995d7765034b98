/*
 * Validates a repository connection. It builds a client cache connection from the given repository
 * and user, makes sure the repository cache exists, and finds the matching repository connection
 * row in the GAM store. It then encrypts the supplied password with that row's key and passes the
 * result to gamrepconn. On success the connection name is written back into the ref Connection;
 * otherwise the collected errors go to gamsaverepositoryerror. Each step runs only while
 * AV11Errors is empty, and each callee's out value replaces it. gamvalidconnection__default
 * supplies the single SQL cursor and maps its parameters and result columns.
 */
using System;
using System.Threading;
using System.Data;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using gxdomaingamerrormessages = GeneXus.Security.API.gxdomaingamerrormessages;
using gamreturnclientmachinename = GAM.API.gamreturnclientmachinename;
namespace Jalnora.Security.API
{
   public class gamvalidconnection : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context, and IsMain true lets cleanup close the
      /// connections. Both constructors fetch the GAM and Default data stores.
      /// </summary>
      public gamvalidconnection( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamvalidconnection( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( ref SdtConnection aP0_Connection ,
                           out SdtCacheRepository aP1_CacheRepository ,
                           out IGxCollection aP2_Errors )
      {
         // Connection is passed by ref because its Name is set when validation succeeds.
         this.AV13Connection = aP0_Connection;
         this.AV10CacheRepository = new SdtCacheRepository(context) ;
         this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP0_Connection=this.AV13Connection;
         aP1_CacheRepository=this.AV10CacheRepository;
         aP2_Errors=this.AV11Errors;
      }

      public IGxCollection executeUdp( ref SdtConnection aP0_Connection ,
                                       out SdtCacheRepository aP1_CacheRepository )
      {
         // aP2_Errors is the private field, since executeUdp has no errors parameter; the
         // collection is returned instead.
         execute(ref aP0_Connection, out aP1_CacheRepository, out aP2_Errors);
         return AV11Errors ;
      }

      public void executeSubmit( ref SdtConnection aP0_Connection ,
                                 out SdtCacheRepository aP1_CacheRepository ,
                                 out IGxCollection aP2_Errors )
      {
         gamvalidconnection objgamvalidconnection;
         // A separate instance with its own context does the work on the pool thread. The outputs
         // below come from this instance's fields, not from the queued one.
         objgamvalidconnection = new gamvalidconnection();
         objgamvalidconnection.AV13Connection = aP0_Connection;
         objgamvalidconnection.AV10CacheRepository = new SdtCacheRepository(context) ;
         objgamvalidconnection.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         objgamvalidconnection.context.SetSubmitInitialConfig(context);
         objgamvalidconnection.initialize();
         ThreadPool.QueueUserWorkItem(executePrivateCatch,objgamvalidconnection);
         aP0_Connection=this.AV13Connection;
         aP1_CacheRepository=this.AV10CacheRepository;
         aP2_Errors=this.AV11Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamvalidconnection)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
         }
      }

      protected void executePrivate( )
      {
         AV8CacheConnectionCli.gxTpr_Repository = AV13Connection.gxTpr_Repository;
         AV8CacheConnectionCli.gxTpr_Username = AV13Connection.gxTpr_Username;
         AV8CacheConnectionCli.gxTpr_Type = "LAN";
         // GXt_char1 is preloaded with the current server value but passed as out, so the name
         // returned by gamreturnclientmachinename replaces it.
         GXt_char1 = AV8CacheConnectionCli.gxTpr_Server;
         new gamreturnclientmachinename(context ).execute( out  GXt_char1) ;
         AV8CacheConnectionCli.gxTpr_Server = GXt_char1;
         // This call assigns the cache repository and a new error collection. Its errors decide
         // whether the lookup runs at all.
         new gamsaverepositorycache(context ).execute( AV8CacheConnectionCli.gxTpr_Repository, out  AV10CacheRepository, out  AV11Errors) ;
         if ( AV11Errors.Count == 0 )
         {
            // AV19GXLvl11 flags whether cursor 0 found a row for this repository GUID and
            // connection user.
            AV19GXLvl11 = 0;
            /* Using cursor P00902 */
            pr_default.execute(0, new Object[] {AV8CacheConnectionCli.gxTpr_Repository, AV8CacheConnectionCli.gxTpr_Username});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P00902_A1RepId[0];
               A307RepConUser = P00902_A307RepConUser[0];
               A285RepGUID = P00902_A285RepGUID[0];
               A264RepConKey = P00902_A264RepConKey[0];
               A261RepConName = P00902_A261RepConName[0];
               A285RepGUID = P00902_A285RepGUID[0];
               AV19GXLvl11 = 1;
               // The caller's plain password is encrypted with the row's RepConKey before it is
               // passed on. Only the single TOP 1 row is used.
               AV8CacheConnectionCli.gxTpr_Userpassword = Crypto.Encrypt64( AV13Connection.gxTpr_Userpassword, A264RepConKey);
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(0);
            // When no row matches, error 32 is added. Its description serves as a format string,
            // with the username filling %1.
            if ( AV19GXLvl11 == 0 )
            {
               AV16Error = new SdtErrorSDT(context);
               AV16Error.gxTpr_Code = 32;
               AV16Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV16Error.gxTpr_Code)), AV8CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
               AV11Errors.Add(AV16Error, 0);
            }
            // gamrepconn runs only when no error was added. It takes the client connection by ref,
            // and its errors replace AV11Errors.
            if ( AV11Errors.Count == 0 )
            {
               new gamrepconn(context ).execute( AV10CacheRepository, ref  AV8CacheConnectionCli, out  AV9CacheConnectionSrv, out  AV11Errors) ;
            }
         }
         // This check sees the errors of the last step that ran: the cache save, the missing row,
         // or gamrepconn. The Name copied back is read after gamrepconn, and
         // gamgx_ide_validconnectionanduser stores it as Connname.
         if ( AV11Errors.Count == 0 )
         {
            AV13Connection.gxTpr_Name = AV8CacheConnectionCli.gxTpr_Name;
         }
         else
         {
            new gamsaverepositoryerror(context ).execute( AV11Errors) ;
         }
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
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         GXt_char1 = "";
         scmdbuf = "";
         // Single-element arrays act as row buffers that pr_default fills; executePrivate copies
         // element 0 into the A fields.
         P00902_A1RepId = new int[1] ;
         P00902_A307RepConUser = new string[] {""} ;
         P00902_A285RepGUID = new string[] {""} ;
         P00902_A264RepConKey = new string[] {""} ;
         P00902_A261RepConName = new string[] {""} ;
         A307RepConUser = "";
         A285RepGUID = "";
         A264RepConKey = "";
         A261RepConName = "";
         AV16Error = new SdtErrorSDT(context);
         AV9CacheConnectionSrv = new SdtCacheConnectionSrv(context);
         // The buffer order here must match the buf indexes in getResults: RepId, RepConUser,
         // RepGUID, RepConKey, RepConName.
         pr_default = new DataStoreProvider(context, new gamvalidconnection__default(),
            new Object[][] {
                new Object[] {
               P00902_A1RepId, P00902_A307RepConUser, P00902_A285RepGUID, P00902_A264RepConKey, P00902_A261RepConName
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV19GXLvl11 ;
      private int A1RepId ;
      private string GXt_char1 ;
      private string scmdbuf ;
      private string A307RepConUser ;
      private string A285RepGUID ;
      private string A264RepConKey ;
      private string A261RepConName ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtConnection aP0_Connection ;
      private IDataStoreProvider pr_default ;
      private int[] P00902_A1RepId ;
      private string[] P00902_A307RepConUser ;
      private string[] P00902_A285RepGUID ;
      private string[] P00902_A264RepConKey ;
      private string[] P00902_A261RepConName ;
      private SdtCacheRepository aP1_CacheRepository ;
      private IGxCollection aP2_Errors ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV11Errors ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtCacheConnectionSrv AV9CacheConnectionSrv ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtConnection AV13Connection ;
      private SdtErrorSDT AV16Error ;
   }

   /// <summary>
   /// Gives pr_default this procedure's one cursor: its SQL, how its parameters are bound, and how
   /// result columns are copied into the row buffers.
   /// </summary>
   public class gamvalidconnection__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance after that.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00902;
            // Parameter order matches the array passed to pr_default.execute(0, ...): the
            // repository first as NChar 40, then the username as NChar 100.
            prmP00902 = new Object[] {
            new Object[] {"@AV8Cache_1Repository",SqlDbType.NChar,40,0} ,
            new Object[] {"@AV8Cache_2Username",SqlDbType.NChar,100,0}
            };
            // Joins each repository connection to its repository and filters on the repository
            // GUID and the connection user. TOP 1 with ORDER BY RepId, RepConName keeps the first
            // match. WITH (NOLOCK) reads both tables without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00902", "SELECT TOP 1 T1.[RepId], T1.[RepConUser], T2.[RepGUID], T1.[RepConKey], T1.[RepConName] FROM (gam.[RepositoryConnection] T1 WITH (NOLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T2.[RepGUID] = @AV8Cache_1Repository) AND (T1.[RepConUser] = @AV8Cache_2Username) ORDER BY T1.[RepId], T1.[RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00902,1, 0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Result columns 1 to 5 go into buf[0] to buf[4]. The string lengths 100, 40, 32
               // and 120 are the widths read for RepConUser, RepGUID, RepConKey and RepConName.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 100);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((string[]) buf[3])[0] = rslt.getString(4, 32);
                  ((string[]) buf[4])[0] = rslt.getString(5, 120);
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
                  // Parameters are bound by position: 1 is the repository GUID and 2 is the
                  // connection user.
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         // The cursor runs against the data store named GAM, the same name the constructors fetch
         // into dsGAM.
         return "GAM";
      }

   }

}
