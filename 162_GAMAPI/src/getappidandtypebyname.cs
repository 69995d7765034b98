/*
 * Looks up an application's id and its application type by application name within the cached
 * repository, and reports failures in an error object. executePrivate first gets the repository
 * through gamgetrepositoryconnection. Only if that error code is 0 does it resolve the name
 * through gamappgivennamegetid and then read the type name with cursor 0, keyed by repository id
 * and type id. A missing type row sets error code 39, with its text from gxdomaingamerrormessages.
 * Outputs start as 0, an empty string and a new error object, so they keep those values when a
 * step is skipped.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
   public class getappidandtypebyname : GXProcedure
   {
      /// <summary>
      /// Standalone constructor that creates its own context and data stores. IsMain true makes
      /// cleanup close the connections.
      /// </summary>
      public getappidandtypebyname( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context as given. IsMain false leaves closing connections to the caller.
      /// </summary>
      public getappidandtypebyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Resets every output before running, so a repository failure returns 0 ids, an empty type
      /// name and only the error.
      /// </summary>
      public void execute( string aP0_AppName ,
                           out long aP1_AppId ,
                           out long aP2_AppTypeId ,
                           out string aP3_AppTypeName ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV10AppName = aP0_AppName;
         this.AV9AppId = 0 ;
         this.AV12AppTypeId = 0 ;
         this.AV16AppTypeName = "" ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_AppId = this.AV9AppId;
         aP2_AppTypeId = this.AV12AppTypeId;
         aP3_AppTypeName = this.AV16AppTypeName;
         aP4_Error = this.AV15Error;
      }

      /// <summary>
      /// Same steps as execute, with the error object as the return value and also copied to the
      /// aP4_Error field.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_AppName ,
                                     out long aP1_AppId ,
                                     out long aP2_AppTypeId ,
                                     out string aP3_AppTypeName )
      {
         this.AV10AppName = aP0_AppName;
         this.AV9AppId = 0 ;
         this.AV12AppTypeId = 0 ;
         this.AV16AppTypeName = "" ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_AppId = this.AV9AppId;
         aP2_AppTypeId = this.AV12AppTypeId;
         aP3_AppTypeName = this.AV16AppTypeName;
         aP4_Error = this.AV15Error;
         return AV15Error ;
      }

      /// <summary>
      /// Queues the lookup on a new instance on a thread-pool thread and returns without waiting.
      /// The out values are read from this instance's own fields.
      /// </summary>
      public void executeSubmit( string aP0_AppName ,
                                 out long aP1_AppId ,
                                 out long aP2_AppTypeId ,
                                 out string aP3_AppTypeName ,
                                 out SdtErrorSDT aP4_Error )
      {
         getappidandtypebyname objgetappidandtypebyname;
         objgetappidandtypebyname = new getappidandtypebyname();
         objgetappidandtypebyname.AV10AppName = aP0_AppName;
         objgetappidandtypebyname.AV9AppId = 0 ;
         objgetappidandtypebyname.AV12AppTypeId = 0 ;
         objgetappidandtypebyname.AV16AppTypeName = "" ;
         objgetappidandtypebyname.AV15Error = new SdtErrorSDT(context) ;
         objgetappidandtypebyname.context.SetSubmitInitialConfig(context);
         objgetappidandtypebyname.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgetappidandtypebyname);
         aP1_AppId=this.AV9AppId;
         aP2_AppTypeId=this.AV12AppTypeId;
         aP3_AppTypeName=this.AV16AppTypeName;
         aP4_Error=this.AV15Error;
      }

      /// <summary>
      /// Entry point on the pool thread. An exception is logged to the event log instead of
      /// escaping the thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getappidandtypebyname)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute( out  AV8CacheRepository, out  AV17CacheConnectionCli, out  AV15Error) ;
         // Error code 0 means the repository was obtained. Otherwise its error is returned and no
         // lookup happens.
         if ( (0==AV15Error.gxTpr_Code) )
         {
            // This call can set AV15Error, but the type query below still runs. If that query
            // finds no row, the error is replaced by code 39.
            new gamappgivennamegetid(context ).execute(  AV8CacheRepository,  AV10AppName, out  AV9AppId, out  AV12AppTypeId, out  AV15Error) ;
            AV20GXLvl9 = 0;
            /* Using cursor P003J2 */
            pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV12AppTypeId});
            // Status 101 means no row. The break keeps only the first row, and the SQL already
            // limits the result to TOP 1.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A328AppTypeId = P003J2_A328AppTypeId[0];
               A1RepId = P003J2_A1RepId[0];
               A330AppTypeName = P003J2_A330AppTypeName[0];
               AV20GXLvl9 = 1;
               AV16AppTypeName = A330AppTypeName;
               break;
            }
            pr_default.close(0);
            if ( AV20GXLvl9 == 0 )
            {
               // No type row for this repository and type id: sets code 39 and the matching
               // description, while AV9AppId and AV12AppTypeId keep their looked-up values.
               AV15Error.gxTpr_Code = 39;
               AV15Error.gxTpr_Message = (String)(gxdomaingamerrormessages.getDescription(context,(long)(AV15Error.gxTpr_Code)));
            }
         }
         this.cleanup();
      }

      /// <summary>
      /// Nothing is written here, so cleanup does not commit. It only closes connections for a
      /// standalone instance and exits.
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
      /// Creates the cache objects and the single-cursor provider. The one-element arrays P003J2_*
      /// receive each fetched row, in the column order getResults uses.
      /// </summary>
      public override void initialize( )
      {
         AV8CacheRepository = new SdtCacheRepository(context);
         AV17CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P003J2_A328AppTypeId = new long[1] ;
         P003J2_A1RepId = new int[1] ;
         P003J2_A330AppTypeName = new string[] {""} ;
         A330AppTypeName = "";
         pr_default = new DataStoreProvider(context, new getappidandtypebyname__default(),
            new Object[][] {
                new Object[] {
               P003J2_A328AppTypeId, P003J2_A1RepId, P003J2_A330AppTypeName
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 when cursor 0 returns a type row; if it stays 0, error 39 is reported.
      /// </summary>
      private short AV20GXLvl9 ;
      private long AV9AppId ;
      private long AV12AppTypeId ;
      private long A328AppTypeId ;
      private int A1RepId ;
      private string AV10AppName ;
      private string scmdbuf ;
      private string A330AppTypeName ;
      private string AV16AppTypeName ;
      private IDataStoreProvider pr_default ;
      private long[] P003J2_A328AppTypeId ;
      private int[] P003J2_A1RepId ;
      private string[] P003J2_A330AppTypeName ;
      private long aP1_AppId ;
      private long aP2_AppTypeId ;
      private string aP3_AppTypeName ;
      private SdtErrorSDT aP4_Error ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private SdtCacheConnectionCli AV17CacheConnectionCli ;
      private IGxDataStore dsDefault ;
   }

}
