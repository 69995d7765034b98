/*
 * Loads one role's permission record for an application type through SdtRoleAppTypePrm, using its
 * four keys, and returns it through the out parameter before releasing the procedure.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GAM.API
{
	/// <summary>The role's permission on an application type, loaded through its business component.</summary>
	public class roleapptypeprmloader : GXProcedure
	{
		public roleapptypeprmloader( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Uses the caller's context, so cleanup leaves its connections open for the caller.
		/// </summary>
		public roleapptypeprmloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( int aP0_RepId ,
		                     long aP1_RoleId ,
		                     long aP2_AppTypeId ,
		                     long aP3_AppTypePrmId ,
		                     out SdtRoleAppTypePrm aP4_RoleAppTypePrm )
		{
			aP4_RoleAppTypePrm = new SdtRoleAppTypePrm(context);
			aP4_RoleAppTypePrm.Load(aP0_RepId, aP1_RoleId, aP2_AppTypeId, aP3_AppTypePrmId);
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			// exitApplication runs for both constructors; only closing the connections depends on
			// IsMain.
			exitApplication();
		}
	}
}
