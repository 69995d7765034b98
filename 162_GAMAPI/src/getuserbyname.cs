/*
 * Resolves a user name to its user id within the repository returned by
 * gamgetrepositoryconnection. If that lookup reports a nonzero error code, the procedure returns
 * early and the id stays 0. Otherwise cursor P004G2 joins UserMemRole to User, filters on the
 * repository id and the name, and the first row's UserId becomes the result. A result of 0
 * therefore means either no match or a failed repository lookup. getuserbyname__default supplies
 * the SQL for this cursor, binds its two parameters and copies each row into the one-element
 * buffers that initialize registers with the DataStoreProvider.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API {
   public class getuserbyname : GXProcedure
   {
      public getuserbyname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         // The constructor resolves the "Default" data store from the context it uses, whether
         // that context is its own or the caller's.
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public getuserbyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_UserNme ,
                           out long aP1_UserId )
      {
         this.AV11UserNme = aP0_UserNme;
         // Zero is the value returned when the repository lookup fails or no row matches.
         this.AV10UserId = 0 ;
         initialize();
         executePrivate();
         aP1_UserId=this.AV10UserId;
      }

      public long executeUdp( string aP0_UserNme )
      {
         this.AV11UserNme = aP0_UserNme;
         this.AV10UserId = 0 ;
         initialize();
         executePrivate();
         aP1_UserId=this.AV10UserId;
         return AV10UserId ;
      }

      public void executeSubmit( string aP0_UserNme ,
                                 out long aP1_UserId )
      {
         getuserbyname objgetuserbyname;
         objgetuserbyname = new getuserbyname();
         objgetuserbyname.AV11UserNme = aP0_UserNme;
         objgetuserbyname.AV10UserId = 0 ;
         objgetuserbyname.context.SetSubmitInitialConfig(context);
         objgetuserbyname.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetuserbyname);
         // The out value is read right after queuing, from this instance, so it is the 0 set
         // earlier rather than the background result.
         aP1_UserId=this.AV10UserId;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getuserbyname)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV12Error) ;
         // A nonzero code ends the run before the query, so AV10UserId keeps its initial 0.
         if ( ! ( ( AV12Error.gxTpr_Code == 0 ) ) )
         {
            cleanup();
            return  ;
         }
         /* Using cursor P004G2 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV11UserNme});
         // Status 101 means no further row, so on an empty result the loop body never runs.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults has already copied the current row into element 0 of each buffer array.
            A1RepId = P004G2_A1RepId[0] ;
            A40UserName = P004G2_A40UserName[0] ;
            A38UserId = P004G2_A38UserId[0] ;
            A78UserMemRoleRoleId = P004G2_A78UserMemRoleRoleId[0] ;
            A40UserName = P004G2_A40UserName[0];
            OV10UserId = AV10UserId;
            AV10UserId = A38UserId;
            // Only the first row is used. The join yields one row per UserMemRole entry, so a user
            // holding roles 3 and 7 in repository 5 would appear twice; TOP 1 and this break keep
            // one row.
            if (true) break;
         }
         // The cursor is closed before cleanup, which may close the connections.
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         this.CloseOpenCursors();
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
         AV12Error = new SdtErrorSDT(context);
         scmdbuf = "";
         // Each buffer has one element because the cursor hands over a single row at a time.
         P004G2_A1RepId = new int[1] ;
         P004G2_A40UserName = new string[] {""} ;
         P004G2_A38UserId = new long[1] ;
         P004G2_A78UserMemRoleRoleId = new int[1] ;
         A40UserName = "";
         // The outer array holds one buffer set per cursor, in getCursors order; inside it, the
         // buffer order is the buf index that getResults fills.
         pr_default = new DataStoreProvider(context, new getuserbyname__default(),
            new Object[][] {
                new Object[] {
               P004G2_A1RepId, P004G2_A40UserName, P004G2_A38UserId, P004G2_A78UserMemRoleRoleId
               }
            }
         );
         context.Gx_err = 0;
      }

      long AV10UserId ;
      long A38UserId ;
      long OV10UserId ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P004G2_A1RepId ;
      private string[] P004G2_A40UserName ;
      private long[] P004G2_A38UserId ;
      private int[] P004G2_A78UserMemRoleRoleId ;
      private long aP1_UserId ;
      string scmdbuf ;
      string AV11UserNme ;
      string A40UserName ;
      int A1RepId ;
      int A78UserMemRoleRoleId ;
      SdtCacheConnectionCli AV8CacheConnectionCli ;
      SdtCacheRepository AV9CacheRepository ;
      SdtErrorSDT AV12Error ;
   }

   public class getuserbyname__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The definitions are static, so they are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         // The first getCursors call builds the definitions, and later calls reuse them.
         if ( def == null )
         {
            Object[] prmP004G2;
            prmP004G2 = new Object[] {
            new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV11UserNme",SqlDbType.VarChar,500,254}
            };
            // WITH (NOLOCK) reads rows without waiting on other transactions' locks, so
            // uncommitted changes can be seen.
            def= new CursorDef[] {
                new GeneXus.Data.NTier.ADO.CursorDef("P004G2", "SELECT TOP 1 T1.[RepId], T2.[UserName], T1.[UserId], T1.[UserMemRoleRoleId] FROM ([UserMemRole] T1 WITH (NOLOCK) INNER JOIN [User] T2 WITH (NOLOCK) ON T2.[UserId] = T1.[UserId]) WHERE (T1.[RepId] = @AV9CacheRepository__Id) AND (T2.[UserName] = @AV11UserNme) ORDER BY T1.[RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP004G2, 1, 0, false, true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns 1 to 4 follow the SELECT list: RepId, UserName, UserId,
               // UserMemRoleRoleId.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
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
                  // Position 1 is the int repository id and position 2 is the varchar name,
                  // matching the order of prmP004G2.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }
   }

}
