/*
 * Lists the authentication types stored for the current repository as a collection of items with a
 * name and a description. After gamgetrepositoryconnection supplies the repository, cursor P00482
 * reads every RepAutType row with that repository id. Each row becomes a new
 * SdtRepositoryAuthenticationType that is added to the collection. A connection error returns at
 * once with the empty collection and that error. The second class holds the SQL, the parameter
 * binding and the column reads behind the cursor, and initialize links its buffers to the
 * procedure's fields.
 */
using GeneXus;
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebControls.GridCell;
using GeneXus.Webservice;
using GeneXus.XML;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Threading;
using GeneXus.Http.Server;
using GeneXus.Http.MessagesAdapter.Request;
using GeneXus.Http.MessagesAdapter.Response;
using System.Xml.Serialization;
using GeneXus.Security;
namespace GAM.API {
   public class repositorygetallauthenticationtypes : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and data store, and IsMain lets cleanup close the
      /// connections.
      /// </summary>
      public repositorygetallauthenticationtypes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and leaves its connections open.
      /// </summary>
      public repositorygetallauthenticationtypes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
          dsDefault = context.GetDataStore("Default");
      }

      public new void release( )
      {
      }

      /// <summary>
      /// A fresh collection and error object are made on every call, so no items carry over between
      /// runs on one instance.
      /// </summary>
      public void execute( out IGxCollection aP0_RepositoryAuthenticationTypes ,
                           out SdtErrorSDT aP1_Error )
      {
         this.AV12RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API");
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_RepositoryAuthenticationTypes=this.AV12RepositoryAuthenticationTypes;
         aP1_Error=this.AV10Error;
      }

      /// <summary>
      /// Runs the same steps as execute and also returns the error object.
      /// </summary>
      public SdtErrorSDT executeUdp( out IGxCollection aP0_RepositoryAuthenticationTypes )
      {
         this.AV12RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API");
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_RepositoryAuthenticationTypes=this.AV12RepositoryAuthenticationTypes;
         aP1_Error=this.AV10Error;
         return AV10Error ;
      }

      /// <summary>
      /// Queues the run on the thread pool with a new instance seeded from this context through
      /// SetSubmitInitialConfig, and returns without waiting.
      /// </summary>
      public void executeSubmit( out IGxCollection aP0_RepositoryAuthenticationTypes ,
                                 out SdtErrorSDT aP1_Error )
      {
         repositorygetallauthenticationtypes objrepositorygetallauthenticationtypes;
         objrepositorygetallauthenticationtypes = new repositorygetallauthenticationtypes();
         objrepositorygetallauthenticationtypes.AV12RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API");
         objrepositorygetallauthenticationtypes.AV10Error = new SdtErrorSDT(context) ;
         objrepositorygetallauthenticationtypes.context.SetSubmitInitialConfig(context);
         objrepositorygetallauthenticationtypes.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objrepositorygetallauthenticationtypes);
         aP0_RepositoryAuthenticationTypes=this.AV12RepositoryAuthenticationTypes;
         aP1_Error=this.AV10Error;
      }

      /// <summary>
      /// Exceptions from the background run go to the event log, because no caller is waiting for
      /// them.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((repositorygetallauthenticationtypes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute(out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
         if ( 0 != AV10Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         // This flag is cleared before the loop and set for each row read, so after the loop it is
         // 0 only when the repository has no authentication types.
         AV17GXLvl6 = 0;
         /* Using cursor P00482 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id});
         // The repository id is the only bound parameter, and rows come back ordered by RepId.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00482_A1RepId[0] ;
            A344RepAutTypeName = P00482_A344RepAutTypeName[0] ;
            A356RepAutTypeDsc = P00482_A356RepAutTypeDsc[0] ;
            // The description's null flag is kept, but the description is copied onto the item as
            // read, whatever the flag says.
            n356RepAutTypeDsc = P00482_n356RepAutTypeDsc[0] ;
            AV17GXLvl6 = 1;
            // A new item is built for each row before it is added.
            AV11RepositoryAuthenticationType = new SdtRepositoryAuthenticationType(context);
            AV11RepositoryAuthenticationType.gxTpr_Name = A344RepAutTypeName;
            AV11RepositoryAuthenticationType.gxTpr_Description = A356RepAutTypeDsc;
            AV12RepositoryAuthenticationTypes.Add(AV11RepositoryAuthenticationType, 0);
            // Moves to the next row; the loop ends once the cursor status reaches 101.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // With no rows the result is an empty collection, and the error object is the one from
         // the successful connection call.
         if ( AV17GXLvl6 == 0 )
         {
            AV14TxtDebug = "When none";
         }
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors is empty because the cursor is already closed after the loop. Connections
      /// close only for a standalone run.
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

      /// <summary>
      /// Sets up the one-element buffers that getResults fills and hands them to the provider in
      /// the order of buf indexes 0 to 3.
      /// </summary>
      public override void initialize( )
      {
         AV9CacheRepository = new SdtCacheRepository(context);
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P00482_A1RepId = new int[1] ;
         P00482_A344RepAutTypeName = new string[] {""} ;
         P00482_A356RepAutTypeDsc = new string[] {""} ;
         P00482_n356RepAutTypeDsc = new bool[] {false} ;
         A344RepAutTypeName = "";
         A356RepAutTypeDsc = "";
         AV11RepositoryAuthenticationType = new SdtRepositoryAuthenticationType(context);
         AV14TxtDebug = "";
         pr_default = new DataStoreProvider(context, new repositorygetallauthenticationtypes__default(),
            new Object[][] {
                new Object[] {
               P00482_A1RepId, P00482_A344RepAutTypeName, P00482_A356RepAutTypeDsc, P00482_n356RepAutTypeDsc
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV17GXLvl6 ;
      private int A1RepId ;
      private string scmdbuf ;
      private string A344RepAutTypeName ;
      private string A356RepAutTypeDsc ;
      private string AV14TxtDebug ;
      private bool n356RepAutTypeDsc ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00482_A1RepId ;
      private string[] P00482_A344RepAutTypeName ;
      private string[] P00482_A356RepAutTypeDsc ;
      private bool[] P00482_n356RepAutTypeDsc ;
      private IGxCollection aP0_RepositoryAuthenticationTypes ;
      private SdtErrorSDT aP1_Error ;
      [ObjectCollection(ItemType=typeof( SdtRepositoryAuthenticationType ))]
      private IGxCollection AV12RepositoryAuthenticationTypes ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV10Error ;
      private SdtRepositoryAuthenticationType AV11RepositoryAuthenticationType ;
   }

   /// <summary>
   /// Defines the single RepAutType select used above; the static definition array is built on the
   /// first getCursors call.
   /// </summary>
   public class repositorygetallauthenticationtypes__default : DataStoreHelperBase, IDataStoreHelper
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
          Object[] prmP00482;
          prmP00482 = new Object[] {
          new ParDef("@AV9CacheRepository__Id",SqlDbType.Int,9,0)
          };
          // The select reads without locks (NOLOCK), and its only key is the int repository id.
          def= new CursorDef[] {
              new CursorDef("P00482", "SELECT [RepId], [RepAutTypeName], [RepAutTypeDsc] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00482,100, 0,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The name is read up to 60 characters and the description up to 120; buf[3] records
             // whether column 3, the description, was NULL.
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 60);
                ((string[]) buf[2])[0] = rslt.getString(3, 120);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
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
                // The single parameter is the repository id, cast to int to match its ParDef.
                stmt.SetParameter(1, (int)parms[0]);
                return;
       }
    }

 }

}
