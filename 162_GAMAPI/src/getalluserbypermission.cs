/*
 * Returns the users who hold a named permission through a role other than a given role, together
 * with an error object. The work runs in executePrivate. It looks up the role entries that carry
 * the permission, opens the cache repository, and loads every non-deleted user. For each role
 * entry, each user is then checked against the UserMemAppRole table with cursor P004O2, which the
 * nested __default helper defines and binds. Matching users are collected without duplicates in
 * AV15Users. Any nonzero error code from the first two lookups skips the scan, so the caller gets
 * an empty list and that error.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
   public class getalluserbypermission : GXProcedure
   {
      public getalluserbypermission( )
      {
         // A procedure built this way owns a fresh context and loads its data stores itself, so
         // IsMain is set and cleanup later closes the context's connections.
         context = new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public getalluserbypermission( IGxContext context )
      {
         // This constructor shares the caller's context, so IsMain is false and cleanup leaves the
         // caller's connections open.
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_AppTypePrmName ,
                           long aP1_RoleId ,
                           out IGxCollection aP2_Users ,
                           out SdtErrorSDT aP3_Error )
      {
         // The output collections must be created before initialize and executePrivate run,
         // because executePrivate adds matches to AV15Users and reads AV12Error.
         this.AV9AppTypePrmName = aP0_AppTypePrmName;
         this.AV14RoleId = aP1_RoleId;
         this.AV15Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API");
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_Users=this.AV15Users;
         aP3_Error=this.AV12Error;
      }

      public SdtErrorSDT executeUdp( string aP0_AppTypePrmName ,
                                     long aP1_RoleId ,
                                     out IGxCollection aP2_Users )
      {
         // The error is written to the aP3_Error field and also returned, so callers that only
         // want the error can use the return value.
         execute(aP0_AppTypePrmName, aP1_RoleId, out aP2_Users, out aP3_Error);
         return AV12Error ;
      }

      public void executeSubmit( string aP0_AppTypePrmName ,
                                 long aP1_RoleId ,
                                 out IGxCollection aP2_Users ,
                                 out SdtErrorSDT aP3_Error )
      {
         getalluserbypermission objgetalluserbypermission;
         // A separate instance gets its own parameters and collections, and its executePrivate is
         // queued on a thread-pool thread through executePrivateCatch.
         objgetalluserbypermission = new getalluserbypermission();
         objgetalluserbypermission.AV9AppTypePrmName = aP0_AppTypePrmName;
         objgetalluserbypermission.AV14RoleId = aP1_RoleId;
         objgetalluserbypermission.AV15Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API");
         objgetalluserbypermission.AV12Error = new SdtErrorSDT(context) ;
         objgetalluserbypermission.context.SetSubmitInitialConfig(context);
         objgetalluserbypermission.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgetalluserbypermission);
         aP2_Users=this.AV15Users;
         aP3_Error=this.AV12Error;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getalluserbypermission)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Any exception from the background run is written to the event log and not rethrown,
            // since no caller is waiting on that thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The error goes through the temporary and is copied back, so AV12Error ends up holding
         // whatever getallrolesbypermissionname reported.
         GXt_SdtErrorSDT1 = AV12Error;
         new getallrolesbypermissionname(context ).execute(  AV9AppTypePrmName, out  AV16RoleAppTypePrms, out  GXt_SdtErrorSDT1) ;
         AV12Error = GXt_SdtErrorSDT1;
         if ( AV12Error.gxTpr_Code == 0 )
         {
            // Only the repository's Id is used later, as the RepId filter of the membership query.
            new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
         }
         if ( AV12Error.gxTpr_Code == 0 )
         {
            // GeneXus collections are indexed from 1, so both loops run from 1 up to Count
            // inclusive.
            AV23GXV1 = 1;
            while ( AV23GXV1 <= AV16RoleAppTypePrms.Count )
            {
               AV17RoleAppTypePrm = ((SdtRoleAppTypePrmSDT)AV16RoleAppTypePrms.Item(AV23GXV1));
               // Entries for the role passed in are skipped. For example, with RoleId 5 and
               // entries for roles 5 and 7, only users linked through role 7 are gathered.
               if ( AV17RoleAppTypePrm.gxTpr_Roleid != AV14RoleId )
               {
                  // Only the deleted flag is set on the shared filter, so every non-deleted user
                  // is loaded again for each role entry that is checked.
                  AV18UsersFilterSDT.gxTpr_Isdeleted = false;
                  GXt_SdtErrorSDT1 = AV12Error;
                  new getallusers(context ).execute(  AV18UsersFilterSDT, out  AV19UsersAux, out  GXt_SdtErrorSDT1) ;
                  AV12Error = GXt_SdtErrorSDT1;
                  AV24GXV2 = 1;
                  while ( AV24GXV2 <= AV19UsersAux.Count )
                  {
                     // The cursor is opened with three values: the user's Id, the repository Id
                     // and the role Id. setParameters binds them in that order to the three query
                     // parameters.
                     AV20UserSDT = ((SdtUserSDT)AV19UsersAux.Item(AV24GXV2));
                     /* Using cursor P004O2 */
                     pr_default.execute(0, new Object[] {AV20UserSDT.gxTpr_Id, AV11CacheRepository.gxTpr_Id, AV17RoleAppTypePrm.gxTpr_Roleid});
                     // Status 101 marks the end of the cursor's rows. A user is added only when
                     // not already in the result, so a user matched by several membership rows,
                     // or listed under several roles, appears once.
                     while ( (pr_default.getStatus(0) != 101) )
                     {
                        // Each readNext refills the one-element P004O2 buffers through getResults,
                        // and these lines copy the current row out of them.
                        A494UserMemAppRoleRoleId = P004O2_A494UserMemAppRoleRoleId[0];
                        A1RepId = P004O2_A1RepId[0];
                        A38UserId = P004O2_A38UserId[0];
                        A493UserMemAppRoleAppId = P004O2_A493UserMemAppRoleAppId[0];
                        if ( ! IsUserListed( AV20UserSDT) )
                        {
                           AV15Users.Add(AV20UserSDT, 0);
                        }
                        pr_default.readNext(0);
                     }
                     pr_default.close(0);
                     AV24GXV2 = (int)(AV24GXV2+1);
                  }
               }
               AV23GXV1 = (int)(AV23GXV1+1);
            }
            // Both branches call cleanup, so connections and the application exit are handled
            // whether or not the scan ran.
            cleanup();
         }
         else
         {
            cleanup();
            return  ;
         }
      }

      /// <summary>
      /// A linear search by user Id over the 1-based result list, so each check costs time in
      /// proportion to the number of users already collected.
      /// </summary>
      private bool IsUserListed( SdtUserSDT user )
      {
         for ( int i = 1 ; i <= AV15Users.Count ; i++ )
         {
            if ( ((SdtUserSDT)AV15Users.Item(i)).gxTpr_Id == user.gxTpr_Id )
            {
               return true;
            }
         }
         return false;
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections. One that borrowed
         // a caller's context leaves them open.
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
         // Allocates every working object before executePrivate runs, because the loops and the
         // service calls write into these instances.
         AV16RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API");
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV17RoleAppTypePrm = new SdtRoleAppTypePrmSDT(context);
         AV18UsersFilterSDT = new SdtUserFilterSDT(context);
         GXt_SdtErrorSDT1 = new SdtErrorSDT(context);
         AV19UsersAux = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API");
         AV20UserSDT = new SdtUserSDT(context);
         scmdbuf = "";
         // One-element arrays act as row buffers. The provider passes them as buf to getResults,
         // in the same order as they appear in the array below.
         P004O2_A494UserMemAppRoleRoleId = new long[1] ;
         P004O2_A1RepId = new int[1] ;
         P004O2_A38UserId = new long[1] ;
         P004O2_A493UserMemAppRoleAppId = new long[1] ;
         pr_default = new DataStoreProvider(context, new getalluserbypermission__default(),
            new Object[][] {
                new Object[] {
               P004O2_A494UserMemAppRoleRoleId, P004O2_A1RepId, P004O2_A38UserId, P004O2_A493UserMemAppRoleAppId
               }
            }
         );
         // Clears the context's error code before the procedure runs.
         context.Gx_err = 0;
      }

      private int AV23GXV1 ;
      private int AV24GXV2 ;
      private int A1RepId ;
      /// <summary>
      /// The role whose own permission entries are left out of the search.
      /// </summary>
      private long AV14RoleId ;
      private long A494UserMemAppRoleRoleId ;
      private long A38UserId ;
      private long A493UserMemAppRoleAppId ;
      private string AV9AppTypePrmName ;
      private string scmdbuf ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private long[] P004O2_A494UserMemAppRoleRoleId ;
      private int[] P004O2_A1RepId ;
      private long[] P004O2_A38UserId ;
      private long[] P004O2_A493UserMemAppRoleAppId ;
      private IGxCollection aP2_Users ;
      private SdtErrorSDT aP3_Error ;
      [ObjectCollection(ItemType=typeof( SdtUserSDT ))]
      private IGxCollection AV19UsersAux ;
      [ObjectCollection(ItemType=typeof( SdtUserSDT ))]
      private IGxCollection AV15Users ;
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
      private IGxCollection AV16RoleAppTypePrms ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtErrorSDT AV12Error ;
      /// <summary>
      /// A temporary that passes AV12Error into service calls and receives the error they return.
      /// </summary>
      private SdtErrorSDT GXt_SdtErrorSDT1 ;
      private SdtUserSDT AV20UserSDT ;
      private SdtRoleAppTypePrmSDT AV17RoleAppTypePrm ;
      private SdtUserFilterSDT AV18UsersFilterSDT ;
   }

   public class getalluserbypermission__default : DataStoreHelperBase, IDataStoreHelper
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
      // The cursor definitions are kept in a static field and built once, on first use, then
      // shared by every helper instance.
      if ( def == null )
      {
         Object[] prmP004O2;
         // Parameter types match the bound values: the user and role Ids as 12-digit decimals, and
         // the repository Id as a 9-digit int.
         prmP004O2 = new Object[] {
         new Object[] {"@AV20UserSDT__Id",SqlDbType.Decimal,12,0} ,
         new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0} ,
         new Object[] {"@AV17RoleAppTypePrm__Roleid",SqlDbType.Decimal,12,0}
         } ;
         def= new CursorDef[] {
             new CursorDef("P004O2", "SELECT [UserMemAppRoleRoleId], [RepId], [UserId], [UserMemAppRoleAppId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE ([UserId] = @AV20UserSDT__Id and [RepId] = @AV11CacheRepository__Id) AND ([UserMemAppRoleRoleId] = @AV17RoleAppTypePrm__Roleid) ORDER BY [UserId], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004O2,100, GxCacheFrequency.OFF ,false,false )
          };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Reads columns 1 to 4 of the current row into the buffers in SELECT order: role Id,
            // repository Id, user Id, app Id.
            case 0 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               return;
      }
   }

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      switch ( cursor )
      {
            // Binds the three values given to pr_default.execute in the same order as the @
            // parameters of the query, casting each to the type it was boxed as.
            case 0 :
               stmt.SetParameter(1, (long)parms[0]);
               stmt.SetParameter(2, (int)parms[1]);
               stmt.SetParameter(3, (long)parms[2]);
               return;
      }
   }
}
}
