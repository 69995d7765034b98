/*
 * Builds the list of roles a user holds in one application, filling role details and merging them
 * into a caller-supplied collection without duplicating role ids. execute and executeUdp run the
 * work on the calling thread, and executeSubmit runs it on a thread-pool copy. executePrivate
 * walks cursor 0 (the user's role memberships for repository, user and application), and for each
 * row creates a role. S121 then completes the role from cursor 1, S111 appends it if its id is
 * new, and rolegetallroles receives the role id and the same collection. All steps share the
 * instance fields set by the entry methods, so initialize must run before executePrivate.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Search;
using System.Threading;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GAM.API
{
	public class gamusergivenidgetapproles : GXProcedure
	{
		/// <summary>
		/// Owns a fresh context, so IsMain is true and cleanup later closes that context's
		/// connections.
		/// </summary>
		public gamusergivenidgetapproles( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing connections the
		/// caller still uses.
		/// </summary>
		public gamusergivenidgetapproles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Roles is passed by ref and its reference is stored as is, so roles are added to the
		/// caller's collection. Error starts as a new object, and rolegetallroles overwrites it on
		/// each row, so only the last call's error comes back.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtCacheConnectionCli aP1_CacheConnectionCli ,
							 long aP2_UserId ,
							 long aP3_AppId ,
							 ref IGxCollection aP4_Roles ,
							 out SdtErrorSDT aP5_Error )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV15UserId = aP2_UserId;
			this.AV18AppId = aP3_AppId;
			this.AV14Roles = aP4_Roles;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_Roles=this.AV14Roles;
			aP5_Error=this.AV10Error;
		}

		/// <summary>
		/// Same work as execute, but the error is the return value instead of an out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
									   SdtCacheConnectionCli aP1_CacheConnectionCli ,
									   long aP2_UserId ,
									   long aP3_AppId ,
									   ref IGxCollection aP4_Roles )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV15UserId = aP2_UserId;
			this.AV18AppId = aP3_AppId;
			this.AV14Roles = aP4_Roles;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_Roles=this.AV14Roles;
			aP5_Error=this.AV10Error;
			return AV10Error ;
		}

		/// <summary>
		/// Inputs go to a new instance with its own context, which is queued on the thread pool.
		/// The outputs are read right after queuing, before the background run has necessarily done
		/// anything.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtCacheConnectionCli aP1_CacheConnectionCli ,
								   long aP2_UserId ,
								   long aP3_AppId ,
								   ref IGxCollection aP4_Roles ,
								   out SdtErrorSDT aP5_Error )
		{
			gamusergivenidgetapproles objgamusergivenidgetapproles;
			objgamusergivenidgetapproles = new gamusergivenidgetapproles();
			objgamusergivenidgetapproles.AV9CacheRepository = aP0_CacheRepository;
			objgamusergivenidgetapproles.AV8CacheConnectionCli = aP1_CacheConnectionCli;
			objgamusergivenidgetapproles.AV15UserId = aP2_UserId;
			objgamusergivenidgetapproles.AV18AppId = aP3_AppId;
			objgamusergivenidgetapproles.AV14Roles = aP4_Roles;
			objgamusergivenidgetapproles.AV10Error = new SdtErrorSDT(context) ;
			objgamusergivenidgetapproles.context.SetSubmitInitialConfig(context);
			objgamusergivenidgetapproles.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamusergivenidgetapproles);
			aP4_Roles=objgamusergivenidgetapproles.AV14Roles;
			aP5_Error=objgamusergivenidgetapproles.AV10Error;
		}

		/// <summary>
		/// Failures on the background thread are written to the event log, so they are recorded even
		/// if nothing observes the thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamusergivenidgetapproles)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// A zero user id or app id skips the query entirely, so Roles comes back unchanged and
			// Error stays the new empty object.
			if ( ( 0 != AV15UserId ) && ( 0 != AV18AppId ) )
			{
				/* Using cursor P002W2 */
				pr_default.execute(0, new Object[] {AV15UserId, AV9CacheRepository.gxTpr_Id, AV18AppId});
				// The cursor is read row by row until its status is 101. readNext at the end of
				// the body moves to the next row.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A503UserRoleId = P002W2_A503UserRoleId[0];
					n503UserRoleId = P002W2_n503UserRoleId[0];
					A493UserMemAppRoleAppId = P002W2_A493UserMemAppRoleAppId[0];
					A1RepId = P002W2_A1RepId[0];
					A38UserId = P002W2_A38UserId[0];
					A494UserMemAppRoleRoleId = P002W2_A494UserMemAppRoleRoleId[0];
					A372UserMemRoleCreDate = P002W2_A372UserMemRoleCreDate[0];
					n372UserMemRoleCreDate = P002W2_n372UserMemRoleCreDate[0];
					A373UserMemRoleCreUser = P002W2_A373UserMemRoleCreUser[0];
					n373UserMemRoleCreUser = P002W2_n373UserMemRoleCreUser[0];
					A374UserMemRoleUpdDate = P002W2_A374UserMemRoleUpdDate[0];
					n374UserMemRoleUpdDate = P002W2_n374UserMemRoleUpdDate[0];
					A375UserMemRoleUpdUser = P002W2_A375UserMemRoleUpdUser[0];
					n375UserMemRoleUpdUser = P002W2_n375UserMemRoleUpdUser[0];
					A503UserRoleId = P002W2_A503UserRoleId[0];
					n503UserRoleId = P002W2_n503UserRoleId[0];
					A372UserMemRoleCreDate = P002W2_A372UserMemRoleCreDate[0];
					n372UserMemRoleCreDate = P002W2_n372UserMemRoleCreDate[0];
					A373UserMemRoleCreUser = P002W2_A373UserMemRoleCreUser[0];
					n373UserMemRoleCreUser = P002W2_n373UserMemRoleCreUser[0];
					A374UserMemRoleUpdDate = P002W2_A374UserMemRoleUpdDate[0];
					n374UserMemRoleUpdDate = P002W2_n374UserMemRoleUpdDate[0];
					A375UserMemRoleUpdUser = P002W2_A375UserMemRoleUpdUser[0];
					n375UserMemRoleUpdUser = P002W2_n375UserMemRoleUpdUser[0];
					// A new role object per row keeps earlier entries in Roles from being changed
					// by later rows.
					AV11Role = new SdtRoleSDT(context);
					AV11Role.gxTpr_Id = A494UserMemAppRoleRoleId;
					AV11Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
					AV11Role.gxTpr_Usercreated = A373UserMemRoleCreUser;
					AV11Role.gxTpr_Dateupdated = A374UserMemRoleUpdDate;
					AV11Role.gxTpr_Userupdated = A375UserMemRoleUpdUser;
					// S121 must come before S111, so a role is added to Roles only after its guid,
					// external id, description and security policy are filled in.
					S121 ();
					// If a subroutine has set returnInSub, the open cursor is closed and cleanup
					// runs before leaving, so no cursor is left open.
					if ( returnInSub )
					{
						pr_default.close(0);
						cleanup();
						if (true) return;
					}
					/* Execute user subroutine: 'CHECKUNIQUEROLE' */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(0);
						cleanup();
						if (true) return;
					}
					// The collection is passed by ref, so this call works on the same Roles the
					// caller gets back.
					new rolegetallroles(context ).execute(  AV11Role.gxTpr_Id, ref  AV14Roles, out  AV10Error) ;
					pr_default.readNext(0);
				}
				// The cursor is closed only after the loop, once every membership row has been
				// handled.
				pr_default.close(0);
			}
			cleanup();
		}

		/// <summary>
		/// Does a linear scan of Roles starting at index 1. The role is appended only if no
		/// existing entry has the same Id. Example: Roles holds ids 5 and 7; a role with id 7 sets
		/// RoleOK false and is skipped, while id 9 is appended.
		/// </summary>
		protected void S111( )
		{
			AV13RoleOK = true;
			AV22GXV1 = 1;
			while ( AV22GXV1 <= AV14Roles.Count )
			{
				AV12RoleChk = ((SdtRoleSDT)AV14Roles.Item(AV22GXV1));
				if ( ( AV12RoleChk.gxTpr_Id == AV11Role.gxTpr_Id ) )
				{
					AV13RoleOK = false;
					// The scan stops at the first match, since one duplicate is enough to reject
					// the role.
					if ( true ) break;
				}
				AV22GXV1 = (int)(AV22GXV1+1);
			}
			if ( AV13RoleOK )
			{
				AV14Roles.Add(AV11Role, 0);
			}
		}

		/// <summary>
		/// Looks up the role's own row by repository id and role id and copies its descriptive
		/// fields into AV11Role. If no row matches, the role keeps only the id and audit fields
		/// from the membership row.
		/// </summary>
		protected void S121( )
		{
			/* Using cursor P002W3 */
			pr_default.execute(1, new Object[] {AV9CacheRepository.gxTpr_Id, AV11Role.gxTpr_Id});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A2RoleId = P002W3_A2RoleId[0];
				A1RepId = P002W3_A1RepId[0];
				A13RoleGUID = P002W3_A13RoleGUID[0];
				A3RoleExtId = P002W3_A3RoleExtId[0];
				n3RoleExtId = P002W3_n3RoleExtId[0];
				A15RoleDsc = P002W3_A15RoleDsc[0];
				A4RoleSecPolId = P002W3_A4RoleSecPolId[0];
				n4RoleSecPolId = P002W3_n4RoleSecPolId[0];
				AV11Role.gxTpr_Guid = A13RoleGUID;
				AV11Role.gxTpr_Externalid = A3RoleExtId;
				AV11Role.gxTpr_Description = A15RoleDsc;
				AV11Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// exitApplication runs on every path. Connections are closed only when this instance
		/// created its own context.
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
		/// Allocates the one-element buffers the data store provider fills on each row: fourteen
		/// for cursor 0 and eight for cursor 1. Their order in the arrays below must match each
		/// cursor's column order.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P002W2_A503UserRoleId = new int[1] ;
			P002W2_n503UserRoleId = new bool[] {false} ;
			P002W2_A493UserMemAppRoleAppId = new long[1] ;
			P002W2_A1RepId = new int[1] ;
			P002W2_A38UserId = new long[1] ;
			P002W2_A494UserMemAppRoleRoleId = new long[1] ;
			P002W2_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			P002W2_n372UserMemRoleCreDate = new bool[] {false} ;
			P002W2_A373UserMemRoleCreUser = new string[] {""} ;
			P002W2_n373UserMemRoleCreUser = new bool[] {false} ;
			P002W2_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			P002W2_n374UserMemRoleUpdDate = new bool[] {false} ;
			P002W2_A375UserMemRoleUpdUser = new string[] {""} ;
			P002W2_n375UserMemRoleUpdUser = new bool[] {false} ;
			A372UserMemRoleCreDate = DateTime.MinValue;
			A373UserMemRoleCreUser = "";
			A374UserMemRoleUpdDate = DateTime.MinValue;
			A375UserMemRoleUpdUser = "";
			AV11Role = new SdtRoleSDT(context);
			AV12RoleChk = new SdtRoleSDT(context);
			P002W3_A2RoleId = new long[1] ;
			P002W3_A1RepId = new int[1] ;
			P002W3_A13RoleGUID = new string[] {""} ;
			P002W3_A3RoleExtId = new string[] {""} ;
			P002W3_n3RoleExtId = new bool[] {false} ;
			P002W3_A15RoleDsc = new string[] {""} ;
			P002W3_A4RoleSecPolId = new int[1] ;
			P002W3_n4RoleSecPolId = new bool[] {false} ;
			A13RoleGUID = "";
			A3RoleExtId = "";
			A15RoleDsc = "";
			pr_default = new DataStoreProvider(context, new gamusergivenidgetapproles__default(),
				new Object[][] {
					new Object[] {
						P002W2_A503UserRoleId, P002W2_n503UserRoleId, P002W2_A493UserMemAppRoleAppId, P002W2_A1RepId, P002W2_A38UserId, P002W2_A494UserMemAppRoleRoleId, P002W2_A372UserMemRoleCreDate, P002W2_n372UserMemRoleCreDate, P002W2_A373UserMemRoleCreUser, P002W2_n373UserMemRoleCreUser,
						P002W2_A374UserMemRoleUpdDate, P002W2_n374UserMemRoleUpdDate, P002W2_A375UserMemRoleUpdUser, P002W2_n375UserMemRoleUpdUser
					}
					, new Object[] {
						P002W3_A2RoleId, P002W3_A1RepId, P002W3_A13RoleGUID, P002W3_A3RoleExtId, P002W3_n3RoleExtId, P002W3_A15RoleDsc, P002W3_A4RoleSecPolId, P002W3_n4RoleSecPolId
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int A503UserRoleId ;
		private int A1RepId ;
		/// <summary>
		/// Holds the 1-based position used by S111 while scanning Roles.
		/// </summary>
		private int AV22GXV1 ;
		private int A4RoleSecPolId ;
		private long AV15UserId ;
		private long AV18AppId ;
		private long A493UserMemAppRoleAppId ;
		private long A38UserId ;
		private long A494UserMemAppRoleRoleId ;
		private long A2RoleId ;
		private string scmdbuf ;
		private string A13RoleGUID ;
		private string A15RoleDsc ;
		private DateTime A372UserMemRoleCreDate ;
		private DateTime A374UserMemRoleUpdDate ;
		private bool n503UserRoleId ;
		private bool n372UserMemRoleCreDate ;
		private bool n373UserMemRoleCreUser ;
		private bool n374UserMemRoleUpdDate ;
		private bool n375UserMemRoleUpdUser ;
		/// <summary>
		/// When true after a subroutine call, executePrivate stops processing rows.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Set by S111 to say whether the current role's id is absent from Roles.
		/// </summary>
		private bool AV13RoleOK ;
		private bool n3RoleExtId ;
		private bool n4RoleSecPolId ;
		private string A373UserMemRoleCreUser ;
		private string A375UserMemRoleUpdUser ;
		private string A3RoleExtId ;
		private IGxDataStore dsDefault ;
		private IGxCollection aP4_Roles ;
		private IDataStoreProvider pr_default ;
		private int[] P002W2_A503UserRoleId ;
		private bool[] P002W2_n503UserRoleId ;
		private long[] P002W2_A493UserMemAppRoleAppId ;
		private int[] P002W2_A1RepId ;
		private long[] P002W2_A38UserId ;
		private long[] P002W2_A494UserMemAppRoleRoleId ;
		private DateTime[] P002W2_A372UserMemRoleCreDate ;
		private bool[] P002W2_n372UserMemRoleCreDate ;
		private string[] P002W2_A373UserMemRoleCreUser ;
		private bool[] P002W2_n373UserMemRoleCreUser ;
		private DateTime[] P002W2_A374UserMemRoleUpdDate ;
		private bool[] P002W2_n374UserMemRoleUpdDate ;
		private string[] P002W2_A375UserMemRoleUpdUser ;
		private bool[] P002W2_n375UserMemRoleUpdUser ;
		private long[] P002W3_A2RoleId ;
		private int[] P002W3_A1RepId ;
		private string[] P002W3_A13RoleGUID ;
		private string[] P002W3_A3RoleExtId ;
		private bool[] P002W3_n3RoleExtId ;
		private string[] P002W3_A15RoleDsc ;
		private int[] P002W3_A4RoleSecPolId ;
		private bool[] P002W3_n4RoleSecPolId ;
		private SdtErrorSDT aP5_Error ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		private IGxCollection AV14Roles ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtErrorSDT AV10Error ;
		private SdtRoleSDT AV11Role ;
		private SdtRoleSDT AV12RoleChk ;
	}
}
