/*
 * Runs a data migration of the GAM data from 3.0.6 to 4.0.0 on the Default data store. It first
 * gathers the repository ids from cursor 0 and passes each one to datosmenuyappgam. It then reads
 * the server settings of the first environment row from cursor 1. For each row of cursor 2 it
 * inserts a default environment with id 1, plus an AppEnv numbering row, when cursor 3 finds no
 * environment for that repository and application, and then sets that row's current environment id
 * to 1. After a commit it sets the first cursor 7 row to 4.0.0, or inserts a GAMVersion row when
 * cursor 7 returns none, and then commits and cleans up.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using gamgenerateguid = GAM.API.gamgenerateguid;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// GXProcedure that keeps its state in fields: the A-prefixed fields hold the current row's
   /// columns, the n-prefixed ones their null flags, the W-prefixed ones saved copies, and the
   /// P00FQ arrays the one-row buffers that each cursor fills.
   /// </summary>
   public class gammigra306to400 : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores; setting IsMain to true
      /// makes cleanup close the connections when the run ends.
      /// </summary>
      public gammigra306to400( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = (IGxDataStore)context.GetDataStore("GAM");
         dsDefault = (IGxDataStore)context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Used when called from another program: works on a clone of the caller's context and leaves
      /// IsMain false, so cleanup skips CloseConnections.
      /// </summary>
      public gammigra306to400( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // The parameter is replaced by its clone before being stored, so the field and both
         // GetDataStore calls use the clone.
         context = context.UtlClone( ) ;
         this.context = context;
         IsMain = false;
         dsGAM = (IGxDataStore)context.GetDataStore("GAM");
         dsDefault = (IGxDataStore)context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry: stores the argument, then creates the buffers and providers in
      /// initialize, runs the migration and writes the field back through the ref parameter.
      /// initialize must run before executePrivate, because the cursors and buffers it creates are
      /// used there.
      /// </summary>
      public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
      {
         this.AV14RepositoryCreate = aP0_RepositoryCreate;
         initialize();
         executePrivate();
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
      }

      /// <summary>
      /// Runs the same sequence as execute, but takes its input from the aP0_RepositoryCreate field
      /// instead of an argument, and returns the resulting object.
      /// </summary>
      public SdtRepositoryCreateSDT executeUdp( )
      {
         this.AV14RepositoryCreate = aP0_RepositoryCreate;
         initialize();
         executePrivate();
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
         return AV14RepositoryCreate ;
      }

      /// <summary>
      /// Runs the migration on a new instance on a thread-pool thread and returns without waiting.
      /// The new instance takes the caller's submit settings and is initialized here, before
      /// queuing, so its cursors are ready when executePrivateCatch runs.
      /// </summary>
      public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
      {
         gammigra306to400 objgammigra306to400;
         objgammigra306to400 = new gammigra306to400();
         objgammigra306to400.AV14RepositoryCreate = aP0_RepositoryCreate;
         objgammigra306to400.context.SetSubmitInitialConfig(context);
         objgammigra306to400.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgammigra306to400);
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
      }

      /// <summary>
      /// Thread-pool callback. Any exception is written to the event log and not rethrown: unhandled
      /// on the pool thread, it would end the process.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gammigra306to400)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U2 - Trunk", e);
         }
      }

      /// <summary>
      /// The order of steps matters: the repository ids are read before any called procedure runs,
      /// the environment settings are read before the per-application pass copies them, and the
      /// version row is written only after the first commit.
      /// </summary>
      void executePrivate( )
      {
         // Gates the version step below; in this method it is only set here.
         AV9IsOk = true;
         context.StatusMessage( context.GetMessage( "Data migration from 3.0.6 to 4.0.0", "")) ;
         /* Using cursor P00FQ2 */
         pr_default.execute(0);
         // Status 101 ends each read loop, so on an empty result the loop body never runs. All ids
         // are gathered and cursor 0 is closed before datosmenuyappgam runs, so no read on this
         // provider is open during those calls.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00FQ2_A1RepId[0];
            AV35RepIds.Add(A1RepId, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Walks the collection by 1-based index from 1 to Count; with no ids, no call is made.
         // Each call overwrites AV44Errors.
         AV39GXV1 = 1;
         while ( AV39GXV1 <= AV35RepIds.Count )
         {
            AV24RepId = ((int)AV35RepIds.GetNumeric(AV39GXV1));
            new datosmenuyappgam(context ).execute( ref  AV24RepId, out  AV44Errors) ;
            AV39GXV1 = (int)(AV39GXV1+1);
         }
         // Today's date at midnight, e.g. a current time of 14:35 becomes 00:00 of the same day;
         // it stamps the created, updated and numbering dates below.
         AV34Now = DateTimeUtil.ResetTime( DateTimeUtil.Now( context) );
         /* Using cursor P00FQ3 */
         pr_default.execute(1);
         // For First read of cursor 1: only its first row is used, and its server settings become
         // the template for each environment inserted below. With no rows, the AV fields keep
         // their initial empty, false or zero values.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A580AppEnvSrvVirDir = P00FQ3_A580AppEnvSrvVirDir[0];
            n580AppEnvSrvVirDir = P00FQ3_n580AppEnvSrvVirDir[0];
            A715AppEnvName = P00FQ3_A715AppEnvName[0];
            n715AppEnvName = P00FQ3_n715AppEnvName[0];
            A576AppEnvId = P00FQ3_A576AppEnvId[0];
            A1RepId = P00FQ3_A1RepId[0];
            A581AppEnvSrvHttps = P00FQ3_A581AppEnvSrvHttps[0];
            A578AppEnvSrvHost = P00FQ3_A578AppEnvSrvHost[0];
            A579AppEnvSrvPort = P00FQ3_A579AppEnvSrvPort[0];
            n579AppEnvSrvPort = P00FQ3_n579AppEnvSrvPort[0];
            A582AppEnvSrvPgmPac = P00FQ3_A582AppEnvSrvPgmPac[0];
            n582AppEnvSrvPgmPac = P00FQ3_n582AppEnvSrvPgmPac[0];
            A583AppEnvSrvPgmExt = P00FQ3_A583AppEnvSrvPgmExt[0];
            n583AppEnvSrvPgmExt = P00FQ3_n583AppEnvSrvPgmExt[0];
            A131AppId = P00FQ3_A131AppId[0];
            // Keeps the previous AV28Secure value before this row replaces it.
            OV28Secure = AV28Secure;
            AV26RepositoryId = A1RepId;
            AV28Secure = A581AppEnvSrvHttps;
            AV29ServerHost = A578AppEnvSrvHost;
            AV30ServerPort = A579AppEnvSrvPort;
            AV31VirtualDir = A580AppEnvSrvVirDir;
            AV32Package = A582AppEnvSrvPgmPac;
            AV33Extension = A583AppEnvSrvPgmExt;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(1);
         // Name given to each inserted environment, taken from the message lookup for "Default".
         AV27Name = context.GetMessage( "Default", "");
         /* Using cursor P00FQ4 */
         pr_default.execute(2);
         // Cursor 2 supplies the repository id, application id and current environment id of each
         // row; it stays open while cursors 3 to 6 run for each of its rows.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A625AppEnvUpdUser = P00FQ4_A625AppEnvUpdUser[0];
            n625AppEnvUpdUser = P00FQ4_n625AppEnvUpdUser[0];
            A623AppEnvCreUser = P00FQ4_A623AppEnvCreUser[0];
            n623AppEnvCreUser = P00FQ4_n623AppEnvCreUser[0];
            A131AppId = P00FQ4_A131AppId[0];
            A1RepId = P00FQ4_A1RepId[0];
            A641AppCurEnvId = P00FQ4_A641AppCurEnvId[0];
            n641AppCurEnvId = P00FQ4_n641AppCurEnvId[0];
            A625AppEnvUpdUser = P00FQ4_A625AppEnvUpdUser[0];
            n625AppEnvUpdUser = P00FQ4_n625AppEnvUpdUser[0];
            A623AppEnvCreUser = P00FQ4_A623AppEnvCreUser[0];
            n623AppEnvCreUser = P00FQ4_n623AppEnvCreUser[0];
            // Stays 0 when cursor 3 finds no environment for this repository and application pair.
            AV42GXLvl32 = 0;
            /* Using cursor P00FQ5 */
            pr_default.execute(3, new Object[] {A1RepId, A131AppId});
            // For First check, keyed by the current row's repository and application ids.
            while ( (pr_default.getStatus(3) != 101) )
            {
               A576AppEnvId = P00FQ5_A576AppEnvId[0];
               AV42GXLvl32 = 1;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(3);
            // No environment exists yet: insert one with id 1 and an AppEnv numbering row for this
            // application.
            if ( AV42GXLvl32 == 0 )
            {
               // The insert reuses the shared A fields, so their current values are saved in W
               // fields first and restored after the insert, leaving the later steps with the
               // values from before it.
               W1RepId = A1RepId;
               W131AppId = A131AppId;
               W576AppEnvId = A576AppEnvId;
               W577AppEnvGUID = A577AppEnvGUID;
               W715AppEnvName = A715AppEnvName;
               n715AppEnvName = false;
               W581AppEnvSrvHttps = A581AppEnvSrvHttps;
               W578AppEnvSrvHost = A578AppEnvSrvHost;
               W579AppEnvSrvPort = A579AppEnvSrvPort;
               n579AppEnvSrvPort = false;
               W580AppEnvSrvVirDir = A580AppEnvSrvVirDir;
               n580AppEnvSrvVirDir = false;
               W582AppEnvSrvPgmPac = A582AppEnvSrvPgmPac;
               n582AppEnvSrvPgmPac = false;
               W583AppEnvSrvPgmExt = A583AppEnvSrvPgmExt;
               n583AppEnvSrvPgmExt = false;
               W584AppEnvOrder = A584AppEnvOrder;
               W622AppEnvCreDate = A622AppEnvCreDate;
               n622AppEnvCreDate = false;
               W624AppEnvUpdDate = A624AppEnvUpdDate;
               n624AppEnvUpdDate = false;
               // The default environment gets id 1 and order 1, which matches the current
               // environment id set after this block.
               A576AppEnvId = 1;
               // A new GUID is generated for each inserted environment; GXt_char1 is the out
               // buffer for the call.
               GXt_char1 = A577AppEnvGUID;
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               A577AppEnvGUID = GXt_char1;
               A715AppEnvName = AV27Name;
               n715AppEnvName = false;
               A581AppEnvSrvHttps = AV28Secure;
               A578AppEnvSrvHost = AV29ServerHost;
               A579AppEnvSrvPort = AV30ServerPort;
               n579AppEnvSrvPort = false;
               A580AppEnvSrvVirDir = AV31VirtualDir;
               n580AppEnvSrvVirDir = false;
               A582AppEnvSrvPgmPac = AV32Package;
               n582AppEnvSrvPgmPac = false;
               A583AppEnvSrvPgmExt = AV33Extension;
               n583AppEnvSrvPgmExt = false;
               A584AppEnvOrder = 1;
               A622AppEnvCreDate = DateTimeUtil.ResetTime( AV34Now ) ;
               n622AppEnvCreDate = false;
               A624AppEnvUpdDate = DateTimeUtil.ResetTime( AV34Now ) ;
               n624AppEnvUpdDate = false;
               /* Using cursor P00FQ6 */
               pr_default.execute(4, new Object[] {A1RepId, A131AppId, A576AppEnvId, A577AppEnvGUID, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A584AppEnvOrder, n715AppEnvName, A715AppEnvName, n622AppEnvCreDate, A622AppEnvCreDate, n623AppEnvCreUser, A623AppEnvCreUser, n624AppEnvUpdDate, A624AppEnvUpdDate, n625AppEnvUpdUser, A625AppEnvUpdUser});
               // The insert passes each nullable column as its n flag followed by its value. The
               // cursor is closed before its status is read below.
               pr_default.close(4);
               // Tells the smart cache that the AppEnvironment table changed.
               dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment") ;
               // Status 1 from the insert is reported through Gx_err 1 and the GXM_noupdate
               // message in Gx_emsg. The loop continues either way, and nothing else here reads
               // them.
               if ( (pr_default.getStatus(4) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // Restores the saved values, undoing the insert's changes to the shared fields.
               A1RepId = W1RepId;
               A131AppId = W131AppId;
               A576AppEnvId = W576AppEnvId;
               A577AppEnvGUID = W577AppEnvGUID;
               A715AppEnvName = W715AppEnvName;
               n715AppEnvName = false;
               A581AppEnvSrvHttps = W581AppEnvSrvHttps;
               A578AppEnvSrvHost = W578AppEnvSrvHost;
               A579AppEnvSrvPort = W579AppEnvSrvPort;
               n579AppEnvSrvPort = false;
               A580AppEnvSrvVirDir = W580AppEnvSrvVirDir;
               n580AppEnvSrvVirDir = false;
               A582AppEnvSrvPgmPac = W582AppEnvSrvPgmPac;
               n582AppEnvSrvPgmPac = false;
               A583AppEnvSrvPgmExt = W583AppEnvSrvPgmExt;
               n583AppEnvSrvPgmExt = false;
               A584AppEnvOrder = W584AppEnvOrder;
               A622AppEnvCreDate = W622AppEnvCreDate;
               n622AppEnvCreDate = false;
               A624AppEnvUpdDate = W624AppEnvUpdDate;
               n624AppEnvUpdDate = false;
               // Saves the key fields again around the numbering insert.
               W1RepId = A1RepId;
               W131AppId = A131AppId;
               // Numbering row for this application's environments: id AppEnv, with last number 1
               // matching the single environment just inserted, dated AV34Now.
               A677AppNumId = "AppEnv";
               A678AppNumLast = 1;
               A679AppNumDate = AV34Now;
               /* Using cursor P00FQ7 */
               pr_default.execute(5, new Object[] {A1RepId, A131AppId, A677AppNumId, A678AppNumLast, A679AppNumDate});
               // Cursor 5 inserted the numbering row, keyed by repository and application.
               pr_default.close(5);
               dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum") ;
               if ( (pr_default.getStatus(5) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               A1RepId = W1RepId;
               A131AppId = W131AppId;
            }
            // Runs for each row of cursor 2, whether or not an environment was inserted, and
            // points the application's current environment at id 1.
            A641AppCurEnvId = 1;
            n641AppCurEnvId = false;
            /* Using cursor P00FQ8 */
            pr_default.execute(6, new Object[] {n641AppCurEnvId, A641AppCurEnvId, A1RepId, A131AppId});
            // Cursor 6 updated the current environment of this repository and application.
            pr_default.close(6);
            dsDefault.SmartCacheProvider.SetUpdated("Application") ;
            // Moves to the next row only after the nested cursors are closed.
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // Commits the environment work on both providers, so the version step below runs only
         // after these changes are committed.
         pr_gam.commit( "GAMMigra306to400");
         pr_default.commit( "GAMMigra306to400");
         if ( AV9IsOk )
         {
            // Stays 0 when cursor 7 returns no row.
            AV43GXLvl69 = 0;
            /* Using cursor P00FQ9 */
            pr_default.execute(7);
            // For First over cursor 7: sets the first row's value to 4.0.0 through cursor 8, keyed
            // by that row's id.
            while ( (pr_default.getStatus(7) != 101) )
            {
               A36SysParId = P00FQ9_A36SysParId[0];
               A37SysParVal = P00FQ9_A37SysParVal[0];
               AV43GXLvl69 = 1;
               A37SysParVal = "4.0.0";
               /* Using cursor P00FQ10 */
               pr_default.execute(8, new Object[] {A37SysParVal, A36SysParId});
               pr_default.close(8);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(7);
            // No row found: inserts a GAMVersion row with 4.0.0 through cursor 9, with the same
            // status handling as the other inserts.
            if ( AV43GXLvl69 == 0 )
            {
               A36SysParId = "GAMVersion";
               A37SysParVal = "4.0.0";
               /* Using cursor P00FQ11 */
               pr_default.execute(9, new Object[] {A36SysParId, A37SysParVal});
               pr_default.close(9);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               if ( (pr_default.getStatus(9) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         // This commit covers the version change; cleanup commits once more before closing.
         pr_gam.commit( "GAMMigra306to400");
         pr_default.commit( "GAMMigra306to400");
         cleanup();
      }

      /// <summary>
      /// Commits both providers, closes the connections only for a standalone run, then calls
      /// exitApplication. executePrivate calls it at the end, so it also runs on the pool thread
      /// for a submitted run.
      /// </summary>
      public override void cleanup( )
      {
         pr_gam.commit( "GAMMigra306to400");
         pr_default.commit( "GAMMigra306to400");
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Has no body; executePrivate closes each cursor after using it.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates the one-element buffer arrays, resets the fields and builds both providers. The
      /// providers receive the arrays themselves, so each read fills element 0 of the arrays that
      /// executePrivate copies from. In pr_default the outer array is indexed by cursor number:
      /// entry 0 feeds P00FQ2, 1 P00FQ3, 2 P00FQ4, 3 P00FQ5 and 7 P00FQ9, and the empty entries
      /// belong to cursors 4, 5, 6, 8 and 9.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00FQ2_A1RepId = new int[1] ;
         AV35RepIds = new GxSimpleCollection<int>();
         AV34Now = (DateTime)(DateTime.MinValue);
         P00FQ3_A580AppEnvSrvVirDir = new String[] {""} ;
         P00FQ3_n580AppEnvSrvVirDir = new bool[] {false} ;
         P00FQ3_A715AppEnvName = new String[] {""} ;
         P00FQ3_n715AppEnvName = new bool[] {false} ;
         P00FQ3_A576AppEnvId = new long[1] ;
         P00FQ3_A1RepId = new int[1] ;
         P00FQ3_A581AppEnvSrvHttps = new bool[] {false} ;
         P00FQ3_A578AppEnvSrvHost = new String[] {""} ;
         P00FQ3_A579AppEnvSrvPort = new int[1] ;
         P00FQ3_n579AppEnvSrvPort = new bool[] {false} ;
         P00FQ3_A582AppEnvSrvPgmPac = new String[] {""} ;
         P00FQ3_n582AppEnvSrvPgmPac = new bool[] {false} ;
         P00FQ3_A583AppEnvSrvPgmExt = new String[] {""} ;
         P00FQ3_n583AppEnvSrvPgmExt = new bool[] {false} ;
         P00FQ3_A131AppId = new long[1] ;
         A580AppEnvSrvVirDir = "";
         A715AppEnvName = "";
         A578AppEnvSrvHost = "";
         A582AppEnvSrvPgmPac = "";
         A583AppEnvSrvPgmExt = "";
         AV28Secure = false;
         AV29ServerHost = "";
         AV31VirtualDir = "";
         AV32Package = "";
         AV33Extension = "";
         AV27Name = "";
         P00FQ4_A625AppEnvUpdUser = new String[] {""} ;
         P00FQ4_n625AppEnvUpdUser = new bool[] {false} ;
         P00FQ4_A623AppEnvCreUser = new String[] {""} ;
         P00FQ4_n623AppEnvCreUser = new bool[] {false} ;
         P00FQ4_A131AppId = new long[1] ;
         P00FQ4_A1RepId = new int[1] ;
         P00FQ4_A641AppCurEnvId = new long[1] ;
         P00FQ4_n641AppCurEnvId = new bool[] {false} ;
         A625AppEnvUpdUser = "";
         A623AppEnvCreUser = "";
         P00FQ5_A1RepId = new int[1] ;
         P00FQ5_A131AppId = new long[1] ;
         P00FQ5_A576AppEnvId = new long[1] ;
         W577AppEnvGUID = "";
         A577AppEnvGUID = "";
         W715AppEnvName = "";
         W578AppEnvSrvHost = "";
         W580AppEnvSrvVirDir = "";
         W582AppEnvSrvPgmPac = "";
         W583AppEnvSrvPgmExt = "";
         W622AppEnvCreDate = (DateTime)(DateTime.MinValue);
         A622AppEnvCreDate = (DateTime)(DateTime.MinValue);
         W624AppEnvUpdDate = (DateTime)(DateTime.MinValue);
         A624AppEnvUpdDate = (DateTime)(DateTime.MinValue);
         GXt_char1 = "";
         Gx_emsg = "";
         A677AppNumId = "";
         A679AppNumDate = (DateTime)(DateTime.MinValue);
         P00FQ9_A36SysParId = new String[] {""} ;
         P00FQ9_A37SysParVal = new String[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         // No cursors are defined for the GAM store; pr_gam is used here only for commits.
         pr_gam = new DataStoreProvider(context, new gammigra306to400__gam(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new gammigra306to400__default(),
            new Object[][] {
                new Object[] {
               P00FQ2_A1RepId
               }
               , new Object[] {
               P00FQ3_A580AppEnvSrvVirDir, P00FQ3_n580AppEnvSrvVirDir, P00FQ3_A715AppEnvName, P00FQ3_n715AppEnvName, P00FQ3_A576AppEnvId, P00FQ3_A1RepId, P00FQ3_A581AppEnvSrvHttps, P00FQ3_A578AppEnvSrvHost, P00FQ3_A579AppEnvSrvPort, P00FQ3_n579AppEnvSrvPort,
               P00FQ3_A582AppEnvSrvPgmPac, P00FQ3_n582AppEnvSrvPgmPac, P00FQ3_A583AppEnvSrvPgmExt, P00FQ3_n583AppEnvSrvPgmExt, P00FQ3_A131AppId
               }
               , new Object[] {
               P00FQ4_A625AppEnvUpdUser, P00FQ4_n625AppEnvUpdUser, P00FQ4_A623AppEnvCreUser, P00FQ4_n623AppEnvCreUser, P00FQ4_A131AppId, P00FQ4_A1RepId, P00FQ4_A641AppCurEnvId, P00FQ4_n641AppCurEnvId
               }
               , new Object[] {
               P00FQ5_A1RepId, P00FQ5_A131AppId, P00FQ5_A576AppEnvId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00FQ9_A36SysParId, P00FQ9_A37SysParVal
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 when cursor 3 finds an environment for the current pair.
      /// </summary>
      private short AV42GXLvl32 ;
      private short AV43GXLvl69 ;
      private int A1RepId ;
      /// <summary>
      /// 1-based position in AV35RepIds.
      /// </summary>
      private int AV39GXV1 ;
      private int AV24RepId ;
      private int A579AppEnvSrvPort ;
      private int AV26RepositoryId ;
      private int AV30ServerPort ;
      private int GX_INS105 ;
      private int W1RepId ;
      private int W579AppEnvSrvPort ;
      private int W584AppEnvOrder ;
      private int A584AppEnvOrder ;
      private int GX_INS123 ;
      private int GX_INS6 ;
      private long A576AppEnvId ;
      private long A131AppId ;
      private long A641AppCurEnvId ;
      private long W131AppId ;
      private long W576AppEnvId ;
      private long A678AppNumLast ;
      private String scmdbuf ;
      private String A580AppEnvSrvVirDir ;
      private String A715AppEnvName ;
      private String A578AppEnvSrvHost ;
      private String A582AppEnvSrvPgmPac ;
      private String A583AppEnvSrvPgmExt ;
      private String AV29ServerHost ;
      private String AV31VirtualDir ;
      private String AV32Package ;
      private String AV33Extension ;
      private String AV27Name ;
      private String W577AppEnvGUID ;
      private String A577AppEnvGUID ;
      private String W715AppEnvName ;
      private String W578AppEnvSrvHost ;
      private String W580AppEnvSrvVirDir ;
      private String W582AppEnvSrvPgmPac ;
      private String W583AppEnvSrvPgmExt ;
      private String GXt_char1 ;
      private String Gx_emsg ;
      private String A677AppNumId ;
      private String A36SysParId ;
      private String A37SysParVal ;
      private DateTime W622AppEnvCreDate ;
      private DateTime A622AppEnvCreDate ;
      private DateTime W624AppEnvUpdDate ;
      private DateTime A624AppEnvUpdDate ;
      private DateTime AV34Now ;
      private DateTime A679AppNumDate ;
      private bool AV9IsOk ;
      private bool n580AppEnvSrvVirDir ;
      private bool n715AppEnvName ;
      private bool A581AppEnvSrvHttps ;
      private bool n579AppEnvSrvPort ;
      private bool n582AppEnvSrvPgmPac ;
      private bool n583AppEnvSrvPgmExt ;
      private bool OV28Secure ;
      private bool AV28Secure ;
      private bool n625AppEnvUpdUser ;
      private bool n623AppEnvCreUser ;
      private bool n641AppCurEnvId ;
      private bool W581AppEnvSrvHttps ;
      private bool n622AppEnvCreDate ;
      private bool n624AppEnvUpdDate ;
      private String A625AppEnvUpdUser ;
      private String A623AppEnvCreUser ;
      /// <summary>
      /// Repository ids read by cursor 0, kept so that the cursor can be closed before the
      /// per-repository calls.
      /// </summary>
      private GxSimpleCollection<int> AV35RepIds ;
      private GXBaseCollection<SdtErrorSDT> AV44Errors ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// executeUdp reads this field and writes it back, instead of using a parameter.
      /// </summary>
      private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
      private IDataStoreProvider pr_default ;
      private int[] P00FQ2_A1RepId ;
      private String[] P00FQ3_A580AppEnvSrvVirDir ;
      private bool[] P00FQ3_n580AppEnvSrvVirDir ;
      private String[] P00FQ3_A715AppEnvName ;
      private bool[] P00FQ3_n715AppEnvName ;
      private long[] P00FQ3_A576AppEnvId ;
      private int[] P00FQ3_A1RepId ;
      private bool[] P00FQ3_A581AppEnvSrvHttps ;
      private String[] P00FQ3_A578AppEnvSrvHost ;
      private int[] P00FQ3_A579AppEnvSrvPort ;
      private bool[] P00FQ3_n579AppEnvSrvPort ;
      private String[] P00FQ3_A582AppEnvSrvPgmPac ;
      private bool[] P00FQ3_n582AppEnvSrvPgmPac ;
      private String[] P00FQ3_A583AppEnvSrvPgmExt ;
      private bool[] P00FQ3_n583AppEnvSrvPgmExt ;
      private long[] P00FQ3_A131AppId ;
      private String[] P00FQ4_A625AppEnvUpdUser ;
      private bool[] P00FQ4_n625AppEnvUpdUser ;
      private String[] P00FQ4_A623AppEnvCreUser ;
      private bool[] P00FQ4_n623AppEnvCreUser ;
      private long[] P00FQ4_A131AppId ;
      private int[] P00FQ4_A1RepId ;
      private long[] P00FQ4_A641AppCurEnvId ;
      private bool[] P00FQ4_n641AppCurEnvId ;
      private int[] P00FQ5_A1RepId ;
      private long[] P00FQ5_A131AppId ;
      private long[] P00FQ5_A576AppEnvId ;
      private IDataStoreProvider pr_gam ;
      private String[] P00FQ9_A36SysParId ;
      private String[] P00FQ9_A37SysParVal ;
      private SdtRepositoryCreateSDT AV14RepositoryCreate ;
   }

   /// <summary>
   /// Helper for the GAM store; it defines no cursors, so its result and parameter methods have
   /// nothing to do.
   /// </summary>
   public class gammigra306to400__gam : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Calls cursorDefinitions, then returns an empty cursor array.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      /// <summary>
      /// Static, so all instances share it; it is built on first use and is an empty array here.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      /// <summary>
      /// Matches the "GAM" name that the constructors pass to GetDataStore.
      /// </summary>
      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
