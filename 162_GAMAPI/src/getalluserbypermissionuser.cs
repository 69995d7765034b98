using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	public class getalluserbypermissionuser : GXProcedure
	{
		/// <summary>
		/// A standalone instance creates its own context and sets IsMain, so cleanup later closes
		/// that context's connections.
		/// </summary>
		public getalluserbypermissionuser( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			dsDefault = context.GetDataStore( "Default");
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// A nested instance shares the caller's context; IsMain stays false, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public getalluserbypermissionuser( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore( "Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The result collection and error object are created fresh on each call, so the Users
		/// result never holds entries from an earlier call.
		/// </summary>
		public void execute( string aP0_AppTypePrmName ,
                           long aP1_UserId ,
                           out IGxCollection aP2_Users ,
                           out SdtErrorSDT aP3_Error )
		{
			this.AV9AppTypePrmName = aP0_AppTypePrmName;
			this.AV16UserId = aP1_UserId;
			this.AV17Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API") ;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP2_Users=this.AV17Users;
			aP3_Error=this.AV12Error;
		}

		public SdtErrorSDT executeUdp( string aP0_AppTypePrmName ,
                                     long aP1_UserId ,
                                     out IGxCollection aP2_Users )
		{
			this.AV9AppTypePrmName = aP0_AppTypePrmName;
			this.AV16UserId = aP1_UserId;
			this.AV17Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API") ;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP2_Users=this.AV17Users;
			aP3_Error=this.AV12Error;
			return AV12Error ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread, using a new instance whose context is configured
		/// from this one. Any exception in that thread is written to the event log and does not
		/// reach the caller.
		/// </summary>
		public void executeSubmit( string aP0_AppTypePrmName ,
                                 long aP1_UserId ,
                                 out IGxCollection aP2_Users ,
                                 out SdtErrorSDT aP3_Error )
		{
			getalluserbypermissionuser objgetalluserbypermissionuser;
			objgetalluserbypermissionuser = new getalluserbypermissionuser();
			objgetalluserbypermissionuser.AV9AppTypePrmName = aP0_AppTypePrmName;
			objgetalluserbypermissionuser.AV16UserId = aP1_UserId;
			objgetalluserbypermissionuser.AV17Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API") ;
			objgetalluserbypermissionuser.AV12Error = new SdtErrorSDT(context) ;
			objgetalluserbypermissionuser.context.SetSubmitInitialConfig(context);
			objgetalluserbypermissionuser.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetalluserbypermissionuser);
			aP2_Users=this.AV17Users;
			aP3_Error=this.AV12Error;
		}

		/// <summary>
		/// The catch keeps an exception from escaping the thread-pool callback; the failure is only
		/// logged.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getalluserbypermissionuser)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// For each permitted role, each non-deleted user is checked with one cursor query. For
		/// example, 2 roles and 3 users give two getallusers calls and 6 cursor executions. Both
		/// collections are read by index from 1 up to Count.
		/// </summary>
		private void executePrivate( )
		{
			GXt_SdtErrorSDT1 = AV12Error;
			new getallrolesbypermissionname(context ).execute(  AV9AppTypePrmName, out  AV15RoleAppTypePrms, out  GXt_SdtErrorSDT1) ;
			AV12Error = GXt_SdtErrorSDT1;
			// The Code tested below comes from the repository-connection call, whose error
			// replaces the one from the roles call. A non-zero Code ends the run with an empty
			// Users collection.
			new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
			if ( AV12Error.gxTpr_Code != 0 )
			{
				cleanup();
				return;
			}
			AV23GXV1 = 1;
			while ( AV23GXV1 <= AV15RoleAppTypePrms.Count )
			{
				AV13RoleAppTypePrm = ((SdtRoleAppTypePrmSDT)AV15RoleAppTypePrms.Item(AV23GXV1));
				// The filter has only IsDeleted set, so getallusers is called with the same filter
				// for every role.
				AV20UsersFilterSDT.gxTpr_Isdeleted = false;
				GXt_SdtErrorSDT1 = AV12Error;
				new getallusers(context ).execute(  AV20UsersFilterSDT, out  AV18UsersAux, out  GXt_SdtErrorSDT1) ;
				AV12Error = GXt_SdtErrorSDT1;
				AV24GXV2 = 1;
				while ( AV24GXV2 <= AV18UsersAux.Count )
				{
					AV19UserSDT = ((SdtUserSDT)AV18UsersAux.Item(AV24GXV2));
					/* Using cursor P004Q2 */
					pr_default.execute(0, new Object[] {AV19UserSDT.gxTpr_Id, AV11CacheRepository.gxTpr_Id, AV16UserId, AV13RoleAppTypePrm.gxTpr_Roleid});
					// The row loop stops when the cursor status reads 101. The four copied column
					// values are not used in the test below, because a returned row is enough to
					// accept the user.
					while ( (pr_default.getStatus(0) != 101) )
					{
						A494UserMemAppRoleRoleId = P004Q2_A494UserMemAppRoleRoleId[0];
						A1RepId = P004Q2_A1RepId[0];
						A38UserId = P004Q2_A38UserId[0];
						A493UserMemAppRoleAppId = P004Q2_A493UserMemAppRoleAppId[0];
						// A user is added only when not already in the result, so a user matched
						// under several permitted roles appears once.
						if ( ! IsUserListed( AV19UserSDT) )
						{
							AV17Users.Add(AV19UserSDT, 0);
						}
						pr_default.readNext(0);
					}
					pr_default.close(0);
					AV24GXV2 = (int)(AV24GXV2+1);
				}
				AV23GXV1 = (int)(AV23GXV1+1);
			}
			cleanup();
		}

		/// <summary>
		/// Compares ids by scanning the whole result, so a duplicate test costs one pass over the
		/// users already listed.
		/// </summary>
		private bool IsUserListed( SdtUserSDT user )
		{
			for ( int i = 1 ; i <= AV17Users.Count ; i++ )
			{
				if ( ((SdtUserSDT)AV17Users.Item(i)).gxTpr_Id == user.gxTpr_Id )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Both the early-return path and the normal path in executePrivate end here, so
		/// connections close only for a standalone instance.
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
		/// Every helper object must exist before executePrivate runs, because the loops assign to
		/// their properties and pass them as out arguments.
		/// </summary>
		public override void initialize( )
		{
			AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			AV11CacheRepository = new SdtCacheRepository(context) ;
			AV10CacheConnectionCli = new SdtCacheConnectionCli(context) ;
			AV13RoleAppTypePrm = new SdtRoleAppTypePrmSDT(context) ;
			AV20UsersFilterSDT = new SdtUserFilterSDT(context) ;
			GXt_SdtErrorSDT1 = new SdtErrorSDT(context) ;
			AV18UsersAux = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API") ;
			AV19UserSDT = new SdtUserSDT(context) ;
			scmdbuf = "";
			// One-element arrays act as row buffers; getResults overwrites slot 0 for each fetched
			// row.
			P004Q2_A494UserMemAppRoleRoleId = new long[1] ;
			P004Q2_A1RepId = new int[1] ;
			P004Q2_A38UserId = new long[1] ;
			P004Q2_A493UserMemAppRoleAppId = new long[1] ;
			// Binds cursor 0 of the helper to the four buffers, in the same order as the columns
			// of the select.
			pr_default = new DataStoreProvider(context, new getalluserbypermissionuser__default(),
				new Object[][] {
					new Object[] {
					P004Q2_A494UserMemAppRoleRoleId, P004Q2_A1RepId, P004Q2_A38UserId, P004Q2_A493UserMemAppRoleAppId
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV23GXV1 ;
		private int AV24GXV2 ;
		private int A1RepId ;
		private long AV16UserId ;
		private long A494UserMemAppRoleRoleId ;
		private long A38UserId ;
		private long A493UserMemAppRoleAppId ;
		private string AV9AppTypePrmName ;
		private string scmdbuf ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P004Q2_A494UserMemAppRoleRoleId ;
		private int[] P004Q2_A1RepId ;
		private long[] P004Q2_A38UserId ;
		private long[] P004Q2_A493UserMemAppRoleAppId ;
		private IGxCollection aP2_Users ;
		private SdtErrorSDT aP3_Error ;
		[ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
		private IGxCollection AV15RoleAppTypePrms ;
		[ObjectCollection(ItemType=typeof( SdtUserSDT ))]
		private IGxCollection AV18UsersAux ;
		[ObjectCollection(ItemType=typeof( SdtUserSDT ))]
		private IGxCollection AV17Users ;
		private SdtCacheConnectionCli AV10CacheConnectionCli ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtErrorSDT AV12Error ;
		private SdtErrorSDT GXt_SdtErrorSDT1 ;
		private SdtRoleAppTypePrmSDT AV13RoleAppTypePrm ;
		private SdtUserSDT AV19UserSDT ;
		private SdtUserFilterSDT AV20UsersFilterSDT ;
	}

	/// <summary>
	/// Supplies the single read cursor that pr_default uses, together with its parameter binding
	/// and its row mapping.
	/// </summary>
	public class getalluserbypermissionuser__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
					 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// The definitions are static and built on the first getCursors call, so every instance
		/// shares them.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP004Q2;
				 prmP004Q2 = new Object[] {
				 new Object[] {"@AV19UserSDT__Id",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0} ,
				 new Object[] {"@AV16UserId",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@AV13RoleAppTypePrm__Roleid",SqlDbType.Decimal,12,0}
				 };
				 // NOLOCK reads without taking shared locks. The UserId <> test drops the excluded
				 // user even when that user matches the other keys.
				 def = new CursorDef[] {
					 new CursorDef("P004Q2", "SELECT [UserMemAppRoleRoleId], [RepId], [UserId], [UserMemAppRoleAppId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE ([UserId] = @AV19UserSDT__Id and [RepId] = @AV11CacheRepository__Id) AND ([UserId] <> @AV16UserId) AND ([UserMemAppRoleRoleId] = @AV13RoleAppTypePrm__Roleid) ORDER BY [UserId], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004Q2,100,0,false,false )
				 };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Columns 1 to 4 map to buffers 0 to 3: role id, repository id, user id and
				// application id.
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
				case 0 :
					// Parameter positions follow the array passed to pr_default.execute: candidate
					// user id, repository id, excluded user id and role id.
					stmt.SetParameter( 1 , (long)parms[0]);
					stmt.SetParameter( 2 , (int)parms[1]);
					stmt.SetParameter( 3 , (long)parms[2]);
					stmt.SetParameter( 4 , (long)parms[3]);
					return;
			}
		}

	}

}
