/*
 * Lists the roles of the current repository that match an optional filter. execute stores the
 * filter, then executePrivate looks up the repository with gamgetrepositoryconnection and stops on
 * a nonzero error code. Otherwise it runs cursor P00242, whose SQL
 * getallroles__default.conditional_P00242 builds. The repository clause is always present; the
 * external id, security policy and description clauses are added only when those filter fields are
 * set, and setParameters binds only the values whose clause was added. Each row becomes a role
 * holding just its id, which roleapi fills in "Display" mode before it is appended to the result.
 */
using GeneXus.Application;
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Web;
using GeneXus.Webservice;
namespace GAM.API
{
	public class getallroles : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Without a context the procedure makes and owns its own, so IsMain is true and cleanup
		/// closes the connections.
		/// </summary>
		public getallroles( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside the caller's context; IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public getallroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( SdtRoleFilterSDT aP0_RoleFilter ,
				 out GeneXus.Utils.IGxCollection aP1_Roles ,
				 out SdtErrorSDT aP2_Error )
		{
			this.AV14RoleFilter = aP0_RoleFilter;
			// A fresh empty collection per call, so roles from an earlier call never carry over.
			this.AV9Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
			this.AV11Error = new SdtErrorSDT(context) ;
			// initialize must run before executePrivate, because it creates the row buffers and
			// pr_default that the cursor loop reads.
			initialize();
			executePrivate();
			aP1_Roles=this.AV9Roles;
			aP2_Error=this.AV11Error;
		}

		public SdtErrorSDT executeUdp( SdtRoleFilterSDT aP0_RoleFilter ,
				 out GeneXus.Utils.IGxCollection aP1_Roles )
		{
			// aP2_Error and AV11Error end up holding the same object, so the returned value is the
			// error that execute produced.
			execute(aP0_RoleFilter, out aP1_Roles, out aP2_Error);
			return AV11Error ;
		}

		public void executeSubmit( SdtRoleFilterSDT aP0_RoleFilter ,
					  out GeneXus.Utils.IGxCollection aP1_Roles ,
					  out SdtErrorSDT aP2_Error )
		{
			getallroles objgetallroles;
			objgetallroles = new getallroles();
			objgetallroles.AV14RoleFilter = aP0_RoleFilter;
			objgetallroles.AV9Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
			objgetallroles.AV11Error = new SdtErrorSDT(context) ;
			objgetallroles.context.SetSubmitInitialConfig(context);
			objgetallroles.initialize();
			// The work runs on a thread pool thread in a separate instance. The out values handed
			// back here are this instance's own fields, not the queued object's.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgetallroles);
			aP1_Roles=this.AV9Roles;
			aP2_Error=this.AV11Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((getallroles)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				// A failure in the background run is written to the event log and is not passed
				// back to the caller.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV12CacheConnectionCli, out  AV11Error) ;
			// On a lookup error, Roles stays empty and the caller gets the lookup's error object.
			if ( ! ( (0==AV11Error.gxTpr_Code) ) )
			{
				cleanup();
				if (true) return;
			}
			/* Using cursor P00242 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
													AV14RoleFilter.gxTpr_Externalid ,
													AV14RoleFilter.gxTpr_Securitypolicyid ,
													AV14RoleFilter.gxTpr_Description ,
													A3RoleExtId ,
													A4RoleSecPolId ,
													A15RoleDsc ,
													AV10CacheRepository.gxTpr_Id ,
													A1RepId },
													new int[] {
													7, 3, 7, 7, 10, 3, 10, 7, 3, 3
													}
			});
			// Trailing blanks are trimmed, then the value is padded to 120 characters with '%' so
			// LIKE matches by prefix. For example "Admin" becomes "Admin" followed by 115 '%' and
			// matches any description that starts with "Admin". The emptiness test in
			// conditional_P00242 uses the unpadded value passed to dynParam.
			AV14RoleFilter_gxTpr_Description = StringUtil.PadR( StringUtil.RTrim( AV14RoleFilter.gxTpr_Description), 120, "%");
			/* Using cursor P00242 */
			pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Id, AV14RoleFilter.gxTpr_Externalid, AV14RoleFilter.gxTpr_Securitypolicyid, AV14RoleFilter_gxTpr_Description});
			// readNext at the end of each pass moves the cursor on, and the loop ends once
			// getStatus returns 101.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// getResults copies each row into the single-element P00242_ arrays, and these
				// lines move the values into the A-prefixed fields.
				A15RoleDsc = P00242_A15RoleDsc[0];
				A4RoleSecPolId = P00242_A4RoleSecPolId[0];
				n4RoleSecPolId = P00242_n4RoleSecPolId[0];
				A3RoleExtId = P00242_A3RoleExtId[0];
				n3RoleExtId = P00242_n3RoleExtId[0];
				A1RepId = P00242_A1RepId[0];
				A2RoleId = P00242_A2RoleId[0];
				AV8Role = new SdtRoleSDT(context);
				AV8Role.gxTpr_Id = A2RoleId;
				// roleapi replaces AV11Error on every row, so the error the caller sees is the one
				// from the last Display call. A role is appended even when its Display fails, in
				// which case it may carry only its id.
				new roleapi(context ).execute(  "Display",  ref  AV8Role, out  AV11Error) ;
				AV9Roles.Add(AV8Role, 0);
				/* Using cursor P00242 */
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only by the instance that created its own context.
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Intialiaze the variables that are going to be used
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV12CacheConnectionCli = new SdtCacheConnectionCli(context);
			scmdbuf = "";
			A3RoleExtId = "";
			A15RoleDsc = "";
			P00242_A15RoleDsc = new string[] {""} ;
			P00242_A4RoleSecPolId = new int[1] ;
			P00242_n4RoleSecPolId = new bool[] {false} ;
			P00242_A3RoleExtId = new string[] {""} ;
			P00242_n3RoleExtId = new bool[] {false} ;
			P00242_A1RepId = new int[1] ;
			P00242_A2RoleId = new long[1] ;
			AV8Role = new SdtRoleSDT(context);
			// The buffer order here must match the buf indices written in getResults, from 0
			// (description) to 6 (role id).
			pr_default = new DataStoreProvider(context, new getallroles__default(),
				new Object[][] {
					new Object[] {
					P00242_A15RoleDsc, P00242_A4RoleSecPolId, P00242_n4RoleSecPolId, P00242_A3RoleExtId, P00242_n3RoleExtId, P00242_A1RepId, P00242_A2RoleId
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV14RoleFilter_gxTpr_Securitypolicyid ;
		private int AV10CacheRepository_gxTpr_Id ;
		private int A4RoleSecPolId ;
		private int A1RepId ;
		private long A2RoleId ;
		private string AV14RoleFilter_gxTpr_Description ;
		private string scmdbuf ;
		private string A15RoleDsc ;
		private bool n4RoleSecPolId ;
		private bool n3RoleExtId ;
		private string AV14RoleFilter_gxTpr_Externalid ;
		private string A3RoleExtId ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that hold the current row. The n-prefixed flags record whether the
		/// security policy and external id columns were SQL NULL.
		/// </summary>
		private string[] P00242_A15RoleDsc ;
		private int[] P00242_A4RoleSecPolId ;
		private bool[] P00242_n4RoleSecPolId ;
		private string[] P00242_A3RoleExtId ;
		private bool[] P00242_n3RoleExtId ;
		private int[] P00242_A1RepId ;
		private long[] P00242_A2RoleId ;
		private IGxCollection aP1_Roles ;
		private SdtErrorSDT aP2_Error ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		IGxCollection AV9Roles ;
		SdtCacheConnectionCli AV12CacheConnectionCli ;
		SdtCacheRepository AV10CacheRepository ;
		SdtErrorSDT AV11Error ;
		SdtRoleSDT AV8Role ;
		SdtRoleFilterSDT AV14RoleFilter ;
	}

	/// <summary>
	/// Builds the filtered statement for cursor P00242, binds its parameters and reads its rows.
	/// </summary>
	public class getallroles__default : DataStoreHelperBase, IDataStoreHelper
	{
		protected Object[] conditional_P00242( IGxContext context ,
                                             string AV14RoleFilter_gxTpr_Externalid ,
                                             int AV14RoleFilter_gxTpr_Securitypolicyid ,
                                             string AV14RoleFilter_gxTpr_Description ,
                                             string A3RoleExtId ,
                                             int A4RoleSecPolId ,
                                             string A15RoleDsc ,
                                             int AV10CacheRepository_gxTpr_Id ,
                                             int A1RepId )
		{
			string sWhereString = "";
			string scmdbuf;
			// One flag per parameter, where 1 means the clause and its parameter are left out.
			// Index 0, the repository id, is never set because that clause is always present.
			short[] GXv_int1 = new short[4];
			Object[] GXv_Object2 = new Object[2];
			// NOLOCK is a SQL Server hint that reads without taking shared locks, so uncommitted
			// rows can appear.
			scmdbuf = "SELECT [RoleDsc], [RoleSecPolId], [RoleExtId], [RepId], [RoleId] FROM [Role] WITH (NOLOCK)";
			scmdbuf = scmdbuf + " WHERE ([RepId] = @AV10CacheRepository__Id)";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14RoleFilter_gxTpr_Externalid)) )
			{
				sWhereString = sWhereString + " and ([RoleExtId] = @AV14RoleFilter__Externalid)";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( ! (0==AV14RoleFilter_gxTpr_Securitypolicyid) )
			{
				sWhereString = sWhereString + " and ([RoleSecPolId] = @AV14Role_1Securitypolicyid)";
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14RoleFilter_gxTpr_Description)) )
			{
				sWhereString = sWhereString + " and ([RoleDsc] like @AV14RoleFilter__Description)";
			}
			else
			{
				GXv_int1[3] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// Rows come back in repository id order, then role id order.
			scmdbuf = scmdbuf + " ORDER BY [RepId], [RoleId]";
			// Returns the SQL text together with the flag array that setParameters receives as
			// parms[0..3].
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_P00242(context, (string)dynConstraints[0], (int)dynConstraints[1], (string)dynConstraints[2], (string)dynConstraints[3], (int)dynConstraints[4], (string)dynConstraints[5], (int)dynConstraints[6], (int)dynConstraints[7] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// This field is static, so every instance shares it; it is built once, on the first
		/// getCursors call.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00242;
				 // The entries follow the order of the WHERE placeholders: the repository id, then
				 // VarChar 500, Int and NChar 120 for external id, security policy and
				 // description.
				 prmP00242 = new Object[] {
				 new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0} ,
				 new Object[] {"@AV14RoleFilter__Externalid",SqlDbType.VarChar,500,254} ,
				 new Object[] {"@AV14Role_1Securitypolicyid",SqlDbType.Int,9,0} ,
				 new Object[] {"@AV14RoleFilter__Description",SqlDbType.NChar,120,0}
				 } ;
				 def= new CursorDef[] {
					 new CursorDef("P00242", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00242,100,0,true,false )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 120);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getVarchar(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((int[]) buf[5])[0] = rslt.getInt(4);
						((long[]) buf[6])[0] = rslt.getLong(5);
						return;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			short sIdx;
			switch ( cursor )
			{
					case 0 :
						// Each flag of 0 binds the matching value from parms[4..7] at the next
						// index. With only a description set, the flags are 0,1,1,0: the
						// repository id is bound as 1 and the description as 2, matching the two
						// placeholders in the SQL.
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (int)parms[4]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[5]);
						}
						if ( (short)parms[2] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (int)parms[6]);
						}
						if ( (short)parms[3] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[7]);
						}
						return;
			}
		}

	}

}
