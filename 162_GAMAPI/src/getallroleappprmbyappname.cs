/*
 * Returns one role's permissions for the application named by the caller, with each permission's
 * type taken from the RoleAppPrm table. The procedure opens the repository connection and turns
 * the application name into an application id and an application type id. It then has
 * getallroleapptypeprm build the collection filtered by role and application type, and, if that
 * succeeds, passes the same collection to getallroleapptypeprmnotassigned. Finally it looks up
 * each item in RoleAppPrm with the single cursor defined in getallroleappprmbyappname__default and
 * sets the item's permission type from the row it finds.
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
   public class getallroleappprmbyappname : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and data store, and IsMain makes cleanup close
      /// the connections when the run ends.
      /// </summary>
      public getallroleappprmbyappname( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry: shares the caller's context, so cleanup leaves its connections open for the
      /// caller.
      /// </summary>
      public getallroleappprmbyappname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
          dsDefault = context.GetDataStore("Default");
      }

      public new void release( )
      {
      }

      /// <summary>
      /// The collection and the error object are created fresh on every call before initialize, so
      /// after an early return the caller gets an empty collection.
      /// </summary>
      public void execute( long aP0_RoleId ,
                           string aP1_AppName ,
                           out IGxCollection aP2_RoleAppTypePrms ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV9RoleId = aP0_RoleId;
         this.AV17AppName = aP1_AppName;
         this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API");
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// Runs the same steps as execute and also returns the error object.
      /// </summary>
      public SdtErrorSDT executeUdp( long aP0_RoleId ,
                                     string aP1_AppName ,
                                     out IGxCollection aP2_RoleAppTypePrms )
      {
         this.AV9RoleId = aP0_RoleId;
         this.AV17AppName = aP1_AppName;
         this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API");
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
         return AV12Error ;
      }

      /// <summary>
      /// Runs the procedure on a thread-pool thread, using a new instance whose context is seeded
      /// from this one through SetSubmitInitialConfig; the call returns without waiting.
      /// </summary>
      public void executeSubmit( long aP0_RoleId ,
                                 string aP1_AppName ,
                                 out IGxCollection aP2_RoleAppTypePrms ,
                                 out SdtErrorSDT aP3_Error )
      {
         getallroleappprmbyappname objgetallroleappprmbyappname;
         objgetallroleappprmbyappname = new getallroleappprmbyappname();
         objgetallroleappprmbyappname.AV9RoleId = aP0_RoleId;
         objgetallroleappprmbyappname.AV17AppName = aP1_AppName;
         objgetallroleappprmbyappname.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API");
         objgetallroleappprmbyappname.AV12Error = new SdtErrorSDT(context) ;
         objgetallroleappprmbyappname.context.SetSubmitInitialConfig(context);
         objgetallroleappprmbyappname.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetallroleappprmbyappname);
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// Thread-pool entry: an exception from the background run is written to the event log rather
      /// than thrown, because no caller is waiting for it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getallroleappprmbyappname)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute(out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
         if ( 0 != AV12Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         // An unknown name ends the run with the lookup's error and the empty collection.
         new gamappgivennamegetid(context ).execute(  AV11CacheRepository,  AV17AppName, out  AV16AppId, out  AV8AppTypeId, out  AV12Error) ;
         if ( 0 != AV12Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         // The filter limits getallroleapptypeprm to this role and to the application type found
         // from the name.
         AV14RoleAppTypePrmFilter.gxTpr_Roleid = AV9RoleId;
         AV14RoleAppTypePrmFilter.gxTpr_Applicationtypeid = AV8AppTypeId;
         // This call replaces the collection created in execute with the one it returns.
         new getallroleapptypeprm(context ).execute(  AV14RoleAppTypePrmFilter, out  AV15RoleAppTypePrms, out  AV12Error) ;
         if ( 0 == AV12Error.gxTpr_Code )
         {
            // This call runs only if the first query succeeded, and it receives the collection by
            // ref so it works on the same list. The loop below runs whatever the final error code
            // is.
            new getallroleapptypeprmnotassigned(context ).execute(  AV14RoleAppTypePrmFilter, ref  AV15RoleAppTypePrms, out  AV12Error) ;
         }
         // Collection items are addressed from 1 to Count.
         AV20GXV1 = 1;
         while ( AV20GXV1 <= AV15RoleAppTypePrms.Count )
         {
            // This item's role id and permission id, together with the repository id and the
            // application id, are the four keys bound to cursor 0 in ParDef order. For example,
            // repository 1, role 10, application 7 and permission 55 select the RoleAppPrm row
            // with that full key.
            AV13RoleAppTypePrm = ((SdtRoleAppTypePrmSDT)AV15RoleAppTypePrms.Item(AV20GXV1));
            /* Using cursor P003M2 */
            pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV13RoleAppTypePrm.gxTpr_Roleid, AV16AppId, AV13RoleAppTypePrm.gxTpr_Permissionid});
            // No readNext is called and every path through the body breaks, so only the first
            // matching row is examined. When there is no row (status 101), the body is skipped and
            // the item's type stays as it came.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A169AppTypePrmId = P003M2_A169AppTypePrmId[0] ;
               A131AppId = P003M2_A131AppId[0] ;
               A2RoleId = P003M2_A2RoleId[0] ;
               A1RepId = P003M2_A1RepId[0] ;
               A315RoleAppPrmType = P003M2_A315RoleAppPrmType[0] ;
               // The stored type is one character. "D" and "A" are copied onto the item, while "N"
               // or any other value leaves the item's type unchanged.
               if ( StringUtil.StrCmp(A315RoleAppPrmType, "D") == 0 )
               {
                  AV13RoleAppTypePrm.gxTpr_Permissiontype = "D";
                  // After a "D" the row loop ends at once; the break further down ends it for
                  // every other value.
                  if (true) break;
               }
               else if ( StringUtil.StrCmp(A315RoleAppPrmType, "A") == 0 )
               {
                  AV13RoleAppTypePrm.gxTpr_Permissiontype = "A";
               }
               else if ( StringUtil.StrCmp(A315RoleAppPrmType, "N") == 0 )
               {
               }
               if (true) break;
            }
            // Closing the cursor on each pass lets the next item reopen it with new parameters.
            pr_default.close(0);
            AV20GXV1 = (int)(AV20GXV1+1);
         }
         cleanup();
      }

      /// <summary>
      /// Cursor 0 is already closed inside the loop. Connections are closed only for a standalone
      /// run.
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
      /// The one-element arrays are the buffers that getResults fills for cursor 0, and their order
      /// in the provider's Object[][] must match the buf indexes used there.
      /// </summary>
      public override void initialize( )
      {
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV14RoleAppTypePrmFilter = new SdtRoleAppTypePrmFilterSDT(context);
         AV13RoleAppTypePrm = new SdtRoleAppTypePrmSDT(context);
         scmdbuf = "";
         P003M2_A169AppTypePrmId = new long[1] ;
         P003M2_A131AppId = new long[1] ;
         P003M2_A2RoleId = new long[1] ;
         P003M2_A1RepId = new int[1] ;
         P003M2_A315RoleAppPrmType = new string[] {""} ;
         A315RoleAppPrmType = "";
         pr_default = new DataStoreProvider(context, new getallroleappprmbyappname__default(),
            new Object[][] {
                new Object[] {
               P003M2_A169AppTypePrmId, P003M2_A131AppId, P003M2_A2RoleId, P003M2_A1RepId, P003M2_A315RoleAppPrmType
               }
            }
         );
         context.Gx_err = 0;
      }

      private int AV20GXV1 ;
      private int A1RepId ;
      private long AV9RoleId ;
      private long AV16AppId ;
      private long AV8AppTypeId ;
      private long A169AppTypePrmId ;
      private long A131AppId ;
      private long A2RoleId ;
      private string AV17AppName ;
      private string scmdbuf ;
      private string A315RoleAppPrmType ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P003M2_A169AppTypePrmId ;
      private long[] P003M2_A131AppId ;
      private long[] P003M2_A2RoleId ;
      private int[] P003M2_A1RepId ;
      private string[] P003M2_A315RoleAppPrmType ;
      private IGxCollection aP2_RoleAppTypePrms ;
      private SdtErrorSDT aP3_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
      private IGxCollection AV15RoleAppTypePrms ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtErrorSDT AV12Error ;
      private SdtRoleAppTypePrmSDT AV13RoleAppTypePrm ;
      private SdtRoleAppTypePrmFilterSDT AV14RoleAppTypePrmFilter ;
   }

   /// <summary>
   /// Holds the SQL for the RoleAppPrm lookup; the definitions are built once into a static array
   /// on first use.
   /// </summary>
   public class getallroleappprmbyappname__default : DataStoreHelperBase, IDataStoreHelper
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
          Object[] prmP003M2;
          prmP003M2 = new Object[] {
          new ParDef("@AV11CacheRepository__Id",SqlDbType.Int,9,0) ,
          new ParDef("@AV13RoleAppTypePrm__Roleid",SqlDbType.Decimal,12,0) ,
          new ParDef("@AV16AppId",SqlDbType.Decimal,12,0) ,
          new ParDef("@AV13Role_1Permissionid",SqlDbType.Decimal,12,0)
          };
          // The WHERE clause fixes all four ORDER BY columns, so any matching rows share one key.
          // The read runs WITH (NOLOCK).
          def= new CursorDef[] {
              new CursorDef("P003M2", "SELECT [AppTypePrmId], [AppId], [RoleId], [RepId], [RoleAppPrmType] FROM [RoleAppPrm] WITH (NOLOCK) WHERE [RepId] = @AV11CacheRepository__Id and [RoleId] = @AV13RoleAppTypePrm__Roleid and [AppId] = @AV16AppId and [AppTypePrmId] = @AV13Role_1Permissionid ORDER BY [RepId], [RoleId], [AppId], [AppTypePrmId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003M2,1, 0,false,true )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Column order follows the SELECT: permission id, application id, role id, repository
             // id, then the one-character permission type.
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((int[]) buf[3])[0] = rslt.getInt(4);
                ((string[]) buf[4])[0] = rslt.getString(5, 1);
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
                // parms[0] is the repository id as an int; the other three are the Decimal(12,0)
                // ids passed as long.
                stmt.SetParameter(1, (int)parms[0]);
                stmt.SetParameter(2, (long)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                stmt.SetParameter(4, (long)parms[3]);
                return;
       }
    }

 }

}
