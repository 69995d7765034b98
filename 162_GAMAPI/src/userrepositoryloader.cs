/*
 * Loads the single UserRepository row for a user id and repository id into an SdtUserRepository.
 * executePrivate opens cursor P000M2 through the data store provider built in initialize. It
 * copies the two keys and the first row's security policy id and role id into the result, then
 * closes the cursor. The helper class userrepositoryloader__default holds the SQL, binds the two
 * parameters and unpacks each fetched row into one-element arrays shared with the procedure. If
 * the loop body never runs, the caller receives the freshly created, unfilled object.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Notifications;
using GeneXus.Management;
using GeneXus.SOAP;
using GeneXus.Security;
using GeneXus.Mail;
using System.Data;
using GeneXus.Data;
using System.Threading;
namespace GAM.API
{
   public class userrepositoryloader : GXProcedure
   {
      public userrepositoryloader( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         // The default data store is looked up in both constructors, so it is set whichever
         // context the instance uses.
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public userrepositoryloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( long aP0_UserId ,
                           int aP1_RepId ,
                           out SdtUserRepository aP2_Gxm1userrepository )
      {
         this.A38UserId = aP0_UserId;
         this.A1RepId = aP1_RepId;
         // initialize creates another SdtUserRepository right after this, so this object is
         // replaced and the one returned is the one made in initialize.
         this.Gxm1userrepository = new SdtUserRepository(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      public SdtUserRepository executeUdp( long aP0_UserId ,
                                           int aP1_RepId )
      {
         this.A38UserId = aP0_UserId;
         this.A1RepId = aP1_RepId;
         this.Gxm1userrepository = new SdtUserRepository(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1userrepository=this.Gxm1userrepository;
         return Gxm1userrepository ;
      }

      public void executeSubmit( long aP0_UserId ,
                                 int aP1_RepId ,
                                 out SdtUserRepository aP2_Gxm1userrepository )
      {
         userrepositoryloader objuserrepositoryloader;
         objuserrepositoryloader = new userrepositoryloader();
         objuserrepositoryloader.A38UserId = aP0_UserId;
         objuserrepositoryloader.A1RepId = aP1_RepId;
         objuserrepositoryloader.Gxm1userrepository = new SdtUserRepository(context) ;
         objuserrepositoryloader.context.SetSubmitInitialConfig(context);
         objuserrepositoryloader.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objuserrepositoryloader);
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userrepositoryloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         /* Using cursor P000M2 */
         pr_default.execute(0, new Object[] {A38UserId, A1RepId});
         // The loop runs while the cursor status is not 101 and leaves after the first row through
         // break, so at most one row is copied.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The provider writes the current row into element 0 of the one-element P000M2 arrays
            // registered in initialize.
            A60UserSecPolId = P000M2_A60UserSecPolId[0] ;
            // The null flags are read, but the SDT gets the int value either way, so a null column
            // arrives as whatever getInt produced.
            n60UserSecPolId = P000M2_n60UserSecPolId[0] ;
            A503UserRoleId = P000M2_A503UserRoleId[0] ;
            n503UserRoleId = P000M2_n503UserRoleId[0] ;
            Gxm1userrepository.gxTpr_Userid = A38UserId ;
            Gxm1userrepository.gxTpr_Repid = A1RepId ;
            Gxm1userrepository.gxTpr_Usersecpolid = A60UserSecPolId ;
            Gxm1userrepository.gxTpr_Userroleid = A503UserRoleId ;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            break;
         }
         // The cursor is closed here, after the early break as well, and before cleanup.
         pr_default.close(0);
         cleanup();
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
         scmdbuf = "" ;
         // Each buffer has length 1 because one row is held at a time. Their order in the array
         // below must match the buf indices that getResults writes.
         P000M2_A38UserId = new long [1] ;
         P000M2_A1RepId = new int [1] ;
         P000M2_A60UserSecPolId = new int [1] ;
         P000M2_n60UserSecPolId = new bool [] {false} ;
         P000M2_A503UserRoleId = new int [1] ;
         P000M2_n503UserRoleId = new bool [] {false} ;
         Gxm1userrepository = new SdtUserRepository(context);
         // The Object[][] holds one buffer set per cursor, so entry 0 here pairs with cursor 0 in
         // getCursors, getResults and setParameters.
         pr_default = new DataStoreProvider(context, new userrepositoryloader__default(),
            new Object[][] {
                new Object[] {
               P000M2_A38UserId, P000M2_A1RepId, P000M2_A60UserSecPolId, P000M2_n60UserSecPolId, P000M2_A503UserRoleId, P000M2_n503UserRoleId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private int A60UserSecPolId ;
      private int A503UserRoleId ;
      private long A38UserId ;
      private string scmdbuf ;
      private bool n60UserSecPolId ;
      private bool n503UserRoleId ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P000M2_A38UserId ;
      private int[] P000M2_A1RepId ;
      private int[] P000M2_A60UserSecPolId ;
      private bool[] P000M2_n60UserSecPolId ;
      private int[] P000M2_A503UserRoleId ;
      private bool[] P000M2_n503UserRoleId ;
      private SdtUserRepository aP2_Gxm1userrepository ;
      private SdtUserRepository Gxm1userrepository ;
   }

   public class userrepositoryloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static and built only on the first getCursors call, so all instances share the same
      /// cursor definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000M2 ;
            prmP000M2 = new Object[] {
            new object[] {"@UserId",SqlDbType.Decimal,12,0} ,
            new object[] {"@RepId",SqlDbType.Int,9,0}
            } ;
            // The NOLOCK hint reads without taking shared locks, so the row read can include
            // changes not yet committed.
            def= new CursorDef[] {
                new CursorDef("P000M2", "SELECT [UserId], [RepId], [UserSecPolId], [UserRoleId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = @UserId and [RepId] = @RepId ORDER BY [UserId], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000M2,1,0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are numbered from 1: UserId, RepId, UserSecPolId, UserRoleId. Each
               // wasNull call follows the getInt of the same column and fills the null flag next
               // to that value.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((int[]) buf[4])[0] = rslt.getInt(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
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
                  // Parameters bind in the order of the array given to pr_default.execute: element
                  // 0 as long for @UserId and element 1 as int for @RepId.
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  return;
         }
      }

   }

}
