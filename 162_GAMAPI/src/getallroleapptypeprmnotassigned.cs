/*
 * Lists the permissions of one application type in the connected repository for which a given role
 * has no grant row, and appends each one to the caller's collection. execute first resolves the
 * repository through gamgetrepositoryconnection. Only when that returns error code 0 does it call
 * initialize, run the statement of getallroleapptypeprmnotassigned__default and copy each row from
 * the one-element buffers into a new SDT. cleanup runs on every path.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// Adds to the list the permissions of the filter's application type that the filter's
	/// role holds neither allowed nor denied (with an empty permission type).
	/// </summary>
	public class getallroleapptypeprmnotassigned : GXProcedure
	{
		public getallroleapptypeprmnotassigned( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// With a caller's context IsMain is false, so cleanup leaves the shared connections open.
		/// </summary>
		public getallroleapptypeprmnotassigned( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( SdtRoleAppTypePrmFilterSDT aP0_Filter ,
		                     ref IGxCollection aP1_Prms ,
		                     out SdtErrorSDT aP2_Error )
		{
			SdtCacheRepository repository;
			SdtCacheConnectionCli connection;
			new gamgetrepositoryconnection(context ).execute( out repository, out connection, out aP2_Error) ;
			if ( aP2_Error.gxTpr_Code == 0 )
			{
				initialize();
				// Values bind in placeholder order: the repository id, the application type id,
				// then the role id tested by NOT EXISTS.
				pr_default.execute(0, new Object[] {repository.gxTpr_Id, aP0_Filter.gxTpr_Applicationtypeid, aP0_Filter.gxTpr_Roleid});
				while ( pr_default.getStatus(0) != 101 )
				{
					SdtRoleAppTypePrmSDT prm = new SdtRoleAppTypePrmSDT(context);
					// The statement selects the constant 0 as its first column, so the role id
					// comes from the filter and not from P_RoleId.
					prm.gxTpr_Roleid = aP0_Filter.gxTpr_Roleid;
					prm.gxTpr_Applicaiontypeid = P_AppTypeId[0];
					prm.gxTpr_Permissionid = P_AppTypePrmId[0];
					prm.gxTpr_Permissionname = P_AppTypePrmName[0];
					prm.gxTpr_Permissiontype = "";
					// The collection is added to rather than replaced, so any items already in it
					// are kept.
					aP1_Prms.Add(prm, 0);
					pr_default.readNext(0);
				}
				pr_default.close(0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		public override void initialize( )
		{
			P_RoleId = new long[1];
			P_AppTypeId = new long[1];
			P_AppTypePrmId = new long[1];
			P_AppTypePrmName = new string[] {""};
			P_Type = new string[] {""};
			pr_default = new DataStoreProvider(context, new getallroleapptypeprmnotassigned__default(),
				new Object[][] {
					new Object[] {P_RoleId, P_AppTypeId, P_AppTypePrmId, P_AppTypePrmName, P_Type}
				}
			);
		}

		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P_RoleId ;
		private long[] P_AppTypeId ;
		private long[] P_AppTypePrmId ;
		private string[] P_AppTypePrmName ;
		private string[] P_Type ;
	}
}
