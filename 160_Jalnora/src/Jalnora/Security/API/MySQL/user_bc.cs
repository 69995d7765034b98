/*
 * Maps one [User] row to an SdtUser for the business-component base: the overrides name the table,
 * a one-column string key and nine data columns, and move values between the bound SdtUser and
 * object arrays. Bind must run first, because every other override reads bcUser and nothing else
 * assigns it.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a user ([User], SdtUser's transaction), keyed by the user's GUID (the table numbers its own UserId).
	/// </summary>
	public class user_bc : rowbusinesscomponent
	{
		public user_bc( )
		{
		}

		public user_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "User";
		protected override Column[] KeyColumns => new Column[] {new Column("UserGUID", 's')};
		/// <summary>
		/// Each column's position here must match the index used in GetValues and SetValues. For
		/// example, UserIsAct is the seventh column, so it is values[6], and it is the only value
		/// cast to bool, matching its 'b' letter.
		/// </summary>
		protected override Column[] DataColumns => new Column[] {new Column("UserNameSpace", 's'), new Column("UserAutTypeName", 's'), new Column("UserName", 's'), new Column("UserEMail", 's'), new Column("UserFirstName", 's'), new Column("UserLastName", 's'), new Column("UserIsAct", 'b'), new Column("UserPwd", 's'), new Column("UserPwdEncryption", 's')};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcUser = (SdtUser)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcUser.gxTpr_Userguid};
		}

		protected override void SetKey( Object[] values )
		{
			bcUser.gxTpr_Userguid = (string)values[0];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcUser.gxTpr_Usernamespace, bcUser.gxTpr_Userauttypename, bcUser.gxTpr_Username, bcUser.gxTpr_Useremail, bcUser.gxTpr_Userfirstname, bcUser.gxTpr_Userlastname, bcUser.gxTpr_Userisact, bcUser.gxTpr_Userpwd, bcUser.gxTpr_Userpwdencryption};
		}

		protected override void SetValues( Object[] values )
		{
			bcUser.gxTpr_Usernamespace = (string)values[0];
			bcUser.gxTpr_Userauttypename = (string)values[1];
			bcUser.gxTpr_Username = (string)values[2];
			bcUser.gxTpr_Useremail = (string)values[3];
			bcUser.gxTpr_Userfirstname = (string)values[4];
			bcUser.gxTpr_Userlastname = (string)values[5];
			bcUser.gxTpr_Userisact = (bool)values[6];
			bcUser.gxTpr_Userpwd = (string)values[7];
			bcUser.gxTpr_Userpwdencryption = (string)values[8];
		}

		private SdtUser bcUser ;
	}
}
