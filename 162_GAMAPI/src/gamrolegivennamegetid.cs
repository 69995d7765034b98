/*
 * Looks up the numeric id of a role from its description within one repository, matching without
 * regard to case after the input is trimmed and lowercased. A caller builds the procedure with its
 * own context or a shared one, then calls execute, executeUdp or executeSubmit. Each of these
 * stores the inputs in fields, runs initialize to bind the cursor buffers to the data store
 * provider, and then executePrivate runs the single query. The helper class at the end holds the
 * SQL text and moves parameters in and result columns out through one-element buffer arrays. When
 * no row matches, the id output stays 0 and the error output carries code 39.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Search;
using System;
using System.Threading;
using System.Data;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// The result lives in AV14RoleId and AV11Error, and every entry point resets both before
   /// executePrivate runs.
   /// </summary>
   public class gamrolegivennamegetid : GXProcedure
   {
      public gamrolegivennamegetid( )
      {
         // Without a caller context the procedure builds its own, loads the configured data stores
         // and marks itself main, so cleanup will close that context's connections.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamrolegivennamegetid( IGxContext context )
      {
         // The caller's context is shared and IsMain is false, so cleanup leaves its connections
         // open.
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The role id starts at 0 and a fresh error object is created, so a miss shows up through
      /// the error rather than through a stale id.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_RoleDsc ,
                           out long aP2_RoleId ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV12RoleDsc = aP1_RoleDsc;
         this.AV14RoleId = 0 ;
         this.AV11Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleId=this.AV14RoleId;
         aP3_Error=this.AV11Error;
      }

      /// <summary>
      /// Does the same work as execute, but also returns the error object, while the id still comes
      /// out through the out parameter.
      /// </summary>
      public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                     string aP1_RoleDsc ,
                                     out long aP2_RoleId )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV12RoleDsc = aP1_RoleDsc;
         this.AV14RoleId = 0 ;
         this.AV11Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleId=this.AV14RoleId;
         aP3_Error=this.AV11Error;
         return AV11Error ;
      }

      /// <summary>
      /// Queues the lookup on a thread pool worker, using a separate instance with its own context,
      /// and returns at once. The out values assigned below come from this instance's fields, not
      /// from the queued instance.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_RoleDsc ,
                                 out long aP2_RoleId ,
                                 out SdtErrorSDT aP3_Error )
      {
         gamrolegivennamegetid objgamrolegivennamegetid;
         objgamrolegivennamegetid = new gamrolegivennamegetid();
         objgamrolegivennamegetid.AV8CacheRepository = aP0_CacheRepository;
         objgamrolegivennamegetid.AV12RoleDsc = aP1_RoleDsc;
         objgamrolegivennamegetid.AV14RoleId = 0 ;
         objgamrolegivennamegetid.AV11Error = new SdtErrorSDT(context) ;
         objgamrolegivennamegetid.context.SetSubmitInitialConfig(context);
         objgamrolegivennamegetid.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamrolegivennamegetid);
         aP2_RoleId=this.AV14RoleId;
         aP3_Error=this.AV11Error;
      }

      /// <summary>
      /// Worker callback: any exception from the queued lookup is written to the event log instead
      /// of escaping the pool thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamrolegivennamegetid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The query compares against LOWER of the stored description, so the input is lowercased
         // and trimmed first; for example "  Admin " becomes "admin" and matches a stored "ADMIN".
         AV13RoleDscLow = StringUtil.Trim( StringUtil.Lower( AV12RoleDsc)) ;
         // Found flag: it stays 0 unless the cursor yields a row, and it decides below whether the
         // not-found error is set.
         AV17GXLvl3 = 0 ;
         /* Using cursor P003H2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV13RoleDscLow});
         // The loop runs while the cursor status is not 101. Only the first row is used, because
         // the query is TOP 1 and the body breaks after copying the id.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P003H2_A1RepId[0] ;
            A15RoleDsc = P003H2_A15RoleDsc[0] ;
            A2RoleId = P003H2_A2RoleId[0] ;
            AV17GXLvl3 = 1 ;
            AV14RoleId = A2RoleId;
            if (true) break;
            /* Exiting from a For First loop. */
         }
         pr_default.close(0);
         // No row in this repository had that description, so AV14RoleId stays 0 and error code 39
         // is set, with its message taken from the error domain.
         if ( AV17GXLvl3 == 0 )
         {
            AV11Error.gxTpr_Code = 39;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
         }
         cleanup();
      }

      /// <summary>
      /// Runs at the end of executePrivate. Connections are closed only by instances that own their
      /// context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV13RoleDscLow = "" ;
         scmdbuf = "" ;
         P003H2_A1RepId = new int[1] ;
         P003H2_A15RoleDsc = new string[] {""} ;
         P003H2_A2RoleId = new long[1] ;
         A15RoleDsc = "" ;
         // Binds cursor 0 to the field arrays in the order getResults fills them: repository id,
         // description, role id.
         pr_default = new DataStoreProvider(context, new gamrolegivennamegetid__default(),
            new Object[][] {
                new Object[] {
               P003H2_A1RepId, P003H2_A15RoleDsc, P003H2_A2RoleId
               }
            }
         );
         context.Gx_err = 0 ;
      }

      private short AV17GXLvl3 ;
      private int A1RepId ;
      private long A2RoleId ;
      private long AV14RoleId ;
      private string AV12RoleDsc ;
      private string AV13RoleDscLow ;
      private string scmdbuf ;
      private string A15RoleDsc ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P003H2_A1RepId ;
      private string[] P003H2_A15RoleDsc ;
      private long[] P003H2_A2RoleId ;
      private long aP2_RoleId ;
      private SdtErrorSDT aP3_Error ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV11Error ;
   }

   public class gamrolegivennamegetid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Cursor definitions are static: they are built on first use and then shared by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003H2 ;
            prmP003H2 = new Object[] {
            new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV13RoleDscLow",SqlDbType.Char,120,0}
            } ;
            // Parameters bind by position from the Object[] passed in executePrivate: first the
            // repository id, then the lowercased description as a 120-character Char value.
            def= new CursorDef[] {
                new CursorDef("P003H2", "SELECT TOP 1 [RepId], [RoleDsc], [RoleId] FROM [Role] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id) AND (LOWER([RoleDsc]) = @AV13RoleDscLow) ORDER BY [RepId], [RoleDsc] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003H2,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      /// <summary>
      /// Copies columns 1 to 3 of the current row into element 0 of each buffer array, which
      /// executePrivate then reads.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 120);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
         }
      }

      /// <summary>
      /// The casts expect the execute arguments in the order int, then string.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

   }

}
