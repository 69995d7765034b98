/*
 * Maps a [UserMemRole] row to an SdtUserMemRole whose three key columns are its whole content. The
 * row has no data columns, so only the key moves in and out, and Bind must come before GetKey or
 * SetKey.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a user's role in a repository ([UserMemRole], SdtUserMemRole's transaction), keyed by
	/// repository, user GUID and role.
	/// </summary>
	public class usermemrole_bc : rowbusinesscomponent
	{
		public usermemrole_bc( )
		{
		}

		public usermemrole_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "UserMemRole";
		/// <summary>
		/// SetKey reads values in this column order: RepId as int, UserGUID as string, then the
		/// role id as long, matching the 'i', 's' and 'l' letters.
		/// </summary>
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i'), new Column("UserGUID", 's'), new Column("UserMemRoleRoleId", 'l')};
		protected override Column[] DataColumns => new Column[] {};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcUserMemRole = (SdtUserMemRole)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcUserMemRole.gxTpr_Repid, bcUserMemRole.gxTpr_Userguid, bcUserMemRole.gxTpr_Usermemroleroleid};
		}

		protected override void SetKey( Object[] values )
		{
			bcUserMemRole.gxTpr_Repid = (int)values[0];
			bcUserMemRole.gxTpr_Userguid = (string)values[1];
			bcUserMemRole.gxTpr_Usermemroleroleid = (long)values[2];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {};
		}

		protected override void SetValues( Object[] values )
		{

		}

		private SdtUserMemRole bcUserMemRole ;
	}
}
