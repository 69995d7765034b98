/*
 * Picks the security policy for a user in a repository in two reads. The first read gets the
 * policy id of the user's repository membership, falling back to the repository's default when
 * there is no membership row or its id is 0. The second read gets that policy within the
 * repository. The found columns are copied from the provider buffers into a new
 * SdtSecurityPolicySDT. When the policy read finds nothing, the policy stays empty and the error
 * carries code 8 with its domain message; both outputs are always assigned.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GAM.API
{
	/// <summary>
	/// The security policy that applies to a user in the repository: the one of the user's
	/// membership in the repository, else the repository's default policy. Error 8 when neither
	/// names a policy of the repository.
	/// </summary>
	public class gamgetsecuritypolicy : GXProcedure
	{
		public gamgetsecuritypolicy( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public gamgetsecuritypolicy( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     long aP1_UserId ,
		                     out SdtSecurityPolicySDT aP2_SecurityPolicy ,
		                     out SdtErrorSDT aP3_Error )
		{
			SdtSecurityPolicySDT policy = new SdtSecurityPolicySDT(context);
			SdtErrorSDT error = new SdtErrorSDT(context);
			initialize();
			int secPolId = 0;
			pr_default.execute(0, new Object[] {aP1_UserId, aP0_CacheRepository.gxTpr_Id});
			if ( pr_default.getStatus(0) != 101 )
			{
				secPolId = P_UserSecPolId[0];
			}
			pr_default.close(0);
			// Example: no membership row, or one holding 0, with a repository default of 3 makes
			// the second read look for policy 3; if the default is 0 too, policy 0 is looked up.
			if ( secPolId == 0 )
			{
				secPolId = aP0_CacheRepository.gxTpr_Defaultsecuritypolicyid;
			}
			pr_default.execute(1, new Object[] {aP0_CacheRepository.gxTpr_Id, secPolId});
			if ( pr_default.getStatus(1) != 101 )
			{
				policy.gxTpr_Id = P_SecPolId[0];
				policy.gxTpr_Guid = P_SecPolGUID[0];
				policy.gxTpr_Name = P_SecPolDsc[0];
				// Name and Description both take SecPolDsc; the GUID and the five numeric settings
				// come from their own columns.
				policy.gxTpr_Description = P_SecPolDsc[0];
				policy.gxTpr_Sessiontimeout = P_SecPolSesTimeOut[0];
				policy.gxTpr_Periodchangepassword = P_SecPolPerChgPwd[0];
				policy.gxTpr_Minimumlengthpassword = P_SecPolMinLenPwd[0];
				policy.gxTpr_Amountcharacternumericalpassword = P_SecPolAmoCharNumPwd[0];
				policy.gxTpr_Amounthistoricalpasswords = P_SecPolAmoHisPwd[0];
			}
			else
			{
				error.gxTpr_Code = 8;
				error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, error.gxTpr_Code);
			}
			pr_default.close(1);
			aP2_SecurityPolicy = policy;
			aP3_Error = error;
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
			// These are single-slot arrays that the data store provider fills per row, in the
			// column order of each cursor.
			P_UserSecPolId = new int[1];
			P_SecPolId = new int[1];
			P_SecPolGUID = new string[] {""};
			P_SecPolDsc = new string[] {""};
			P_SecPolSesTimeOut = new short[1];
			P_SecPolPerChgPwd = new short[1];
			P_SecPolMinLenPwd = new short[1];
			P_SecPolAmoCharNumPwd = new short[1];
			P_SecPolAmoHisPwd = new short[1];
			pr_default = new DataStoreProvider(context, new gamgetsecuritypolicy__default(),
				new Object[][] {
					new Object[] {P_UserSecPolId},
					new Object[] {P_SecPolId, P_SecPolGUID, P_SecPolDsc, P_SecPolSesTimeOut, P_SecPolPerChgPwd, P_SecPolMinLenPwd, P_SecPolAmoCharNumPwd, P_SecPolAmoHisPwd}
				}
			);
		}

		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P_UserSecPolId ;
		private int[] P_SecPolId ;
		private string[] P_SecPolGUID ;
		private string[] P_SecPolDsc ;
		private short[] P_SecPolSesTimeOut ;
		private short[] P_SecPolPerChgPwd ;
		private short[] P_SecPolMinLenPwd ;
		private short[] P_SecPolAmoCharNumPwd ;
		private short[] P_SecPolAmoHisPwd ;
	}
}
