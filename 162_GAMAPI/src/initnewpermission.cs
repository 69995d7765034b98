/*
 * Seeds a GAM repository with two application-type actions, two permissions and four role grants,
 * then commits them together. executePrivate gets the repository from gamgetrepositoryconnection
 * and looks up the 'KB' application type. It stops early if action 7 already exists for that type,
 * so a repeated run adds nothing. Otherwise it saves each business component in a fixed order and
 * checks Fail after every Save, returning with the first message on any failure before
 * CommitDataStores is reached. The nested initnewpermission__default supplies four SQL cursors,
 * indexed 0 to 3, whose columns land in the single-element P004E arrays registered in initialize.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API {
	public class initnewpermission : GeneXus.Procedure.GXProcedure {
		/// <summary>
		/// Standalone entry point: it builds its own context and loads the data stores, and IsMain
		/// makes cleanup close those connections when the run ends.
		/// </summary>
		public initnewpermission() {
			context = new GeneXus.Application.GxContext( ) ;
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Used when another procedure calls this one: it shares the caller's context, so IsMain is
		/// false and cleanup leaves the caller's connections open.
		/// </summary>
		public initnewpermission(GeneXus.Application.IGxContext context) {
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release() {
		}

		/// <summary>
		/// Synchronous call. The message is reset here and only set when a Save fails, so an empty
		/// out value also covers the early-exit paths, not just a full success.
		/// </summary>
		public void execute(out string aP0_ErrorMessage )
		{
			this.AV21ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP0_ErrorMessage=this.AV21ErrorMessage;
		}

		/// <summary>
		/// Runs the same work as execute but returns the message instead of using an out parameter.
		/// </summary>
		public string executeUdp( )
		{
			this.AV21ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP0_ErrorMessage=this.AV21ErrorMessage;
			return AV21ErrorMessage ;
		}

		/// <summary>
		/// Queues the work on a thread-pool thread, using a separate instance whose context is
		/// configured from this one. The out value is read from this instance at once, so it does
		/// not carry the background run's result.
		/// </summary>
		public void executeSubmit(out string aP0_ErrorMessage )
		{
			initnewpermission objinitnewpermission;
			objinitnewpermission = new initnewpermission();
			objinitnewpermission.AV21ErrorMessage = "" ;
			objinitnewpermission.context.SetSubmitInitialConfig(context);
			objinitnewpermission.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objinitnewpermission);
			aP0_ErrorMessage=this.AV21ErrorMessage;
		}

		/// <summary>
		/// Background entry point: exceptions are written to the event log because no caller is
		/// waiting to receive them.
		/// </summary>
		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((initnewpermission)stateInfo).executePrivate();
			}
			catch (System.Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Every exit path calls cleanup, whether it ends in a failure, an early stop or a commit.
		/// </summary>
		private void executePrivate( )
		{
			// The repository and an error come back together. Any nonzero error code skips all the
			// work and returns with ErrorMessage left empty.
			new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV47CacheConnectionCli, out  AV20Error) ;
			if ( (0==AV20Error.gxTpr_Code) )
			{
				/* Using cursor P004E2 */
				pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Id});
				// Scans every 'KB' app type in the repository. Each row overwrites AV9AppTypeId,
				// so the last row in RepId, AppTypeId order wins. With no row, the field keeps its
				// earlier value, which is 0 on a fresh instance.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A330AppTypeName = P004E2_A330AppTypeName[0] ;
					A1RepId = P004E2_A1RepId[0] ;
					A328AppTypeId = P004E2_A328AppTypeId[0] ;
					AV9AppTypeId = A328AppTypeId;
					pr_default.readNext(0);
				}
				pr_default.close(0);
				/* Using cursor P004E3 */
				pr_default.execute(1, new Object[] {AV10CacheRepository.gxTpr_Id, AV9AppTypeId});
				// Checks whether action 7 already exists under that app type. If a row is found,
				// the cursor is closed and the method returns before any Save, leaving the message
				// empty and committing nothing.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A322AppTypeActId = P004E3_A322AppTypeActId[0] ;
					A328AppTypeId = P004E3_A328AppTypeId[0] ;
					A1RepId = P004E3_A1RepId[0] ;
					pr_default.close(1);
					cleanup();
					return  ;
				}
				pr_default.close(1);
				// Creates action 7, named ManageVersions. Permission 7 below refers to this action
				// id.
				AV14AppTypeAction = new SdtAppTypeAction(context);
				AV14AppTypeAction.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV14AppTypeAction.gxTpr_Apptypeid = AV9AppTypeId;
				AV14AppTypeAction.gxTpr_Apptypeactid = 7;
				AV14AppTypeAction.gxTpr_Apptypeactname = "ManageVersions";
				AV14AppTypeAction.gxTpr_Apptypeactdsc = "ManageVersions";
				AV14AppTypeAction.gxTpr_Apptypeactguid = "D284782D-546F-46fa-93C8-42DB08CF035A";
				AV14AppTypeAction.Save();
				if ( AV14AppTypeAction.Fail() )
				{
					// Item(1) reads the first message in the collection. The method returns at the
					// first failure, so later records are never attempted and no commit is issued.
					AV21ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV14AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
					cleanup();
					return  ;
				}
				else
				{
					// Action 8, Delete, is created only after action 7 has saved successfully.
					AV14AppTypeAction = new SdtAppTypeAction(context);
					AV14AppTypeAction.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
					AV14AppTypeAction.gxTpr_Apptypeid = AV9AppTypeId;
					AV14AppTypeAction.gxTpr_Apptypeactid = 8;
					AV14AppTypeAction.gxTpr_Apptypeactname = "Delete";
					AV14AppTypeAction.gxTpr_Apptypeactdsc = "Delete";
					AV14AppTypeAction.gxTpr_Apptypeactguid = "0E2B2568-2FCB-485f-9CBC-1ECD8AF542B2";
					AV14AppTypeAction.Save();
					if ( AV14AppTypeAction.Fail() )
					{
						AV21ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV14AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
						cleanup();
						return  ;
					}
					else
					{
						// Permission 7 ties resource 1 to action 7, and permission 8 below does
						// the same for action 8. Both carry the action ids saved just above.
						AV16AppTypePermission = new SdtAppTypePermission(context);
						AV16AppTypePermission.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
						AV16AppTypePermission.gxTpr_Apptypeid = AV9AppTypeId;
						AV16AppTypePermission.gxTpr_Apptyperesid = 1;
						AV16AppTypePermission.gxTpr_Apptypeactid = 7;
						AV16AppTypePermission.gxTpr_Apptypeprmid = 7;
						AV16AppTypePermission.gxTpr_Apptypeprmguid = "4234CA3A-A1CE-430e-90D0-145CA5F093DB";
						AV16AppTypePermission.Save();
						if ( AV16AppTypePermission.Fail() )
						{
							AV21ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV16AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
							cleanup();
							return  ;
						}
						else
						{
							AV16AppTypePermission = new SdtAppTypePermission(context);
							AV16AppTypePermission.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
							AV16AppTypePermission.gxTpr_Apptypeid = AV9AppTypeId;
							AV16AppTypePermission.gxTpr_Apptyperesid = 1;
							AV16AppTypePermission.gxTpr_Apptypeactid = 8;
							AV16AppTypePermission.gxTpr_Apptypeprmid = 8;
							AV16AppTypePermission.gxTpr_Apptypeprmguid = "0EF0E8DF-4847-469c-BC94-B79DEC2EEA68";
							AV16AppTypePermission.Save();
							if ( AV16AppTypePermission.Fail() )
							{
								AV21ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV16AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
								cleanup();
								return  ;
							}
							else
							{
								/* Using cursor P004E4 */
								pr_default.execute(2, new Object[] {AV10CacheRepository.gxTpr_Id});
								// Finds the role whose description is exactly 'KBAdmin'. As with
								// the app type, the last matching row wins, and no match leaves
								// AV11kbAdminRoleId at its earlier value.
								while ( (pr_default.getStatus(2) != 101) )
								{
									A15RoleDsc = P004E4_A15RoleDsc[0] ;
									A1RepId = P004E4_A1RepId[0] ;
									A2RoleId = P004E4_A2RoleId[0] ;
									AV11kbAdminRoleId = A2RoleId;
									pr_default.readNext(2);
								}
								pr_default.close(2);
								/* Using cursor P004E5 */
								pr_default.execute(3, new Object[] {AV10CacheRepository.gxTpr_Id});
								// Runs the same lookup for the 'Admin' role and stores the result
								// in AV8AdminRoleId.
								while ( (pr_default.getStatus(3) != 101) )
								{
									A15RoleDsc = P004E5_A15RoleDsc[0] ;
									A1RepId = P004E5_A1RepId[0] ;
									A2RoleId = P004E5_A2RoleId[0] ;
									AV8AdminRoleId = A2RoleId;
									pr_default.readNext(3);
								}
								pr_default.close(3);
								// Four grants of type 'A' follow, in the order Admin/7, Admin/8,
								// KBAdmin/7, KBAdmin/8. Each is attempted only if the previous one
								// saved.
								AV35RoleAppTypePrm = new SdtRoleAppTypePrm(context);
								AV35RoleAppTypePrm.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
								AV35RoleAppTypePrm.gxTpr_Apptypeid = AV9AppTypeId;
								AV35RoleAppTypePrm.gxTpr_Apptypeprmid = 7;
								AV35RoleAppTypePrm.gxTpr_Roleid = AV8AdminRoleId;
								AV35RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
								AV35RoleAppTypePrm.Save();
								if ( AV35RoleAppTypePrm.Fail() )
								{
									AV21ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV35RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
									cleanup();
									return  ;
								}
								else
								{
									AV35RoleAppTypePrm = new SdtRoleAppTypePrm(context);
									AV35RoleAppTypePrm.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
									AV35RoleAppTypePrm.gxTpr_Apptypeid = AV9AppTypeId;
									AV35RoleAppTypePrm.gxTpr_Apptypeprmid = 8;
									AV35RoleAppTypePrm.gxTpr_Roleid = AV8AdminRoleId;
									AV35RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
									AV35RoleAppTypePrm.Save();
									if ( AV35RoleAppTypePrm.Fail() )
									{
										AV21ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV35RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
										cleanup();
										return  ;
									}
									else
									{
										AV35RoleAppTypePrm = new SdtRoleAppTypePrm(context);
										AV35RoleAppTypePrm.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
										AV35RoleAppTypePrm.gxTpr_Apptypeid = AV9AppTypeId;
										AV35RoleAppTypePrm.gxTpr_Apptypeprmid = 7;
										AV35RoleAppTypePrm.gxTpr_Roleid = AV11kbAdminRoleId;
										AV35RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
										AV35RoleAppTypePrm.Save();
										if ( AV35RoleAppTypePrm.Fail() )
										{
											AV21ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV35RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
											cleanup();
											return  ;
										}
										else
										{
											AV35RoleAppTypePrm = new SdtRoleAppTypePrm(context);
											AV35RoleAppTypePrm.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
											AV35RoleAppTypePrm.gxTpr_Apptypeid = AV9AppTypeId;
											AV35RoleAppTypePrm.gxTpr_Apptypeprmid = 8;
											AV35RoleAppTypePrm.gxTpr_Roleid = AV11kbAdminRoleId;
											AV35RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
											AV35RoleAppTypePrm.Save();
											if ( AV35RoleAppTypePrm.Fail() )
											{
												AV21ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV35RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
												cleanup();
												return  ;
											}
											else
											{
												// The commit happens only here, after all eight
												// Saves (two actions, two permissions and four
												// grants) have succeeded.
												context.CommitDataStores("InitNewPermission");
												cleanup();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				cleanup();
				return  ;
			}
		}

		/// <summary>
		/// Closes connections only for a standalone instance, then calls exitApplication.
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
		/// Must run before executePrivate. It creates the SDT holders and the single-element
		/// buffers, then hands the buffers to DataStoreProvider grouped by cursor, so cursor n
		/// fills the nth group in the column order that getResults writes.
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV47CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV20Error = new SdtErrorSDT(context);
			scmdbuf = "";
			P004E2_A330AppTypeName = new string[] {""} ;
			P004E2_A1RepId = new int[1] ;
			P004E2_A328AppTypeId = new long[1] ;
			A330AppTypeName = "";
			P004E3_A322AppTypeActId = new long[1] ;
			P004E3_A328AppTypeId = new long[1] ;
			P004E3_A1RepId = new int[1] ;
			AV14AppTypeAction = new SdtAppTypeAction(context);
			AV16AppTypePermission = new SdtAppTypePermission(context);
			P004E4_A15RoleDsc = new string[] {""} ;
			P004E4_A1RepId = new int[1] ;
			P004E4_A2RoleId = new long[1] ;
			A15RoleDsc = "";
			P004E5_A15RoleDsc = new string[] {""} ;
			P004E5_A1RepId = new int[1] ;
			P004E5_A2RoleId = new long[1] ;
			AV35RoleAppTypePrm = new SdtRoleAppTypePrm(context);
			pr_default = new DataStoreProvider(context, new initnewpermission__default(),
				new Object[][] {
					new Object[] {
					P004E2_A330AppTypeName, P004E2_A1RepId, P004E2_A328AppTypeId
					},
					new Object[] {
					P004E3_A322AppTypeActId, P004E3_A328AppTypeId, P004E3_A1RepId
					},
					new Object[] {
					P004E4_A15RoleDsc, P004E4_A1RepId, P004E4_A2RoleId
					},
					new Object[] {
					P004E5_A15RoleDsc, P004E5_A1RepId, P004E5_A2RoleId
					}
				}
			);
			// Clears any error code already set on a shared context.
			context.Gx_err = 0;
		}

		private long A328AppTypeId ;
		private long AV9AppTypeId ;
		private long A322AppTypeActId ;
		private long A2RoleId ;
		private long AV11kbAdminRoleId ;
		private long AV8AdminRoleId ;
		private string scmdbuf ;
		private string A330AppTypeName ;
		private string A15RoleDsc ;
		private string AV21ErrorMessage ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private string[] P004E2_A330AppTypeName ;
		private int[] P004E2_A1RepId ;
		private long[] P004E2_A328AppTypeId ;
		private int[] P004E3_A1RepId ;
		private long[] P004E3_A322AppTypeActId ;
		private long[] P004E3_A328AppTypeId ;
		private string[] P004E4_A15RoleDsc ;
		private int[] P004E4_A1RepId ;
		private long[] P004E4_A2RoleId ;
		private string[] P004E5_A15RoleDsc ;
		private int[] P004E5_A1RepId ;
		private long[] P004E5_A2RoleId ;
		private string aP0_ErrorMessage ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtAppTypeAction AV14AppTypeAction ;
		private SdtAppTypePermission AV16AppTypePermission ;
		private SdtErrorSDT AV20Error ;
		private SdtRoleAppTypePrm AV35RoleAppTypePrm ;
		private SdtCacheConnectionCli AV47CacheConnectionCli ;
		private int A1RepId ;
	}

	/// <summary>
	/// getCursors, getResults and setParameters all use the same indices 0 to 3, matching P004E2 to
	/// P004E5 in that order.
	/// </summary>
	public class initnewpermission__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// def is static, so the definitions are built on the first call and reused by every
			// instance.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP004E2;
				 prmP004E2 = new Object[] {
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				Object[] prmP004E3;
				 prmP004E3 = new Object[] {
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV9AppTypeId",SqlDbType.Decimal,12,0}
				};
				Object[] prmP004E4;
				 prmP004E4 = new Object[] {
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				Object[] prmP004E5;
				 prmP004E5 = new Object[] {
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				// P004E3 is limited to one row with TOP 1. The others can return several rows and
				// are read until the status is 101.
				def= new CursorDef[] {
					new CursorDef("P004E2", "SELECT [AppTypeName], [RepId], [AppTypeId] FROM [AppType] WITH (NOLOCK) WHERE ([RepId] = @AV10CacheRepository__Id) AND ([AppTypeName] = 'KB') ORDER BY [RepId], [AppTypeId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004E2,100,0,false,false )
					,new CursorDef("P004E3", "SELECT TOP 1 [AppTypeActId], [AppTypeId], [RepId] FROM [AppTypeAction] WITH (NOLOCK) WHERE [RepId] = @AV10CacheRepository__Id and [AppTypeId] = @AV9AppTypeId and [AppTypeActId] = 7 ORDER BY [RepId], [AppTypeId], [AppTypeActId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004E3,1,0,false,true )
					,new CursorDef("P004E4", "SELECT [RoleDsc], [RepId], [RoleId] FROM [Role] WITH (NOLOCK) WHERE ([RepId] = @AV10CacheRepository__Id) AND ([RoleDsc] = 'KBAdmin') ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004E4,100,0,false,false )
					,new CursorDef("P004E5", "SELECT [RoleDsc], [RepId], [RoleId] FROM [Role] WITH (NOLOCK) WHERE ([RepId] = @AV10CacheRepository__Id) AND ([RoleDsc] = 'Admin') ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004E5,100,0,false,false )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Each case fills element 0 of its buffers, so every readNext replaces the previous
			// row's values. String widths are 254 for AppTypeName and 120 for RoleDsc.
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 254);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						break;
					case 1 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						break;
					case 2 :
						((string[]) buf[0])[0] = rslt.getString(1, 120);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						break;
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 120);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						break;
			}
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			// Parameter order follows the parms arrays built in executePrivate. Cursor 1 adds the
			// app type id as a long for a parameter declared Decimal(12,0).
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						break;
					case 1 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						break;
					case 2 :
						stmt.SetParameter(1, (int)parms[0]);
						break;
					case 3 :
						stmt.SetParameter(1, (int)parms[0]);
						break;
			}
		}

	}

}
