/*
 * Maps the security policy SDT onto its table for the rowbusinesscomponent base and numbers new
 * policies. The key and value methods move data between object arrays and the SDT that Bind
 * stores, in the order of KeyColumns and DataColumns, so Bind comes first.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a repository's security policy ([SecurityPolicy], SdtSecurityPolicy's transaction), keyed by
	/// repository and policy id.
	/// </summary>
	public class securitypolicy_bc : rowbusinesscomponent
	{
		public securitypolicy_bc( )
		{
		}

		public securitypolicy_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "SecurityPolicy";
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i'), new Column("SecPolId", 'i')};
		protected override Column[] DataColumns => new Column[] {new Column("SecPolName", 's'), new Column("SecPolMinLenPwd", 'h'), new Column("SecPolPerChgPwd", 'h'), new Column("SecPolSesTimeOut", 'h'), new Column("SecPolOauthTokenExpire", 'i')};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcSecurityPolicy = (SdtSecurityPolicy)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcSecurityPolicy.gxTpr_Repid, bcSecurityPolicy.gxTpr_Secpolid};
		}

		protected override void SetKey( Object[] values )
		{
			bcSecurityPolicy.gxTpr_Repid = (int)values[0];
			bcSecurityPolicy.gxTpr_Secpolid = (int)values[1];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcSecurityPolicy.gxTpr_Secpolname, bcSecurityPolicy.gxTpr_Secpolminlenpwd, bcSecurityPolicy.gxTpr_Secpolperchgpwd, bcSecurityPolicy.gxTpr_Secpolsestimeout, bcSecurityPolicy.gxTpr_Secpoloauthtokenexpire};
		}

		protected override void SetValues( Object[] values )
		{
			bcSecurityPolicy.gxTpr_Secpolname = (string)values[0];
			// The values at 1 to 3 must be boxed shorts and the one at 4 a boxed int; any other
			// boxed type makes the unboxing throw.
			bcSecurityPolicy.gxTpr_Secpolminlenpwd = (short)values[1];
			bcSecurityPolicy.gxTpr_Secpolperchgpwd = (short)values[2];
			bcSecurityPolicy.gxTpr_Secpolsestimeout = (short)values[3];
			bcSecurityPolicy.gxTpr_Secpoloauthtokenexpire = (int)values[4];
		}

		/// <summary>A row without an id takes the repository's next one (gamreturnidentificator, key "SecurityPolicy").</summary>
		protected override void BeforeInsert( )
		{
			if ( bcSecurityPolicy.gxTpr_Secpolid == 0 )
			{
				// The server time becomes the counter's date, and the id is in place before the
				// row is written.
				DateTime now = DateTimeUtil.ServerNow( context, "DEFAULT");
				long id;
				new gamreturnidentificator(context ).execute( bcSecurityPolicy.gxTpr_Repid, "SecurityPolicy", ref  now, out  id) ;
				// The counter is a long but the policy id is an int: the cast keeps the low 32
				// bits in C#'s default unchecked context. The first policy of a repository gets 1.
				bcSecurityPolicy.gxTpr_Secpolid = (int)id;
			}
		}

		private SdtSecurityPolicy bcSecurityPolicy ;
	}
}
