/*
 * Maps the role SDT onto its table for the rowbusinesscomponent base and gives a new role an id
 * before insert. Key and value arrays follow the order of KeyColumns and DataColumns. Bind stores
 * the SDT that the other overrides read.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a repository's role ([Role], SdtRole's transaction), keyed by repository and role id.
	/// </summary>
	public class role_bc : rowbusinesscomponent
	{
		public role_bc( )
		{
		}

		public role_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "Role";
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i'), new Column("RoleId", 'l')};
		protected override Column[] DataColumns => new Column[] {new Column("RoleGUID", 's'), new Column("RoleName", 's'), new Column("RoleDsc", 's'), new Column("RoleSecPolId", 'i', true)};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcRole = (SdtRole)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcRole.gxTpr_Repid, bcRole.gxTpr_Roleid};
		}

		protected override void SetKey( Object[] values )
		{
			bcRole.gxTpr_Repid = (int)values[0];
			// Unboxing needs exact types: RepId must come as a boxed int and RoleId as a boxed
			// long.
			bcRole.gxTpr_Roleid = (long)values[1];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcRole.gxTpr_Roleguid, bcRole.gxTpr_Rolename, bcRole.gxTpr_Roledsc, bcRole.gxTpr_Rolesecpolid};
		}

		protected override void SetValues( Object[] values )
		{
			bcRole.gxTpr_Roleguid = (string)values[0];
			bcRole.gxTpr_Rolename = (string)values[1];
			bcRole.gxTpr_Roledsc = (string)values[2];
			bcRole.gxTpr_Rolesecpolid = (int)values[3];
		}

		/// <summary>A row without an id takes the repository's next one (gamreturnidentificator, key "Role").</summary>
		protected override void BeforeInsert( )
		{
			if ( bcRole.gxTpr_Roleid == 0 )
			{
				// The server time becomes the counter's date. The id is set before the row is
				// written, so the new row's key carries it; a repository whose role counter holds
				// 4 gives this role 5.
				DateTime now = DateTimeUtil.ServerNow( context, "DEFAULT");
				long id;
				new gamreturnidentificator(context ).execute( bcRole.gxTpr_Repid, "Role", ref  now, out  id) ;
				bcRole.gxTpr_Roleid = (long)id;
			}
		}

		private SdtRole bcRole ;
	}
}
