/*
 * Reads one application property value from the ApplicationProperties table for the current
 * repository. executePrivate gets the cached repository and connection from
 * gamgetrepositoryconnection, turns the application name into an id with gamappgivennamegetid, and
 * then runs cursor P004C2 keyed by repository id, application id and property id. The first
 * matching row's AppPropValue becomes the output. When no row matches, the error is set to code
 * 39. getappproperty__default supplies the SQL text, the parameter binding and the column reading
 * used by the DataStoreProvider that initialize builds.
 */
using System;
using NetSdt = System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Resources;
namespace GAM.API
{
   public class getappproperty : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context and loads the data stores, and setting
      /// IsMain makes cleanup close that context's connections.
      /// </summary>
      public getappproperty( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for nested calls: it shares the caller's context, and IsMain false leaves
      /// closing connections to the caller.
      /// </summary>
      public getappproperty( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate because it builds pr_default and the cache
      /// objects that the lookups write into. On return the value is empty unless a matching row
      /// was found.
      /// </summary>
      public void execute( string aP0_AppName ,
                           string aP1_AppPropId ,
                           out string aP2_AppPropValue ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV10AppName = aP0_AppName;
         this.AV18AppPropId = aP1_AppPropId;
         this.AV19AppPropValue = "" ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_AppPropValue=this.AV19AppPropValue;
         aP3_Error=this.AV15Error;
      }

      /// <summary>
      /// Runs the same flow as execute, but returns the error object instead of passing it through
      /// an out parameter.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_AppName ,
                                     string aP1_AppPropId ,
                                     out string aP2_AppPropValue )
      {
         this.AV10AppName = aP0_AppName;
         this.AV18AppPropId = aP1_AppPropId;
         this.AV19AppPropValue = "" ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_AppPropValue=this.AV19AppPropValue;
         aP3_Error=this.AV15Error;
         return AV15Error ;
      }

      /// <summary>
      /// Runs the lookup on a thread-pool worker, using a fresh instance whose context takes the
      /// caller's submit configuration before initialize runs.
      /// </summary>
      public void executeSubmit( string aP0_AppName ,
                                 string aP1_AppPropId ,
                                 out string aP2_AppPropValue ,
                                 out SdtErrorSDT aP3_Error )
      {
         getappproperty objgetappproperty;
         objgetappproperty = new getappproperty();
         objgetappproperty.AV10AppName = aP0_AppName;
         objgetappproperty.AV18AppPropId = aP1_AppPropId;
         objgetappproperty.AV19AppPropValue = "" ;
         objgetappproperty.AV15Error = new SdtErrorSDT(context) ;
         objgetappproperty.context.SetSubmitInitialConfig(context);
         objgetappproperty.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgetappproperty);
         aP2_AppPropValue=this.AV19AppPropValue;
         aP3_Error=this.AV15Error;
      }

      /// <summary>
      /// Worker callback: an exception from the queued instance is written to the event log and
      /// does not propagate off the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getappproperty)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A nonzero error code from the repository lookup ends the procedure before any query
         // runs.
         new gamgetrepositoryconnection(context ).execute( out  AV8CacheRepository, out  AV17CacheConnectionCli, out  AV15Error) ;
         if ( 0 != AV15Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         new gamappgivennamegetid(context ).execute( AV8CacheRepository, AV10AppName, out  AV9AppId, out  AV12AppTypeId, out  AV15Error) ;
         // AV22GXLvl9 records whether the cursor produced a row and stays 0 when nothing matched.
         AV22GXLvl9 = 0;
         /* Using cursor P004C2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9AppId, AV18AppPropId});
         // The loop body returns on its first pass, so at most one row is read, and the cursor is
         // closed before cleanup.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A345AppPropId = P004C2_A345AppPropId[0];
            A131AppId = P004C2_A131AppId[0];
            A1RepId = P004C2_A1RepId[0];
            A347AppPropValue = P004C2_A347AppPropValue[0];
            AV22GXLvl9 = 1;
            AV19AppPropValue = A347AppPropValue;
            pr_default.close(0);
            cleanup();
            return  ;
         }
         // Reached only when the loop body never ran, which means no row matched the three keys.
         pr_default.close(0);
         if ( AV22GXLvl9 == 0 )
         {
            // The message text for code 39 is looked up from gxdomaingamerrormessages, so the code
            // and the message stay paired.
            AV15Error.gxTpr_Code = 39;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV15Error.gxTpr_Code));
         }
         cleanup();
      }

      /// <summary>
      /// Every exit path of executePrivate calls this, and connections are closed only when this
      /// instance created its own context.
      /// </summary>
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
      /// The one-element arrays are the buffers that getResults fills for each fetched row.
      /// pr_default binds them by position to cursor 0, so their order must match the buf indexes
      /// in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV8CacheRepository = new SdtCacheRepository(context);
         AV17CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P004C2_A345AppPropId = new string[] {""} ;
         P004C2_A131AppId = new long[1] ;
         P004C2_A1RepId = new int[1] ;
         P004C2_A347AppPropValue = new string[] {""} ;
         A345AppPropId = "";
         A347AppPropValue = "";
         pr_default = new DataStoreProvider(context, new getappproperty__default(),
            new Object[][] {
                new Object[] {
               P004C2_A345AppPropId, P004C2_A131AppId, P004C2_A1RepId, P004C2_A347AppPropValue
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV22GXLvl9 ;
      private int A1RepId ;
      private long AV9AppId ;
      private long AV12AppTypeId ;
      private long A131AppId ;
      private string AV10AppName ;
      private string AV18AppPropId ;
      private string scmdbuf ;
      private string A345AppPropId ;
      private string A347AppPropValue ;
      private string AV19AppPropValue ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P004C2_A345AppPropId ;
      private long[] P004C2_A131AppId ;
      private int[] P004C2_A1RepId ;
      private string[] P004C2_A347AppPropValue ;
      private string aP2_AppPropValue ;
      private SdtErrorSDT aP3_Error ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private SdtCacheConnectionCli AV17CacheConnectionCli ;
   }

   /// <summary>
   /// Holds the definition for cursor 0 and the code that binds and reads it. The DataStoreProvider
   /// calls setParameters before the query runs and getResults for each row.
   /// </summary>
   public class getappproperty__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004C2;
            prmP004C2 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,4,0) ,
            new ParDef("@AV9AppId",GXType.Int64,10,0) ,
            new ParDef("@AV18AppPropId",GXType.NChar,40,0)
            };
            // WITH (NOLOCK) reads without shared locks, so uncommitted values can be returned. The
            // parameter order declared here is the order setParameters binds.
            def= new CursorDef[] {
                new CursorDef("P004C2", "SELECT [AppPropId], [AppId], [RepId], [AppPropValue] FROM [ApplicationProperties] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id) AND ([AppId] = @AV9AppId) AND ([AppPropId] = @AV18AppPropId) ORDER BY [RepId], [AppId], [AppPropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004C2,1, GxCacheFrequency.OFF ,true,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read in SELECT order: AppPropId as a string of up to 40 characters,
               // then AppId, then RepId, then the value as long varchar.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40) ;
                  ((long[]) buf[1])[0] = rslt.getLong(2) ;
                  ((int[]) buf[2])[0] = rslt.getInt(3) ;
                  ((string[]) buf[3])[0] = rslt.getLongVarchar(4) ;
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
                  // parms is the Object array passed to pr_default.execute, holding repository id,
                  // application id and property id in that order.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
         }
      }

   }

}
