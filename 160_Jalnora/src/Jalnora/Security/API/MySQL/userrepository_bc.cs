/*
 * Maps a [UserRepository] row to an SdtUserRepository: a key of user GUID then repository id, and
 * two data columns for the main role id and the security policy id. Bind supplies the object the
 * other overrides read, so it runs before them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a user's link to a repository ([UserRepository], SdtUserRepository's transaction), keyed by
	/// user GUID and repository.
	/// </summary>
	public class userrepository_bc : rowbusinesscomponent
	{
		public userrepository_bc( )
		{
		}

		public userrepository_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "UserRepository";
		protected override Column[] KeyColumns => new Column[] {new Column("UserGUID", 's'), new Column("RepId", 'i')};
		/// <summary>
		/// Only these two columns pass a third argument of true. SetValues unboxes values[0] as
		/// long and values[1] as int, so the boxed values must have exactly those types.
		/// </summary>
		protected override Column[] DataColumns => new Column[] {new Column("UserRepMainRoleId", 'l', true), new Column("UserRepSecPolId", 'i', true)};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcUserRepository = (SdtUserRepository)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcUserRepository.gxTpr_Userguid, bcUserRepository.gxTpr_Repid};
		}

		protected override void SetKey( Object[] values )
		{
			bcUserRepository.gxTpr_Userguid = (string)values[0];
			bcUserRepository.gxTpr_Repid = (int)values[1];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcUserRepository.gxTpr_Userrepmainroleid, bcUserRepository.gxTpr_Userrepsecpolid};
		}

		protected override void SetValues( Object[] values )
		{
			bcUserRepository.gxTpr_Userrepmainroleid = (long)values[0];
			bcUserRepository.gxTpr_Userrepsecpolid = (int)values[1];
		}

		private SdtUserRepository bcUserRepository ;
	}
}
