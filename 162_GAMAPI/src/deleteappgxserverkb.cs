/*
 * Deletes every application with a given name in the caller's repository, together with its
 * application roles and the user memberships in those roles. It first resolves the repository
 * connection, the user login and the application; any nonzero error code ends the run before
 * anything is deleted. Next, cursor 0 finds the named applications and, for each one, cursor 1
 * lists its roles; every (application id, role id) pair is added to one collection. Three passes
 * over that collection then delete the memberships found by cursor 2, then the roles, then the
 * applications. One commit follows the last pass.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GAM.API
{
   /// <summary>
   /// The inputs, the cursor row buffers and the working business objects are fields, so initialize
   /// and executePrivate can share them.
   /// </summary>
   public class deleteappgxserverkb : GXProcedure
   {
      /// <summary>
      /// A-prefixed fields hold the current row, copied out of the single-element cursor buffers
      /// after each read.
      /// </summary>
      private int A1RepId ;
      private int AV15count ;
      private int AV31RepIdAux ;
      private long AV26UserIds ;
      private long AV21kbAdminRoleId ;
      private long AV8AppId ;
      private long AV11AppTypeId ;
      private long A131AppId ;
      private long A487AppRoleAppId ;
      private long A488AppRoleRoleId ;
      private long AV32UserMemAppRoleAppIdAux ;
      private long AV33UserMemAppRoleRoleIdAux ;
      private long A494UserMemAppRoleRoleId ;
      private long A493UserMemAppRoleAppId ;
      private long A38UserId ;
      private string AV25UserAuthTypeName ;
      private string AV24RoleDsc ;
      private string scmdbuf ;
      private string A310AppName ;
      private string A311AppGUID ;
      private DateTime A489AppRoleCreDate ;
      private bool n489AppRoleCreDate ;
      private string AV22KbName ;
      private string AV29UserName ;
      private string AV19errorMessage ;
      private string AV27UserLogin ;
      private IGxDataStore dsDefault ;
      private string aP3_errorMessage ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that getResults fills for cursor 0 on each row read; they are bound to
      /// the cursor by their position in the Object[][] built in initialize.
      /// </summary>
      private long[] P004J2_A131AppId ;
      private string[] P004J2_A310AppName ;
      private int[] P004J2_A1RepId ;
      private string[] P004J2_A311AppGUID ;
      private long[] P004J3_A487AppRoleAppId ;
      private int[] P004J3_A1RepId ;
      private DateTime[] P004J3_A489AppRoleCreDate ;
      private bool[] P004J3_n489AppRoleCreDate ;
      private long[] P004J3_A488AppRoleRoleId ;
      private long[] P004J4_A494UserMemAppRoleRoleId ;
      private long[] P004J4_A493UserMemAppRoleAppId ;
      private int[] P004J4_A1RepId ;
      private long[] P004J4_A38UserId ;
      /// <summary>
      /// Collects one (application id, role id) item per role found; all three delete passes walk
      /// it by 1-based index in the order it was filled.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtDeletedItems ))]
      private IGxCollection AV17DeletedItems ;
      private SdtApplication AV9ApplicationBC ;
      private SdtApplicationRole AV23RoleBC ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV12AuthenticationType ;
      private SdtCacheConnectionCli AV13CacheConnectionCli ;
      private SdtDeletedItems AV16DeletedItem ;
      private SdtErrorSDT AV18Error ;
      private SdtErrorSDT AV20GAMError ;
      private SdtUserMemAppRole AV28USerMemAppRole ;

      /// <summary>
      /// This instance owns its context, so IsMain is true and cleanup closes the connections.
      /// </summary>
      public deleteappgxserverkb( ) : base()
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// This instance runs inside the caller's context, so IsMain is false and the caller's
      /// connections stay open.
      /// </summary>
      public deleteappgxserverkb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously; the out parameter is empty when every step succeeded, or holds the
      /// last message recorded.
      /// </summary>
      public void execute( string aP0_KbName ,
                           string aP1_UserAuthTypeName ,
                           string aP2_UserName ,
                           out string aP3_errorMessage )
      {
         this.AV22KbName = aP0_KbName;
         this.AV25UserAuthTypeName = aP1_UserAuthTypeName;
         this.AV29UserName = aP2_UserName;
         this.AV19errorMessage = "" ;
         initialize();
         executePrivate();
         aP3_errorMessage=this.AV19errorMessage;
      }

      /// <summary>
      /// Same run as execute, but the message is returned instead of passed out.
      /// </summary>
      public string executeUdp( string aP0_KbName ,
                                string aP1_UserAuthTypeName ,
                                string aP2_UserName )
      {
         this.AV22KbName = aP0_KbName;
         this.AV25UserAuthTypeName = aP1_UserAuthTypeName;
         this.AV29UserName = aP2_UserName;
         this.AV19errorMessage = "" ;
         initialize();
         executePrivate();
         aP3_errorMessage=this.AV19errorMessage;
         return AV19errorMessage ;
      }

      /// <summary>
      /// Runs on a fresh instance in the thread pool. The out parameter gets this instance's
      /// message at queuing time, not the background run's result.
      /// </summary>
      public void executeSubmit( string aP0_KbName ,
                                 string aP1_UserAuthTypeName ,
                                 string aP2_UserName ,
                                 out string aP3_errorMessage )
      {
         deleteappgxserverkb objdeleteappgxserverkb;
         objdeleteappgxserverkb = new deleteappgxserverkb();
         objdeleteappgxserverkb.AV22KbName = aP0_KbName;
         objdeleteappgxserverkb.AV25UserAuthTypeName = aP1_UserAuthTypeName;
         objdeleteappgxserverkb.AV29UserName = aP2_UserName;
         objdeleteappgxserverkb.AV19errorMessage = "" ;
         // Copies the caller's submit configuration into the new instance's own context before it
         // starts.
         objdeleteappgxserverkb.context.SetSubmitInitialConfig(context);
         objdeleteappgxserverkb.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objdeleteappgxserverkb);
         aP3_errorMessage=this.AV19errorMessage;
      }

      /// <summary>
      /// Exceptions from the background run are written to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((deleteappgxserverkb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Supplies the repository (id, namespace) and client connection that every later lookup
         // uses.
         new gamgetrepositoryconnection(context ).execute( out  AV14CacheRepository, out  AV13CacheConnectionCli, out  AV18Error) ;
         if ( ! ( 0 == AV18Error.gxTpr_Code ) )
         {
            AV19errorMessage = AV18Error.gxTpr_Message;
            cleanup();
            return  ;
         }
         // Builds the login as namespace, auth type name and user name joined by backslashes; for
         // example "ns", "local" and " bob " give "ns\local\bob". Only the namespace and the user
         // name are trimmed.
         AV27UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + AV25UserAuthTypeName + "\\" + StringUtil.Trim( AV29UserName) ;
         new gamusergivenlogingetid(context ).execute( AV14CacheRepository, AV13CacheConnectionCli, AV27UserLogin, out  AV12AuthenticationType, out  AV26UserIds, out  AV18Error) ;
         if ( ! ( 0 == AV18Error.gxTpr_Code ) )
         {
            AV19errorMessage = AV18Error.gxTpr_Message;
            cleanup();
            return  ;
         }
         AV24RoleDsc = "KBAdmin";
         new gamrolegivennamegetid(context ).execute( AV14CacheRepository, AV24RoleDsc, out  AV21kbAdminRoleId, out  AV20GAMError) ;
         // A nonzero code here ends the procedure before any cursor or delete runs.
         new gamappgivennamegetid(context ).execute( AV14CacheRepository, AV22KbName, out  AV8AppId, out  AV11AppTypeId, out  AV18Error) ;
         if ( ! ( 0 == AV18Error.gxTpr_Code ) )
         {
            cleanup();
            return  ;
         }
         /* Using cursor P004J2 */
         pr_default.execute(0, new Object[] {AV14CacheRepository.gxTpr_Id, AV22KbName});
         // Status 101 means the rows are exhausted, so this loop visits each application with this
         // name in the repository.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A131AppId = P004J2_A131AppId[0];
            A310AppName = P004J2_A310AppName[0];
            A1RepId = P004J2_A1RepId[0];
            A311AppGUID = P004J2_A311AppGUID[0];
            /* Using cursor P004J3 */
            pr_default.execute(1, new Object[] {AV14CacheRepository.gxTpr_Id, A131AppId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A487AppRoleAppId = P004J3_A487AppRoleAppId[0];
               A1RepId = P004J3_A1RepId[0];
               A489AppRoleCreDate = P004J3_A489AppRoleCreDate[0];
               n489AppRoleCreDate = P004J3_n489AppRoleCreDate[0];
               A488AppRoleRoleId = P004J3_A488AppRoleRoleId[0];
               AV16DeletedItem = new SdtDeletedItems(context);
               AV16DeletedItem.gxTpr_Appid = A131AppId;
               AV16DeletedItem.gxTpr_Approleroleid = A488AppRoleRoleId;
               AV17DeletedItems.Add(AV16DeletedItem, 0);
               pr_default.readNext(1);
            }
            pr_default.close(1);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // First pass: for each collected pair, deletes every user membership in that application
         // role.
         AV15count = 1;
         while ( AV15count <= AV17DeletedItems.Count )
         {
            // Cursor 2 takes its parameters from these auxiliary variables, in repository,
            // application, role order.
            AV31RepIdAux = AV14CacheRepository.gxTpr_Id;
            AV32UserMemAppRoleAppIdAux = ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Appid;
            AV33UserMemAppRoleRoleIdAux = ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Approleroleid;
            /* Using cursor P004J4 */
            pr_default.execute(2, new Object[] {AV31RepIdAux, AV32UserMemAppRoleAppIdAux, AV33UserMemAppRoleRoleIdAux});
            while ( (pr_default.getStatus(2) != 101) )
            {
               A494UserMemAppRoleRoleId = P004J4_A494UserMemAppRoleRoleId[0];
               A493UserMemAppRoleAppId = P004J4_A493UserMemAppRoleAppId[0];
               A1RepId = P004J4_A1RepId[0];
               A38UserId = P004J4_A38UserId[0];
               // Loads the membership by its full key (user, repository, application, role) before
               // deleting it.
               AV28USerMemAppRole.Load(A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId);
               AV28USerMemAppRole.Delete();
               // A failed membership delete only records its first message and the loop goes on. A
               // later failure overwrites the message, and the role and application passes still
               // run.
               if ( AV28USerMemAppRole.Fail() )
               {
                  AV19errorMessage = "UserMemmAppRole: " + ((SdtMessages_Message)AV28USerMemAppRole.GetMessages().Item(1)).gxTpr_Description;
               }
               pr_default.readNext(2);
            }
            pr_default.close(2);
            AV15count = (int)(AV15count+1);
         }
         // Second pass: deletes each application role. The memberships that refer to these roles
         // were removed in the first pass.
         AV15count = 1;
         while ( AV15count <= AV17DeletedItems.Count )
         {
            AV23RoleBC.Load(AV14CacheRepository.gxTpr_Id, ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Appid, ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Approleroleid);
            AV23RoleBC.Delete();
            // The first failed role delete stops the procedure here, before CommitDataStores runs.
            if ( AV23RoleBC.Fail() )
            {
               AV19errorMessage = "RoleBC: " + ((SdtMessages_Message)AV23RoleBC.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               return  ;
            }
            AV15count = (int)(AV15count+1);
         }
         AV15count = 1;
         // The same application id repeats once per role, in consecutive items, so an item whose id
         // matches the previous item's is skipped and each application is deleted once.
         while ( AV15count <= AV17DeletedItems.Count )
         {
            // For example, items (5,1), (5,2) and (7,1) delete application 5 at item 1, skip item
            // 2 and delete application 7 at item 3. An application with no roles never enters the
            // collection, so it is not deleted.
            if ( AV15count > 1 && ((SdtDeletedItems)AV17DeletedItems.Item(AV15count-1)).gxTpr_Appid == ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Appid )
            {
               AV15count = (int)(AV15count+1);
               continue;
            }
            AV9ApplicationBC.Load(AV14CacheRepository.gxTpr_Id, ((SdtDeletedItems)AV17DeletedItems.Item(AV15count)).gxTpr_Appid);
            AV9ApplicationBC.Delete();
            if ( AV9ApplicationBC.Fail() )
            {
               AV19errorMessage = "ApplicationBC: " + ((SdtMessages_Message)AV9ApplicationBC.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               return  ;
            }
            AV15count = (int)(AV15count+1);
         }
         // This is the only commit, reached only when no role or application delete failed.
         context.CommitDataStores( "DeleteAppGxServerKb");
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance created its own context.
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
      /// Creates the working objects and the row buffers. The buffer groups passed to the provider
      /// must stay in cursor order 0, 1, 2, with each group ordered like the buffer indexes in
      /// getResults.
      /// </summary>
      public override void initialize( )
      {
         AV14CacheRepository = new SdtCacheRepository(context);
         AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV18Error = new SdtErrorSDT(context);
         AV27UserLogin = "";
         AV12AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV26UserIds = 0;
         AV24RoleDsc = "";
         AV20GAMError = new SdtErrorSDT(context);
         scmdbuf = "";
         P004J2_A131AppId = new long[1] ;
         P004J2_A310AppName = new string[] {""} ;
         P004J2_A1RepId = new int[1] ;
         P004J2_A311AppGUID = new string[] {""} ;
         A310AppName = "";
         A311AppGUID = "";
         P004J3_A487AppRoleAppId = new long[1] ;
         P004J3_A1RepId = new int[1] ;
         P004J3_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P004J3_n489AppRoleCreDate = new bool[] {false} ;
         P004J3_A488AppRoleRoleId = new long[1] ;
         A489AppRoleCreDate = DateTime.MinValue;
         AV16DeletedItem = new SdtDeletedItems(context);
         AV17DeletedItems = new GxObjectCollection( context, "DeletedItems", "GAM", "SdtDeletedItems", "GAM.API");
         P004J4_A494UserMemAppRoleRoleId = new long[1] ;
         P004J4_A493UserMemAppRoleAppId = new long[1] ;
         P004J4_A1RepId = new int[1] ;
         P004J4_A38UserId = new long[1] ;
         AV28USerMemAppRole = new SdtUserMemAppRole(context);
         AV23RoleBC = new SdtApplicationRole(context);
         AV9ApplicationBC = new SdtApplication(context);
         pr_default = new DataStoreProvider(context, new deleteappgxserverkb__default(),
            new Object[][] {
                new Object[] {
               P004J2_A131AppId, P004J2_A310AppName, P004J2_A1RepId, P004J2_A311AppGUID
               }
               , new Object[] {
               P004J3_A487AppRoleAppId, P004J3_A1RepId, P004J3_A489AppRoleCreDate, P004J3_n489AppRoleCreDate, P004J3_A488AppRoleRoleId
               }
               , new Object[] {
               P004J4_A494UserMemAppRoleRoleId, P004J4_A493UserMemAppRoleAppId, P004J4_A1RepId, P004J4_A38UserId
               }
            }
         );
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Defines the SQL for the three cursors and maps their parameters and result columns to the
   /// procedure's buffers.
   /// </summary>
   public class deleteappgxserverkb__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and then shared by all
      /// instances.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP004J2;
         prmP004J2 = new Object[] {
         new Object[] {"@AV14CacheRepository__Id",SqlDbType.Int,9,0} ,
         new Object[] {"@AV22KbName",SqlDbType.VarChar,140,0}
         };
         Object[] prmP004J3;
         prmP004J3 = new Object[] {
         new Object[] {"@AV14CacheRepository__Id",SqlDbType.Int,9,0} ,
         new Object[] {"@AppId",SqlDbType.Decimal,12,0}
         };
         Object[] prmP004J4;
         prmP004J4 = new Object[] {
         new Object[] {"@AV31RepIdAux",SqlDbType.Int,9,0} ,
         new Object[] {"@AV32UserMemAppRoleAppIdAux",SqlDbType.Decimal,12,0} ,
         new Object[] {"@AV33UserMemAppRoleRoleIdAux",SqlDbType.Decimal,12,0}
         };
         // Each query reads with NOLOCK and filters on the repository first; parameter names match
         // the prm arrays above by position.
         def = new CursorDef[] {
             new CursorDef("P004J2", "SELECT [AppId], [AppName], [RepId], [AppGUID] FROM [Application] WITH (NOLOCK) WHERE [RepId] = @AV14CacheRepository__Id and [AppName] = @AV22KbName ORDER BY [RepId], [AppName] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004J2,100,0,true,false )
            ,new CursorDef("P004J3", "SELECT [AppRoleAppId], [RepId], [AppRoleCreDate], [AppRoleRoleId] FROM [ApplicationRole] WITH (NOLOCK) WHERE [RepId] = @AV14CacheRepository__Id and [AppRoleAppId] = @AppId ORDER BY [RepId], [AppRoleAppId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004J3,100,0,false,false )
            ,new CursorDef("P004J4", "SELECT [UserMemAppRoleRoleId], [UserMemAppRoleAppId], [RepId], [UserId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE [RepId] = @AV31RepIdAux and [UserMemAppRoleAppId] = @AV32UserMemAppRoleAppIdAux and [UserMemAppRoleRoleId] = @AV33UserMemAppRoleRoleIdAux ORDER BY [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004J4,100,0,true,false )
         };
      }
   }

   /// <summary>
   /// Copies 1-based result columns into element 0 of each buffer; cursor 1 also records whether
   /// the creation date column was null.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 254);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((string[]) buf[3])[0] = rslt.getString(4, 40);
               return;
            case 1 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((long[]) buf[4])[0] = rslt.getLong(4);
               return;
            case 2 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               return;
      }
   }

   /// <summary>
   /// The parms order is the array passed to pr_default.execute. The casts require the repository
   /// id as int and the application and role ids as long.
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
            case 1 :
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (long)parms[1]);
               return;
            case 2 :
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (long)parms[1]);
               stmt.SetParameter(3, (long)parms[2]);
               return;
      }
   }

}
}
