/*
 * Lists the users of the connected repository's name space that pass the filter, as a new
 * collection of user SDTs. execute resolves the repository through gamgetrepositoryconnection.
 * Only with error code 0 does it call initialize, trim the text filters, run the statement of
 * getallusers__default and copy each row from thirteen one-element buffers into an SDT. The login
 * is built here from three columns rather than read. cleanup ends every path.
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
	/// The users of the connected repository (its name space) that match the filter: the
	/// authentication type and the name when given, and deleted or not as the filter says.
	/// </summary>
	public class getallusers : GXProcedure
	{
		/// <summary>
		/// Owns a new context, so IsMain makes cleanup close its connections.
		/// </summary>
		public getallusers( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public getallusers( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( SdtUserFilterSDT aP0_UserFilter ,
		                     out IGxCollection aP1_Users ,
		                     out SdtErrorSDT aP2_Error )
		{
			// Made before the connection check, so a failed connection still returns an empty
			// collection.
			aP1_Users = new GxObjectCollection( context, "UserSDT", "GAM", "SdtUserSDT", "GAM.API");
			SdtCacheRepository repository;
			SdtCacheConnectionCli connection;
			new gamgetrepositoryconnection(context ).execute( out repository, out connection, out aP2_Error) ;
			if ( aP2_Error.gxTpr_Code == 0 )
			{
				initialize();
				// RTrim drops trailing blanks, so a filter of only spaces becomes empty and the
				// statement's empty test lets every authentication type through.
				string autType = StringUtil.RTrim( aP0_UserFilter.gxTpr_Authenticationtypename);
				string name = StringUtil.RTrim( aP0_UserFilter.gxTpr_Name);
				// Each text filter is passed twice, once for the empty test and once for the
				// comparison. The deleted flag must match exactly, so one call never returns
				// deleted and undeleted users together.
				pr_default.execute(0, new Object[] {repository.gxTpr_Namespace, autType, autType, name, name, aP0_UserFilter.gxTpr_Isdeleted});
				while ( pr_default.getStatus(0) != 101 )
				{
					SdtUserSDT user = new SdtUserSDT(context);
					user.gxTpr_Id = P_UserId[0];
					user.gxTpr_Guid = P_UserGUID[0];
					user.gxTpr_Namespace = P_UserNameSpace[0];
					user.gxTpr_Authenticationtypename = P_UserAutTypeName[0];
					user.gxTpr_Name = P_UserName[0];
					// Each part is trimmed on both sides, so name space 'ns ', type ' local' and
					// name 'bob' give ns\local\bob.
					user.gxTpr_Login = StringUtil.Trim( P_UserNameSpace[0]) + "\\" + StringUtil.Trim( P_UserAutTypeName[0]) + "\\" + StringUtil.Trim( P_UserName[0]);
					user.gxTpr_Email = P_UserEMail[0];
					user.gxTpr_Firstname = P_UserFirstName[0];
					user.gxTpr_Lastname = P_UserLastName[0];
					user.gxTpr_Password = P_UserPwd[0];
					user.gxTpr_Isactive = P_UserIsAct[0];
					user.gxTpr_Isblocked = P_UserIsBlk[0];
					user.gxTpr_Isdeleted = P_UserIsDlt[0];
					user.gxTpr_Datelastchangepassword = P_UserDateLastChgPwd[0];
					aP1_Users.Add(user, 0);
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
			// The buffer order must match what getallusers__default.getResults writes, buf[0] to
			// buf[12].
			P_UserId = new long[1];
			P_UserGUID = new string[] {""};
			P_UserNameSpace = new string[] {""};
			P_UserAutTypeName = new string[] {""};
			P_UserName = new string[] {""};
			P_UserEMail = new string[] {""};
			P_UserFirstName = new string[] {""};
			P_UserLastName = new string[] {""};
			P_UserPwd = new string[] {""};
			P_UserIsAct = new bool[1];
			P_UserIsBlk = new bool[1];
			P_UserIsDlt = new bool[1];
			P_UserDateLastChgPwd = new DateTime[] {DateTime.MinValue};
			pr_default = new DataStoreProvider(context, new getallusers__default(),
				new Object[][] {
					new Object[] {P_UserId, P_UserGUID, P_UserNameSpace, P_UserAutTypeName, P_UserName, P_UserEMail, P_UserFirstName, P_UserLastName, P_UserPwd, P_UserIsAct, P_UserIsBlk, P_UserIsDlt, P_UserDateLastChgPwd}
				}
			);
		}

		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P_UserId ;
		private string[] P_UserGUID ;
		private string[] P_UserNameSpace ;
		private string[] P_UserAutTypeName ;
		private string[] P_UserName ;
		private string[] P_UserEMail ;
		private string[] P_UserFirstName ;
		private string[] P_UserLastName ;
		private string[] P_UserPwd ;
		private bool[] P_UserIsAct ;
		private bool[] P_UserIsBlk ;
		private bool[] P_UserIsDlt ;
		private DateTime[] P_UserDateLastChgPwd ;
	}
}
