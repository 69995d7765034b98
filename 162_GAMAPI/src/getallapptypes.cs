/*
 * Returns every application type of the current repository as a collection of SdtAppType objects,
 * along with an error object. The entry points execute, executeUdp and executeSubmit reset the
 * output fields, call initialize to build the cursor provider and its buffers, then run
 * executePrivate. That method first asks gamgetrepositoryconnection for the cached repository, and
 * only when the returned error code is 0 does it run the AppType query for that repository's Id
 * and load each row into the collection. The companion getallapptypes__default class defines the
 * query and maps its parameter and columns into the shared buffer arrays.
 */
namespace GAM.API {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using System.Data;
   using System.Threading;
   /// <summary>
   /// getallapptypes
   /// </summary>
   public class getallapptypes : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
      /// closes the connections.
      /// </summary>
      public getallapptypes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: runs on the caller's context, and IsMain is false, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public getallapptypes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( out IGxCollection aP0_AppTypes ,
                           out SdtErrorSDT aP1_Error )
      {
         this.AV12AppTypes = new GxObjectCollection( context, "AppType", "GAM", "SdtAppType", "GAM.API")  ;
         this.AV10Error = new SdtErrorSDT(context) ;
         // initialize must run before executePrivate, since it creates pr_default and the buffers
         // the cursor fills.
         initialize();
         executePrivate();
         aP0_AppTypes=this.AV12AppTypes;
         aP1_Error=this.AV10Error;
      }

      public SdtErrorSDT executeUdp( out IGxCollection aP0_AppTypes )
      {
         this.AV12AppTypes = new GxObjectCollection( context, "AppType", "GAM", "SdtAppType", "GAM.API")  ;
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_AppTypes=this.AV12AppTypes;
         aP1_Error=this.AV10Error;
         return AV10Error ;
      }

      public void executeSubmit( out IGxCollection aP0_AppTypes ,
                                 out SdtErrorSDT aP1_Error )
      {
         getallapptypes objgetallapptypes;
         // The background run uses a separate instance with its own context, given the caller's
         // submit settings, so it keeps its own state.
         objgetallapptypes = new getallapptypes();
         objgetallapptypes.AV12AppTypes = new GxObjectCollection( context, "AppType", "GAM", "SdtAppType", "GAM.API")  ;
         objgetallapptypes.AV10Error = new SdtErrorSDT(context) ;
         objgetallapptypes.context.SetSubmitInitialConfig(context);
         objgetallapptypes.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetallapptypes);
         aP0_AppTypes=this.AV12AppTypes;
         aP1_Error=this.AV10Error;
      }

      /// <summary>
      /// Exceptions from the queued run are caught here and written to the event log, since no
      /// caller waits on that thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getallapptypes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A nonzero error code skips the query, so the collection comes back empty together with
         // that error.
         new gamgetrepositoryconnection(context ).execute(  out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
         if ( (0==AV10Error.gxTpr_Code) )
         {
            /* Using cursor P003L2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id});
            // Each pass copies slot 0 of the buffers, which getResults fills for the current row,
            // and readNext then moves on; the loop ends when the status is 101.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P003L2_A1RepId[0];
               A328AppTypeId = P003L2_A328AppTypeId[0];
               // A new SdtAppType is created for each row and loaded by that row's RepId and
               // AppTypeId key.
               AV11AppType = new SdtAppType(context);
               AV11AppType.Load(A1RepId, A328AppTypeId);
               AV12AppTypes.Add(AV11AppType, 0);
               pr_default.readNext(0);
            }
            // The cursor is closed before cleanup, however many rows were read.
            pr_default.close(0);
            this.cleanup();
         }
         else
         {
            this.cleanup();
         }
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

      public override void initialize( )
      {
         AV9CacheRepository = new SdtCacheRepository(context);
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P003L2_A1RepId = new int[1] ;
         P003L2_A328AppTypeId = new long[1] ;
         AV11AppType = new SdtAppType(context);
         // The buffer order here must match the buf indices in getResults: RepId at 0, AppTypeId
         // at 1.
         pr_default = new DataStoreProvider(context, new getallapptypes__default(),
            new Object[][] {
                new Object[] {
               P003L2_A1RepId, P003L2_A328AppTypeId
               }
            }
         );
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private long A328AppTypeId ;
      private string scmdbuf ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P003L2_A1RepId ;
      private long[] P003L2_A328AppTypeId ;
      private IGxCollection aP0_AppTypes ;
      private SdtErrorSDT aP1_Error ;
      [ObjectCollection(ItemType=typeof( SdtAppType ))]
      private IGxCollection AV12AppTypes ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV10Error ;
      private SdtAppType AV11AppType ;
   }

   public class getallapptypes__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the cursor definitions are built on first use and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003L2;
            prmP003L2 = new Object[] {
            new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0}
            };
            // Selects the key pairs of the given repository in key order; the single Int parameter
            // is bound from parms[0] in setParameters.
            def= new CursorDef[] {
                new CursorDef("P003L2", "SELECT [RepId], [AppTypeId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id ORDER BY [RepId], [AppTypeId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003L2,100,0,true,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               break;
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
               return;
         }
      }

   }

}
