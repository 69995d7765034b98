/*
 * Finds the application in one repository whose name matches a given name regardless of letter
 * case and surrounding spaces, and returns its id and type id. execute or executeUdp stores the
 * inputs in fields, initialize builds the row buffers and the data store provider, and
 * executePrivate runs one parameterized query through gamappgivennamegetid__default before calling
 * cleanup. When no row matches, both ids stay 0 and the error object receives code 39 with its
 * domain description. executeSubmit runs the same lookup on a thread pool thread in a new
 * instance.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using Jalnora.Security;
using GeneXus.Metadata;
using GAM.API.Common;
using System.Data.SqlTypes;
using System.Threading;
namespace GAM.API
{
   public class gamappgivennamegetid : GXProcedure
   {
      public gamappgivennamegetid( )
      {
         // Standalone use creates a new context and loads every data store. IsMain then lets
         // cleanup close the connections this instance opened.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, so the query runs on the caller's connections. IsMain false
      /// keeps cleanup from closing them.
      /// </summary>
      public gamappgivennamegetid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Both ids are reset to 0 and a new error object is made before the query, so a failed
      /// lookup never returns values left by an earlier call on the same instance.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_AppName ,
                           out long aP2_AppId ,
                           out long aP3_AppTypeId ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV10AppName = aP1_AppName;
         this.AV9AppId = 0 ;
         this.AV15AppTypeId = 0 ;
         this.AV13Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_AppId=this.AV9AppId;
         aP3_AppTypeId=this.AV15AppTypeId;
         aP4_Error=this.AV13Error;
      }

      /// <summary>
      /// Does the same work as execute but returns the error object instead of passing it out.
      /// </summary>
      public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                     string aP1_AppName ,
                                     out long aP2_AppId ,
                                     out long aP3_AppTypeId )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV10AppName = aP1_AppName;
         this.AV9AppId = 0 ;
         this.AV15AppTypeId = 0 ;
         this.AV13Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_AppId=this.AV9AppId;
         aP3_AppTypeId=this.AV15AppTypeId;
         aP4_Error=this.AV13Error;
         return AV13Error ;
      }

      /// <summary>
      /// Builds a new instance whose context takes its initial configuration from this one and
      /// queues its lookup on the thread pool, with the culture carried over. The method returns
      /// without waiting for the query to finish.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_AppName ,
                                 out long aP2_AppId ,
                                 out long aP3_AppTypeId ,
                                 out SdtErrorSDT aP4_Error )
      {
         gamappgivennamegetid objgamappgivennamegetid;
         objgamappgivennamegetid = new gamappgivennamegetid();
         objgamappgivennamegetid.AV8CacheRepository = aP0_CacheRepository;
         objgamappgivennamegetid.AV10AppName = aP1_AppName;
         objgamappgivennamegetid.AV9AppId = 0 ;
         objgamappgivennamegetid.AV15AppTypeId = 0 ;
         objgamappgivennamegetid.AV13Error = new SdtErrorSDT(context) ;
         objgamappgivennamegetid.context.SetSubmitInitialConfig(context);
         objgamappgivennamegetid.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(objgamappgivennamegetid.executePrivateCatch));
         aP2_AppId=this.AV9AppId;
         aP3_AppTypeId=this.AV15AppTypeId;
         aP4_Error=this.AV13Error;
      }

      /// <summary>
      /// This is the thread pool callback. An exception from the lookup is written to the event log
      /// instead of escaping the worker thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // The name is lowered and trimmed to match the query's LOWER([AppName]) comparison. For
         // example, "  Sales " becomes "sales".
         AV11AppNameLow = StringUtil.Trim( StringUtil.Lower( AV10AppName));
         // This found flag stays 0 unless the loop reads a row, and it decides whether the
         // not-found error is set.
         AV19GXLvl3 = 0;
         /* Using cursor P00332 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV11AppNameLow});
         // Status 101 means the cursor has no more rows. The query returns at most one row and the
         // loop breaks after the first one, so only one match is ever copied.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A310AppName = P00332_A310AppName[0];
            A1RepId = P00332_A1RepId[0];
            A131AppId = P00332_A131AppId[0];
            A328AppTypeId = P00332_A328AppTypeId[0];
            A325AppVer = P00332_A325AppVer[0];
            AV19GXLvl3 = 1;
            AV9AppId = A131AppId;
            AV15AppTypeId = A328AppTypeId;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         // The cursor is closed on both the found and the not-found path before the error check.
         pr_default.close(0);
         if ( AV19GXLvl3 == 0 )
         {
            // Code 39 marks a name with no matching application in the repository. The message is
            // taken from the error message domain, so callers get both the code and its text.
            AV13Error.gxTpr_Code = 39;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV13Error.gxTpr_Code));
         }
         // cleanup ends with exitApplication, so no step may follow it in this method.
         cleanup();
         /* End function executePrivate */
      }

      public override void cleanup( )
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
      /// This must run before executePrivate. Each one-element array is a row buffer that
      /// getResults fills, and the buffers are handed to the provider in the same order as the
      /// SELECT columns.
      /// </summary>
      public override void initialize( )
      {
         AV11AppNameLow = "";
         scmdbuf = "";
         P00332_A310AppName = new string[] {""} ;
         P00332_A1RepId = new int[1] ;
         P00332_A131AppId = new long[1] ;
         P00332_A328AppTypeId = new long[1] ;
         P00332_A325AppVer = new string[] {""} ;
         A310AppName = "";
         A325AppVer = "";
         pr_default = new DataStoreProvider(context, new gamappgivennamegetid__default(),
            new Object[][] {
                new Object[] {
               P00332_A310AppName, P00332_A1RepId, P00332_A131AppId, P00332_A328AppTypeId, P00332_A325AppVer
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV19GXLvl3 ;
      private int A1RepId ;
      private long A131AppId ;
      private long A328AppTypeId ;
      private long AV9AppId ;
      private long AV15AppTypeId ;
      private string AV10AppName ;
      private string AV11AppNameLow ;
      private string scmdbuf ;
      private string A310AppName ;
      private string A325AppVer ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00332_A310AppName ;
      private int[] P00332_A1RepId ;
      private long[] P00332_A131AppId ;
      private long[] P00332_A328AppTypeId ;
      private string[] P00332_A325AppVer ;
      private long aP2_AppId ;
      private long aP3_AppTypeId ;
      private SdtErrorSDT aP4_Error ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV13Error ;
   }

   /// <summary>
   /// Defines the lookup's only SQL cursor and maps its parameters and result columns to the
   /// procedure's buffers.
   /// </summary>
   public class gamappgivennamegetid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The field is static, so the cursor definition is built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00332;
            prmP00332 = new Object[] {
            new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV11AppNameLow",SqlDbType.Char,254,0}
            };
            // TOP 1 with AppVer DESC picks, among the same-named applications in the repository,
            // the one whose AppVer sorts highest in that column's order. NOLOCK lets the read
            // proceed without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00332", "SELECT TOP 1 [AppName], [RepId], [AppId], [AppTypeId], [AppVer] FROM [Application] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id) AND (LOWER([AppName]) = @AV11AppNameLow) ORDER BY [RepId], [AppName], [AppVer] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00332,1,0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column numbers 1 to 5 follow the SELECT list. Slots buf[0] to buf[4] follow the
               // array order given in initialize. Names are read at width 254 and AppVer at width
               // 60.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((string[]) buf[4])[0] = rslt.getString(5, 60);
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
                  // Parameter 1 is the repository id and parameter 2 is the lowered application
                  // name, in the order passed to pr_default.execute.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

   }

}
