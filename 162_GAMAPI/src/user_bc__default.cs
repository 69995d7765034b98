/*
 * Maps the GeneXus data-layer cursor protocol onto the SQL Server [User] table and the tables that
 * refer to it. It defines fourteen statements: full-row reads by UserId, an existence probe, an
 * insert, a full update, a photo-only update, a delete, and single-row probes of five tables that
 * hold a user id. getCursors wraps the shared static definitions, which cursorDefinitions builds
 * once on first use. setParameters binds a statement's parameters and getResults copies one
 * fetched row into caller buffers, both chosen by the same integer index, so the def array, the
 * cursor array and both switch statements must keep one order. Nullable values travel as a value
 * plus a bool null flag.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data;
namespace GAM.API
{
	/// <summary>
	/// The suppressions turn off code-analysis rules on class coupling, complexity, maintainability
	/// and inheritance depth for this class. It keeps no per-instance state; the only thing shared
	/// across calls and instances is the static def array.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
	public class user_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a new array of fourteen cursor objects on every call, one per entry of def; the
		/// cursor objects are new each time, but the CursorDef instances they wrap are the shared
		/// static ones.
		/// </summary>
		public ICursor[] getCursors()
		{
			// Has to run before the array literal below, because on the first call def is still
			// null and reading def[0] would throw NullReferenceException.
			cursorDefinitions();
			// Position i here wraps def[i] and is the index that setParameters and getResults
			// switch on. Index 4, the INSERT, is a ForEachCursor rather than an UpdateCursor
			// because its SQL ends in SELECT SCOPE_IDENTITY(), which returns a row that getResults
			// case 4 reads; indexes 5, 6 and 7 (full update, photo update, delete) return no rows
			// and have no getResults case. Inserting or moving an entry shifts every later index
			// and breaks both switches.
			return new Cursor[]{
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new ForEachCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
			,new UpdateCursor(def[7])
			,new ForEachCursor(def[8])
			,new ForEachCursor(def[9])
			,new ForEachCursor(def[10])
			,new ForEachCursor(def[11])
			,new ForEachCursor(def[12])
			,new ForEachCursor(def[13])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by every instance of this class in
		/// the process; null until cursorDefinitions first runs.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds the parameter descriptions and the fourteen CursorDef objects. Each prm array
		/// lists, in the order of the SQL placeholders, one four-element entry per parameter:
		/// placeholder name, SqlDbType and two size figures. setParameters binds by 1-based
		/// position, so the order in these arrays, the placeholder order in the SQL text and the
		/// numbering in setParameters must agree.
		/// </summary>
		private void cursorDefinitions()
		{
			// One-time lazy initialisation: once def is set, later calls skip everything below and
			// reuse it.
			if (def == null)
			{
				 // Parameters for def[0], which reads the full row WITH (UPDLOCK). On SQL Server
				 // that hint takes an update lock on the row and holds it until the transaction
				 // ends, so reading through cursor 0 and then running the UPDATE of cursor 5 in
				 // the same transaction keeps other writers from changing the row in between.
				 Object[] prmBC00052;
				 prmBC00052 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[1]: the same column list as def[0] but WITH (NOLOCK), which
				 // takes no shared locks and can return uncommitted data; its row is unpacked by
				 // getResults case 1, identical to case 0.
				 Object[] prmBC00053;
				 prmBC00053 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[2], a read through the alias TM1 filtered on the same
				 // UserId, with ORDER BY and OPTION (FAST 100), the SQL Server hint asking the
				 // optimizer to favour returning the first 100 rows quickly.
				 Object[] prmBC00054;
				 prmBC00054 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[3], which selects only [UserId]: a returned row shows a user
				 // with that id exists, no row shows it does not. OPTION (FAST 1) asks the
				 // optimizer to favour the first row.
				 Object[] prmBC00055;
				 prmBC00055 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for the INSERT in def[4]: 39 entries in the same order as its column
				 // list and VALUES clause. UserId is absent because the statement never supplies
				 // it; the new key comes back through SELECT SCOPE_IDENTITY(), the identity value
				 // generated in the same scope. UserPhoto is included, as the 24th parameter.
				 Object[] prmBC00056;
				 prmBC00056 = new Object[] {
				new Object[] {"@UserUpdUser",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserUpdDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserBlkLastDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@UserNameSpace",SqlDbType.NChar,100,0} ,
				new Object[] {"@UserAutTypeName",SqlDbType.NChar,60,0} ,
				new Object[] {"@UserName",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserEMail",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserExtId",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserPwd",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserFirstName",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserLastName",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserBir",SqlDbType.DateTime,8,0} ,
				new Object[] {"@UserGen",SqlDbType.NChar,1,0} ,
				new Object[] {"@UserPhone",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserAddress",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserAddress2",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserCity",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserState",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserCountry",SqlDbType.NChar,2,0} ,
				new Object[] {"@UserPostCode",SqlDbType.NChar,60,0} ,
				new Object[] {"@UserLng",SqlDbType.NChar,10,0} ,
				new Object[] {"@UserTimeZone",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserPhoto",SqlDbType.VarBinary,1024,0} ,
				new Object[] {"@UserIsBlk",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserActKey",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserNotChgPwd",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserChgPwdNexLog",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserPwdNevExp",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserRecPwdKey",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserRecPwdKeyExp",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserRecPwdQst",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserRecPwdAns",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserDateLastChgPwd",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserCreDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserCreUser",SqlDbType.NVarChar,500,254}
				};
				 // Parameters for the full UPDATE in def[5]: the insert's columns minus UserPhoto,
				 // so every entry after UserTimeZone sits one position earlier than in the insert
				 // (UserIsBlk is 24th here, 25th there), followed by @UserId as the 39th parameter
				 // for the WHERE clause. The photo is written only by def[6].
				 Object[] prmBC00057;
				 prmBC00057 = new Object[] {
				new Object[] {"@UserUpdUser",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserUpdDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserBlkLastDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@UserNameSpace",SqlDbType.NChar,100,0} ,
				new Object[] {"@UserAutTypeName",SqlDbType.NChar,60,0} ,
				new Object[] {"@UserName",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserEMail",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserExtId",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserPwd",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserFirstName",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserLastName",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserBir",SqlDbType.DateTime,8,0} ,
				new Object[] {"@UserGen",SqlDbType.NChar,1,0} ,
				new Object[] {"@UserPhone",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserAddress",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserAddress2",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserCity",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserState",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserCountry",SqlDbType.NChar,2,0} ,
				new Object[] {"@UserPostCode",SqlDbType.NChar,60,0} ,
				new Object[] {"@UserLng",SqlDbType.NChar,10,0} ,
				new Object[] {"@UserTimeZone",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserIsBlk",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserActKey",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserNotChgPwd",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserChgPwdNexLog",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserPwdNevExp",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserRecPwdKey",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserRecPwdKeyExp",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserRecPwdQst",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserRecPwdAns",SqlDbType.NChar,254,0} ,
				new Object[] {"@UserDateLastChgPwd",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
				new Object[] {"@UserCreDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserCreUser",SqlDbType.NVarChar,500,254} ,
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[6], which rewrites only [UserPhoto] for one UserId; photo
				 // first, key second, matching case 6 of setParameters.
				 Object[] prmBC00058;
				 prmBC00058 = new Object[] {
				new Object[] {"@UserPhoto",SqlDbType.VarBinary,1024,0} ,
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[7], the DELETE of the row with this UserId.
				 Object[] prmBC00059;
				 prmBC00059 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[8]: SELECT TOP 1 [RepId] from [Repository] where
				 // [RepAnoUserId] equals the given id. Like def[9] to def[12], it returns at most
				 // one row and shows only whether some row of another table holds this user id.
				 Object[] prmBC000510;
				 prmBC000510 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[9], the TOP 1 probe of [Session] on [SesUserId]; a returned
				 // row carries RepId and SesToken.
				 Object[] prmBC000511;
				 prmBC000511 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[10], the TOP 1 probe of [UserRepository] on [UserId],
				 // returning UserId and RepId.
				 Object[] prmBC000512;
				 prmBC000512 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[11], the TOP 1 probe of [UserHisPwd] on [UserId], returning
				 // UserId and UserHisPwdDate.
				 Object[] prmBC000513;
				 prmBC000513 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[12], the TOP 1 probe of [UserAtt] on [UserId], returning
				 // UserId and UserAttId.
				 Object[] prmBC000514;
				 prmBC000514 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				 // Parameters for def[13], whose SQL text is the same as def[2]'s.
				 Object[] prmBC000515;
				 prmBC000515 = new Object[] {
				new Object[] {"@UserId",SqlDbType.Decimal,12,0}
				};
				// Array position is the cursor index used by getCursors and both switches. Read
				// definitions pass this helper and their prm array through the long constructor;
				// the four writes (insert, full update, photo update, delete) use the short one
				// with name, SQL, error mask and prm array. Each first argument matches the suffix
				// of the prm variable it is paired with.
				def= new CursorDef[] {
					new CursorDef("BC00052", "SELECT [UserId], [UserUpdUser], [UserUpdDate], [UserBlkLastDate], [UserGUID], [UserNameSpace], [UserAutTypeName], [UserName], [UserEMail], [UserExtId], [UserPwd], [UserFirstName], [UserLastName], [UserBir], [UserGen], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserCountry], [UserPostCode], [UserLng], [UserTimeZone], [UserIsBlk], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdQst], [UserRecPwdAns], [UserDateLastChgPwd], [UserIsDlt], [UserCreDate], [UserCreUser], [UserPhoto] FROM [User] WITH (UPDLOCK) WHERE [UserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00052,1,0,true,false )
					,new CursorDef("BC00053", "SELECT [UserId], [UserUpdUser], [UserUpdDate], [UserBlkLastDate], [UserGUID], [UserNameSpace], [UserAutTypeName], [UserName], [UserEMail], [UserExtId], [UserPwd], [UserFirstName], [UserLastName], [UserBir], [UserGen], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserCountry], [UserPostCode], [UserLng], [UserTimeZone], [UserIsBlk], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdQst], [UserRecPwdAns], [UserDateLastChgPwd], [UserIsDlt], [UserCreDate], [UserCreUser], [UserPhoto] FROM [User] WITH (NOLOCK) WHERE [UserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00053,1,0,true,false )
					,new CursorDef("BC00054", "SELECT TM1.[UserId], TM1.[UserUpdUser], TM1.[UserUpdDate], TM1.[UserBlkLastDate], TM1.[UserGUID], TM1.[UserNameSpace], TM1.[UserAutTypeName], TM1.[UserName], TM1.[UserEMail], TM1.[UserExtId], TM1.[UserPwd], TM1.[UserFirstName], TM1.[UserLastName], TM1.[UserBir], TM1.[UserGen], TM1.[UserPhone], TM1.[UserAddress], TM1.[UserAddress2], TM1.[UserCity], TM1.[UserState], TM1.[UserCountry], TM1.[UserPostCode], TM1.[UserLng], TM1.[UserTimeZone], TM1.[UserIsBlk], TM1.[UserIsAct], TM1.[UserActKey], TM1.[UserActDate], TM1.[UserNotChgPwd], TM1.[UserChgPwdNexLog], TM1.[UserPwdNevExp], TM1.[UserRecPwdKey], TM1.[UserRecPwdKeyExp], TM1.[UserRecPwdQst], TM1.[UserRecPwdAns], TM1.[UserDateLastChgPwd], TM1.[UserIsDlt], TM1.[UserCreDate], TM1.[UserCreUser], TM1.[UserPhoto] FROM [User] TM1 WITH (NOLOCK) WHERE TM1.[UserId] = @UserId ORDER BY TM1.[UserId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC00054,100,0,true,false )
					,new CursorDef("BC00055", "SELECT [UserId] FROM [User] WITH (NOLOCK) WHERE [UserId] = @UserId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmBC00055,1,0,true,false )
					,new CursorDef("BC00056", "INSERT INTO [User]([UserUpdUser], [UserUpdDate], [UserBlkLastDate], [UserGUID], [UserNameSpace], [UserAutTypeName], [UserName], [UserEMail], [UserExtId], [UserPwd], [UserFirstName], [UserLastName], [UserBir], [UserGen], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserCountry], [UserPostCode], [UserLng], [UserTimeZone], [UserPhoto], [UserIsBlk], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdQst], [UserRecPwdAns], [UserDateLastChgPwd], [UserIsDlt], [UserCreDate], [UserCreUser]) VALUES(@UserUpdUser, @UserUpdDate, @UserBlkLastDate, @UserGUID, @UserNameSpace, @UserAutTypeName, @UserName, @UserEMail, @UserExtId, @UserPwd, @UserFirstName, @UserLastName, @UserBir, @UserGen, @UserPhone, @UserAddress, @UserAddress2, @UserCity, @UserState, @UserCountry, @UserPostCode, @UserLng, @UserTimeZone, @UserPhoto, @UserIsBlk, @UserIsAct, @UserActKey, @UserActDate, @UserNotChgPwd, @UserChgPwdNexLog, @UserPwdNevExp, @UserRecPwdKey, @UserRecPwdKeyExp, @UserRecPwdQst, @UserRecPwdAns, @UserDateLastChgPwd, @UserIsDlt, @UserCreDate, @UserCreUser); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,prmBC00056)
					,new CursorDef("BC00057", "UPDATE [User] SET [UserUpdUser]=@UserUpdUser, [UserUpdDate]=@UserUpdDate, [UserBlkLastDate]=@UserBlkLastDate, [UserGUID]=@UserGUID, [UserNameSpace]=@UserNameSpace, [UserAutTypeName]=@UserAutTypeName, [UserName]=@UserName, [UserEMail]=@UserEMail, [UserExtId]=@UserExtId, [UserPwd]=@UserPwd, [UserFirstName]=@UserFirstName, [UserLastName]=@UserLastName, [UserBir]=@UserBir, [UserGen]=@UserGen, [UserPhone]=@UserPhone, [UserAddress]=@UserAddress, [UserAddress2]=@UserAddress2, [UserCity]=@UserCity, [UserState]=@UserState, [UserCountry]=@UserCountry, [UserPostCode]=@UserPostCode, [UserLng]=@UserLng, [UserTimeZone]=@UserTimeZone, [UserIsBlk]=@UserIsBlk, [UserIsAct]=@UserIsAct, [UserActKey]=@UserActKey, [UserActDate]=@UserActDate, [UserNotChgPwd]=@UserNotChgPwd, [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserPwdNevExp]=@UserPwdNevExp, [UserRecPwdKey]=@UserRecPwdKey, [UserRecPwdKeyExp]=@UserRecPwdKeyExp, [UserRecPwdQst]=@UserRecPwdQst, [UserRecPwdAns]=@UserRecPwdAns, [UserDateLastChgPwd]=@UserDateLastChgPwd, [UserIsDlt]=@UserIsDlt, [UserCreDate]=@UserCreDate, [UserCreUser]=@UserCreUser  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK,prmBC00057)
					,new CursorDef("BC00058", "UPDATE [User] SET [UserPhoto]=@UserPhoto  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK,prmBC00058)
					,new CursorDef("BC00059", "DELETE FROM [User]  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK,prmBC00059)
					,new CursorDef("BC000510", "SELECT TOP 1 [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepAnoUserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000510,1,2,true,true )
					,new CursorDef("BC000511", "SELECT TOP 1 [RepId], [SesToken] FROM [Session] WITH (NOLOCK) WHERE [SesUserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000511,1,0,true,true )
					,new CursorDef("BC000512", "SELECT TOP 1 [UserId], [RepId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000512,1,0,true,true )
					,new CursorDef("BC000513", "SELECT TOP 1 [UserId], [UserHisPwdDate] FROM [UserHisPwd] WITH (NOLOCK) WHERE [UserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000513,1,0,true,true )
					,new CursorDef("BC000514", "SELECT TOP 1 [UserId], [UserAttId] FROM [UserAtt] WITH (NOLOCK) WHERE [UserId] = @UserId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000514,1,0,true,true )
					,new CursorDef("BC000515", "SELECT TM1.[UserId], TM1.[UserUpdUser], TM1.[UserUpdDate], TM1.[UserBlkLastDate], TM1.[UserGUID], TM1.[UserNameSpace], TM1.[UserAutTypeName], TM1.[UserName], TM1.[UserEMail], TM1.[UserExtId], TM1.[UserPwd], TM1.[UserFirstName], TM1.[UserLastName], TM1.[UserBir], TM1.[UserGen], TM1.[UserPhone], TM1.[UserAddress], TM1.[UserAddress2], TM1.[UserCity], TM1.[UserState], TM1.[UserCountry], TM1.[UserPostCode], TM1.[UserLng], TM1.[UserTimeZone], TM1.[UserIsBlk], TM1.[UserIsAct], TM1.[UserActKey], TM1.[UserActDate], TM1.[UserNotChgPwd], TM1.[UserChgPwdNexLog], TM1.[UserPwdNevExp], TM1.[UserRecPwdKey], TM1.[UserRecPwdKeyExp], TM1.[UserRecPwdQst], TM1.[UserRecPwdAns], TM1.[UserDateLastChgPwd], TM1.[UserIsDlt], TM1.[UserCreDate], TM1.[UserCreUser], TM1.[UserPhoto] FROM [User] TM1 WITH (NOLOCK) WHERE TM1.[UserId] = @UserId ORDER BY TM1.[UserId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC000515,100,0,true,false )
					};
			}
		}

		/// <summary>
		/// Copies the current row of a read cursor into caller-owned arrays. Each buf slot is an
		/// array whose element [0] is overwritten, so values from an earlier row are replaced on
		/// the next call. Each cast must match the slot's real type: a slot holding an int[] where
		/// long[] is expected throws InvalidCastException. Result columns are 1-based in SELECT
		/// order, while buf slots are 0-based and place a wasNull flag after each nullable column.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// No default branch: indexes 5, 6, 7 and any index outside 0 to 13 leave buf
			// untouched.
			switch ( cursor )
			{
					// Full-row layout shared by cases 0, 1, 2 and 13: 40 columns into 65 slots, 25
					// of them wasNull flags written right after their column. Example: column 2
					// (UserUpdUser) goes to buf[1] and its flag to buf[2]; column 4 has no flag,
					// so column 5 (UserGUID) lands in buf[6]. getString lengths equal each
					// column's size in the prm arrays; column 14 (UserBir) uses getGXDate where
					// other dates use getGXDateTime; column 40 (UserPhoto) is stored as the string
					// getBLOBFile returns.
					case 0 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
						((string[]) buf[6])[0] = rslt.getString(5, 40);
						((string[]) buf[7])[0] = rslt.getString(6, 100);
						((string[]) buf[8])[0] = rslt.getString(7, 60);
						((string[]) buf[9])[0] = rslt.getVarchar(8);
						((string[]) buf[10])[0] = rslt.getString(9, 254);
						((string[]) buf[11])[0] = rslt.getVarchar(10);
						((bool[]) buf[12])[0] = rslt.wasNull(10);
						((string[]) buf[13])[0] = rslt.getString(11, 254);
						((bool[]) buf[14])[0] = rslt.wasNull(11);
						((string[]) buf[15])[0] = rslt.getString(12, 254);
						((bool[]) buf[16])[0] = rslt.wasNull(12);
						((string[]) buf[17])[0] = rslt.getString(13, 254);
						((bool[]) buf[18])[0] = rslt.wasNull(13);
						((DateTime[]) buf[19])[0] = rslt.getGXDate(14);
						((bool[]) buf[20])[0] = rslt.wasNull(14);
						((string[]) buf[21])[0] = rslt.getString(15, 1);
						((string[]) buf[22])[0] = rslt.getString(16, 254);
						((bool[]) buf[23])[0] = rslt.wasNull(16);
						((string[]) buf[24])[0] = rslt.getString(17, 254);
						((bool[]) buf[25])[0] = rslt.wasNull(17);
						((string[]) buf[26])[0] = rslt.getString(18, 254);
						((bool[]) buf[27])[0] = rslt.wasNull(18);
						((string[]) buf[28])[0] = rslt.getString(19, 254);
						((bool[]) buf[29])[0] = rslt.wasNull(19);
						((string[]) buf[30])[0] = rslt.getString(20, 254);
						((bool[]) buf[31])[0] = rslt.wasNull(20);
						((string[]) buf[32])[0] = rslt.getString(21, 2);
						((bool[]) buf[33])[0] = rslt.wasNull(21);
						((string[]) buf[34])[0] = rslt.getString(22, 60);
						((bool[]) buf[35])[0] = rslt.wasNull(22);
						((string[]) buf[36])[0] = rslt.getString(23, 10);
						((bool[]) buf[37])[0] = rslt.wasNull(23);
						((string[]) buf[38])[0] = rslt.getString(24, 254);
						((bool[]) buf[39])[0] = rslt.wasNull(24);
						((bool[]) buf[40])[0] = rslt.getBool(25);
						((bool[]) buf[41])[0] = rslt.getBool(26);
						((string[]) buf[42])[0] = rslt.getString(27, 254);
						((bool[]) buf[43])[0] = rslt.wasNull(27);
						((DateTime[]) buf[44])[0] = rslt.getGXDateTime(28);
						((bool[]) buf[45])[0] = rslt.wasNull(28);
						((bool[]) buf[46])[0] = rslt.getBool(29);
						((bool[]) buf[47])[0] = rslt.getBool(30);
						((bool[]) buf[48])[0] = rslt.getBool(31);
						((string[]) buf[49])[0] = rslt.getString(32, 254);
						((bool[]) buf[50])[0] = rslt.wasNull(32);
						((DateTime[]) buf[51])[0] = rslt.getGXDateTime(33);
						((string[]) buf[52])[0] = rslt.getString(34, 254);
						((bool[]) buf[53])[0] = rslt.wasNull(34);
						((string[]) buf[54])[0] = rslt.getString(35, 254);
						((bool[]) buf[55])[0] = rslt.wasNull(35);
						((DateTime[]) buf[56])[0] = rslt.getGXDateTime(36);
						((bool[]) buf[57])[0] = rslt.wasNull(36);
						((bool[]) buf[58])[0] = rslt.getBool(37);
						((DateTime[]) buf[59])[0] = rslt.getGXDateTime(38);
						((bool[]) buf[60])[0] = rslt.wasNull(38);
						((string[]) buf[61])[0] = rslt.getVarchar(39);
						((bool[]) buf[62])[0] = rslt.wasNull(39);
						((string[]) buf[63])[0] = rslt.getBLOBFile(40, "tmp", "");
						((bool[]) buf[64])[0] = rslt.wasNull(40);
						break;
					// Case 1 serves def[1], the NOLOCK read, and fills the same 65 slots as case
					// 0, so callers can use one buffer layout for either read; a change to the
					// column list has to be repeated in all four full-row cases.
					case 1 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
						((string[]) buf[6])[0] = rslt.getString(5, 40);
						((string[]) buf[7])[0] = rslt.getString(6, 100);
						((string[]) buf[8])[0] = rslt.getString(7, 60);
						((string[]) buf[9])[0] = rslt.getVarchar(8);
						((string[]) buf[10])[0] = rslt.getString(9, 254);
						((string[]) buf[11])[0] = rslt.getVarchar(10);
						((bool[]) buf[12])[0] = rslt.wasNull(10);
						((string[]) buf[13])[0] = rslt.getString(11, 254);
						((bool[]) buf[14])[0] = rslt.wasNull(11);
						((string[]) buf[15])[0] = rslt.getString(12, 254);
						((bool[]) buf[16])[0] = rslt.wasNull(12);
						((string[]) buf[17])[0] = rslt.getString(13, 254);
						((bool[]) buf[18])[0] = rslt.wasNull(13);
						((DateTime[]) buf[19])[0] = rslt.getGXDate(14);
						((bool[]) buf[20])[0] = rslt.wasNull(14);
						((string[]) buf[21])[0] = rslt.getString(15, 1);
						((string[]) buf[22])[0] = rslt.getString(16, 254);
						((bool[]) buf[23])[0] = rslt.wasNull(16);
						((string[]) buf[24])[0] = rslt.getString(17, 254);
						((bool[]) buf[25])[0] = rslt.wasNull(17);
						((string[]) buf[26])[0] = rslt.getString(18, 254);
						((bool[]) buf[27])[0] = rslt.wasNull(18);
						((string[]) buf[28])[0] = rslt.getString(19, 254);
						((bool[]) buf[29])[0] = rslt.wasNull(19);
						((string[]) buf[30])[0] = rslt.getString(20, 254);
						((bool[]) buf[31])[0] = rslt.wasNull(20);
						((string[]) buf[32])[0] = rslt.getString(21, 2);
						((bool[]) buf[33])[0] = rslt.wasNull(21);
						((string[]) buf[34])[0] = rslt.getString(22, 60);
						((bool[]) buf[35])[0] = rslt.wasNull(22);
						((string[]) buf[36])[0] = rslt.getString(23, 10);
						((bool[]) buf[37])[0] = rslt.wasNull(23);
						((string[]) buf[38])[0] = rslt.getString(24, 254);
						((bool[]) buf[39])[0] = rslt.wasNull(24);
						((bool[]) buf[40])[0] = rslt.getBool(25);
						((bool[]) buf[41])[0] = rslt.getBool(26);
						((string[]) buf[42])[0] = rslt.getString(27, 254);
						((bool[]) buf[43])[0] = rslt.wasNull(27);
						((DateTime[]) buf[44])[0] = rslt.getGXDateTime(28);
						((bool[]) buf[45])[0] = rslt.wasNull(28);
						((bool[]) buf[46])[0] = rslt.getBool(29);
						((bool[]) buf[47])[0] = rslt.getBool(30);
						((bool[]) buf[48])[0] = rslt.getBool(31);
						((string[]) buf[49])[0] = rslt.getString(32, 254);
						((bool[]) buf[50])[0] = rslt.wasNull(32);
						((DateTime[]) buf[51])[0] = rslt.getGXDateTime(33);
						((string[]) buf[52])[0] = rslt.getString(34, 254);
						((bool[]) buf[53])[0] = rslt.wasNull(34);
						((string[]) buf[54])[0] = rslt.getString(35, 254);
						((bool[]) buf[55])[0] = rslt.wasNull(35);
						((DateTime[]) buf[56])[0] = rslt.getGXDateTime(36);
						((bool[]) buf[57])[0] = rslt.wasNull(36);
						((bool[]) buf[58])[0] = rslt.getBool(37);
						((DateTime[]) buf[59])[0] = rslt.getGXDateTime(38);
						((bool[]) buf[60])[0] = rslt.wasNull(38);
						((string[]) buf[61])[0] = rslt.getVarchar(39);
						((bool[]) buf[62])[0] = rslt.wasNull(39);
						((string[]) buf[63])[0] = rslt.getBLOBFile(40, "tmp", "");
						((bool[]) buf[64])[0] = rslt.wasNull(40);
						break;
					// Case 2 serves def[2]; the TM1 alias does not change the column order, so the
					// layout is again the one of case 0.
					case 2 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
						((string[]) buf[6])[0] = rslt.getString(5, 40);
						((string[]) buf[7])[0] = rslt.getString(6, 100);
						((string[]) buf[8])[0] = rslt.getString(7, 60);
						((string[]) buf[9])[0] = rslt.getVarchar(8);
						((string[]) buf[10])[0] = rslt.getString(9, 254);
						((string[]) buf[11])[0] = rslt.getVarchar(10);
						((bool[]) buf[12])[0] = rslt.wasNull(10);
						((string[]) buf[13])[0] = rslt.getString(11, 254);
						((bool[]) buf[14])[0] = rslt.wasNull(11);
						((string[]) buf[15])[0] = rslt.getString(12, 254);
						((bool[]) buf[16])[0] = rslt.wasNull(12);
						((string[]) buf[17])[0] = rslt.getString(13, 254);
						((bool[]) buf[18])[0] = rslt.wasNull(13);
						((DateTime[]) buf[19])[0] = rslt.getGXDate(14);
						((bool[]) buf[20])[0] = rslt.wasNull(14);
						((string[]) buf[21])[0] = rslt.getString(15, 1);
						((string[]) buf[22])[0] = rslt.getString(16, 254);
						((bool[]) buf[23])[0] = rslt.wasNull(16);
						((string[]) buf[24])[0] = rslt.getString(17, 254);
						((bool[]) buf[25])[0] = rslt.wasNull(17);
						((string[]) buf[26])[0] = rslt.getString(18, 254);
						((bool[]) buf[27])[0] = rslt.wasNull(18);
						((string[]) buf[28])[0] = rslt.getString(19, 254);
						((bool[]) buf[29])[0] = rslt.wasNull(19);
						((string[]) buf[30])[0] = rslt.getString(20, 254);
						((bool[]) buf[31])[0] = rslt.wasNull(20);
						((string[]) buf[32])[0] = rslt.getString(21, 2);
						((bool[]) buf[33])[0] = rslt.wasNull(21);
						((string[]) buf[34])[0] = rslt.getString(22, 60);
						((bool[]) buf[35])[0] = rslt.wasNull(22);
						((string[]) buf[36])[0] = rslt.getString(23, 10);
						((bool[]) buf[37])[0] = rslt.wasNull(23);
						((string[]) buf[38])[0] = rslt.getString(24, 254);
						((bool[]) buf[39])[0] = rslt.wasNull(24);
						((bool[]) buf[40])[0] = rslt.getBool(25);
						((bool[]) buf[41])[0] = rslt.getBool(26);
						((string[]) buf[42])[0] = rslt.getString(27, 254);
						((bool[]) buf[43])[0] = rslt.wasNull(27);
						((DateTime[]) buf[44])[0] = rslt.getGXDateTime(28);
						((bool[]) buf[45])[0] = rslt.wasNull(28);
						((bool[]) buf[46])[0] = rslt.getBool(29);
						((bool[]) buf[47])[0] = rslt.getBool(30);
						((bool[]) buf[48])[0] = rslt.getBool(31);
						((string[]) buf[49])[0] = rslt.getString(32, 254);
						((bool[]) buf[50])[0] = rslt.wasNull(32);
						((DateTime[]) buf[51])[0] = rslt.getGXDateTime(33);
						((string[]) buf[52])[0] = rslt.getString(34, 254);
						((bool[]) buf[53])[0] = rslt.wasNull(34);
						((string[]) buf[54])[0] = rslt.getString(35, 254);
						((bool[]) buf[55])[0] = rslt.wasNull(35);
						((DateTime[]) buf[56])[0] = rslt.getGXDateTime(36);
						((bool[]) buf[57])[0] = rslt.wasNull(36);
						((bool[]) buf[58])[0] = rslt.getBool(37);
						((DateTime[]) buf[59])[0] = rslt.getGXDateTime(38);
						((bool[]) buf[60])[0] = rslt.wasNull(38);
						((string[]) buf[61])[0] = rslt.getVarchar(39);
						((bool[]) buf[62])[0] = rslt.wasNull(39);
						((string[]) buf[63])[0] = rslt.getBLOBFile(40, "tmp", "");
						((bool[]) buf[64])[0] = rslt.wasNull(40);
						break;
					// def[3] returns only UserId, read as a long into buf[0].
					case 3 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						break;
					// Reads the single value produced by SELECT SCOPE_IDENTITY() after the INSERT,
					// the UserId the database generated for the new row, as a long into buf[0].
					case 4 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						break;
					// RepId from [Repository] is read with getInt into an int[] slot, while the
					// user id columns elsewhere are read with getLong.
					case 8 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						break;
					// Session probe: RepId as an int, then SesToken as a 254-character string;
					// neither gets a null flag.
					case 9 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						break;
					// UserRepository probe: UserId as a long in buf[0], RepId as an int in buf[1].
					case 10 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((int[]) buf[1])[0] = rslt.getInt(2);
						break;
					// UserHisPwd probe: UserId, then UserHisPwdDate through getGXDateTime; neither
					// has a null flag.
					case 11 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
						break;
					// UserAtt probe: UserId, then UserAttId as a 60-character string.
					case 12 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						break;
					// def[13] shares def[2]'s SQL text, so this case repeats the full-row layout
					// of case 0 slot for slot.
					case 13 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
						((string[]) buf[6])[0] = rslt.getString(5, 40);
						((string[]) buf[7])[0] = rslt.getString(6, 100);
						((string[]) buf[8])[0] = rslt.getString(7, 60);
						((string[]) buf[9])[0] = rslt.getVarchar(8);
						((string[]) buf[10])[0] = rslt.getString(9, 254);
						((string[]) buf[11])[0] = rslt.getVarchar(10);
						((bool[]) buf[12])[0] = rslt.wasNull(10);
						((string[]) buf[13])[0] = rslt.getString(11, 254);
						((bool[]) buf[14])[0] = rslt.wasNull(11);
						((string[]) buf[15])[0] = rslt.getString(12, 254);
						((bool[]) buf[16])[0] = rslt.wasNull(12);
						((string[]) buf[17])[0] = rslt.getString(13, 254);
						((bool[]) buf[18])[0] = rslt.wasNull(13);
						((DateTime[]) buf[19])[0] = rslt.getGXDate(14);
						((bool[]) buf[20])[0] = rslt.wasNull(14);
						((string[]) buf[21])[0] = rslt.getString(15, 1);
						((string[]) buf[22])[0] = rslt.getString(16, 254);
						((bool[]) buf[23])[0] = rslt.wasNull(16);
						((string[]) buf[24])[0] = rslt.getString(17, 254);
						((bool[]) buf[25])[0] = rslt.wasNull(17);
						((string[]) buf[26])[0] = rslt.getString(18, 254);
						((bool[]) buf[27])[0] = rslt.wasNull(18);
						((string[]) buf[28])[0] = rslt.getString(19, 254);
						((bool[]) buf[29])[0] = rslt.wasNull(19);
						((string[]) buf[30])[0] = rslt.getString(20, 254);
						((bool[]) buf[31])[0] = rslt.wasNull(20);
						((string[]) buf[32])[0] = rslt.getString(21, 2);
						((bool[]) buf[33])[0] = rslt.wasNull(21);
						((string[]) buf[34])[0] = rslt.getString(22, 60);
						((bool[]) buf[35])[0] = rslt.wasNull(22);
						((string[]) buf[36])[0] = rslt.getString(23, 10);
						((bool[]) buf[37])[0] = rslt.wasNull(23);
						((string[]) buf[38])[0] = rslt.getString(24, 254);
						((bool[]) buf[39])[0] = rslt.wasNull(24);
						((bool[]) buf[40])[0] = rslt.getBool(25);
						((bool[]) buf[41])[0] = rslt.getBool(26);
						((string[]) buf[42])[0] = rslt.getString(27, 254);
						((bool[]) buf[43])[0] = rslt.wasNull(27);
						((DateTime[]) buf[44])[0] = rslt.getGXDateTime(28);
						((bool[]) buf[45])[0] = rslt.wasNull(28);
						((bool[]) buf[46])[0] = rslt.getBool(29);
						((bool[]) buf[47])[0] = rslt.getBool(30);
						((bool[]) buf[48])[0] = rslt.getBool(31);
						((string[]) buf[49])[0] = rslt.getString(32, 254);
						((bool[]) buf[50])[0] = rslt.wasNull(32);
						((DateTime[]) buf[51])[0] = rslt.getGXDateTime(33);
						((string[]) buf[52])[0] = rslt.getString(34, 254);
						((bool[]) buf[53])[0] = rslt.wasNull(34);
						((string[]) buf[54])[0] = rslt.getString(35, 254);
						((bool[]) buf[55])[0] = rslt.wasNull(35);
						((DateTime[]) buf[56])[0] = rslt.getGXDateTime(36);
						((bool[]) buf[57])[0] = rslt.wasNull(36);
						((bool[]) buf[58])[0] = rslt.getBool(37);
						((DateTime[]) buf[59])[0] = rslt.getGXDateTime(38);
						((bool[]) buf[60])[0] = rslt.wasNull(38);
						((string[]) buf[61])[0] = rslt.getVarchar(39);
						((bool[]) buf[62])[0] = rslt.wasNull(39);
						((string[]) buf[63])[0] = rslt.getBLOBFile(40, "tmp", "");
						((bool[]) buf[64])[0] = rslt.wasNull(40);
						break;
			}
		}

		/// <summary>
		/// Binds one cursor's parameters from a flat parms array. For a nullable parameter parms
		/// holds a bool flag followed by the value: a true flag binds SQL NULL of the given
		/// SqlDbType through setNull, and the value entry after it is not read. Parameter positions
		/// are 1-based and follow the placeholder order of the matching prm array. Each cast needs
		/// the exact runtime type, for example a boxed long for every user id.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// No default branch: an index outside 0 to 13 binds nothing.
			switch ( cursor )
			{
					// Cases 0 to 3 bind the single @UserId of the full-row reads and the existence
					// probe; parms[0] must be a boxed long, because casting an object holding an
					// int to long throws InvalidCastException.
					case 0 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 1 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 2 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 3 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					// INSERT binding: 39 parameters from 64 parms entries, 25 of them null flags.
					// Trace: parms[0] is the flag and parms[1] the value for parameter 1
					// (UserUpdUser); parms[2] and parms[3] do the same for parameter 2
					// (UserUpdDate); parameter 3 has no flag and takes parms[4] directly, and
					// parameters 4 to 8 follow from parms[5] to parms[9].
					case 4 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameter(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(2, (DateTime)parms[3]);
						}
						// UserBlkLastDate is bound with no null check, so parms[4] must hold a
						// DateTime; unboxing a null here would throw.
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
						// Parameters 4 to 8 (UserGUID, UserNameSpace, UserAutTypeName, UserName,
						// UserEMail) have no null flag and each takes exactly one parms entry.
						stmt.SetParameter(4, (string)parms[5]);
						stmt.SetParameter(5, (string)parms[6]);
						stmt.SetParameter(6, (string)parms[7]);
						stmt.SetParameter(7, (string)parms[8]);
						stmt.SetParameter(8, (string)parms[9]);
						if ( (bool)parms[10] )
						{
							stmt.setNull( 9 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameter(9, (string)parms[11]);
						}
						if ( (bool)parms[12] )
						{
							stmt.setNull( 10 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(10, (string)parms[13]);
						}
						if ( (bool)parms[14] )
						{
							stmt.setNull( 11 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(11, (string)parms[15]);
						}
						if ( (bool)parms[16] )
						{
							stmt.setNull( 12 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(12, (string)parms[17]);
						}
						if ( (bool)parms[18] )
						{
							stmt.setNull( 13 , SqlDbType.DateTime );
						}
						else
						{
							// UserBir goes through plain SetParameter while the other date
							// parameters use SetParameterDatetime; its prm entry also differs,
							// with size 8 instead of 10.
							stmt.SetParameter(13, (DateTime)parms[19]);
						}
						// UserGen, a one-character NChar, has no flag and takes parms[20]
						// directly, which is why the next flag is at parms[21].
						stmt.SetParameter(14, (string)parms[20]);
						if ( (bool)parms[21] )
						{
							stmt.setNull( 15 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(15, (string)parms[22]);
						}
						if ( (bool)parms[23] )
						{
							stmt.setNull( 16 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(16, (string)parms[24]);
						}
						if ( (bool)parms[25] )
						{
							stmt.setNull( 17 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(17, (string)parms[26]);
						}
						if ( (bool)parms[27] )
						{
							stmt.setNull( 18 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(18, (string)parms[28]);
						}
						if ( (bool)parms[29] )
						{
							stmt.setNull( 19 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(19, (string)parms[30]);
						}
						if ( (bool)parms[31] )
						{
							stmt.setNull( 20 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(20, (string)parms[32]);
						}
						if ( (bool)parms[33] )
						{
							stmt.setNull( 21 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(21, (string)parms[34]);
						}
						if ( (bool)parms[35] )
						{
							stmt.setNull( 22 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(22, (string)parms[36]);
						}
						if ( (bool)parms[37] )
						{
							stmt.setNull( 23 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(23, (string)parms[38]);
						}
						// Parameter 24 is the photo: a null is bound with type VarBinary, and a
						// non-null value is passed as the string in parms[40].
						if ( (bool)parms[39] )
						{
							stmt.setNull( 24 , SqlDbType.VarBinary );
						}
						else
						{
							stmt.SetParameter(24, (string)parms[40]);
						}
						// UserIsBlk and UserIsAct are bare bool values with no flag; here
						// parms[41] and parms[42] are data, not null markers.
						stmt.SetParameter(25, (bool)parms[41]);
						stmt.SetParameter(26, (bool)parms[42]);
						if ( (bool)parms[43] )
						{
							stmt.setNull( 27 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(27, (string)parms[44]);
						}
						if ( (bool)parms[45] )
						{
							stmt.setNull( 28 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(28, (DateTime)parms[46]);
						}
						stmt.SetParameter(29, (bool)parms[47]);
						stmt.SetParameter(30, (bool)parms[48]);
						stmt.SetParameter(31, (bool)parms[49]);
						if ( (bool)parms[50] )
						{
							stmt.setNull( 32 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(32, (string)parms[51]);
						}
						// UserRecPwdKeyExp, parameter 33, is bound from parms[52] without a flag,
						// so that entry must hold a DateTime.
						stmt.SetParameterDatetime(33, (DateTime)parms[52]);
						if ( (bool)parms[53] )
						{
							stmt.setNull( 34 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(34, (string)parms[54]);
						}
						if ( (bool)parms[55] )
						{
							stmt.setNull( 35 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(35, (string)parms[56]);
						}
						if ( (bool)parms[57] )
						{
							stmt.setNull( 36 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(36, (DateTime)parms[58]);
						}
						// UserIsDlt is a bare bool value in parms[59], between two flagged
						// parameters.
						stmt.SetParameter(37, (bool)parms[59]);
						if ( (bool)parms[60] )
						{
							stmt.setNull( 38 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(38, (DateTime)parms[61]);
						}
						if ( (bool)parms[62] )
						{
							stmt.setNull( 39 , SqlDbType.NVarChar );
						}
						else
						{
							// The last insert parameter, UserCreUser, comes from parms[63], so the
							// insert parms array needs 64 entries.
							stmt.SetParameter(39, (string)parms[63]);
						}
						break;
					// Full UPDATE binding: the same sequence as case 4 up to parameter 23, then
					// without the photo pair, so from UserIsBlk on each parameter number is one
					// lower and each parms index two lower than in case 4 (UserIsBlk is parameter
					// 24 from parms[39] here, parameter 25 from parms[41] there). 63 entries bind
					// 39 parameters, 24 of them flags.
					case 5 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameter(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(2, (DateTime)parms[3]);
						}
						// As in the insert, UserBlkLastDate has no null flag, so parms[4] must
						// hold a DateTime.
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
						stmt.SetParameter(4, (string)parms[5]);
						stmt.SetParameter(5, (string)parms[6]);
						stmt.SetParameter(6, (string)parms[7]);
						stmt.SetParameter(7, (string)parms[8]);
						stmt.SetParameter(8, (string)parms[9]);
						if ( (bool)parms[10] )
						{
							stmt.setNull( 9 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameter(9, (string)parms[11]);
						}
						if ( (bool)parms[12] )
						{
							stmt.setNull( 10 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(10, (string)parms[13]);
						}
						if ( (bool)parms[14] )
						{
							stmt.setNull( 11 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(11, (string)parms[15]);
						}
						if ( (bool)parms[16] )
						{
							stmt.setNull( 12 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(12, (string)parms[17]);
						}
						if ( (bool)parms[18] )
						{
							stmt.setNull( 13 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameter(13, (DateTime)parms[19]);
						}
						stmt.SetParameter(14, (string)parms[20]);
						if ( (bool)parms[21] )
						{
							stmt.setNull( 15 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(15, (string)parms[22]);
						}
						if ( (bool)parms[23] )
						{
							stmt.setNull( 16 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(16, (string)parms[24]);
						}
						if ( (bool)parms[25] )
						{
							stmt.setNull( 17 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(17, (string)parms[26]);
						}
						if ( (bool)parms[27] )
						{
							stmt.setNull( 18 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(18, (string)parms[28]);
						}
						if ( (bool)parms[29] )
						{
							stmt.setNull( 19 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(19, (string)parms[30]);
						}
						if ( (bool)parms[31] )
						{
							stmt.setNull( 20 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(20, (string)parms[32]);
						}
						if ( (bool)parms[33] )
						{
							stmt.setNull( 21 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(21, (string)parms[34]);
						}
						if ( (bool)parms[35] )
						{
							stmt.setNull( 22 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(22, (string)parms[36]);
						}
						if ( (bool)parms[37] )
						{
							stmt.setNull( 23 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(23, (string)parms[38]);
						}
						// UserIsBlk and UserIsAct, bare bools, now take parameters 24 and 25
						// because the photo parameter is absent from this statement.
						stmt.SetParameter(24, (bool)parms[39]);
						stmt.SetParameter(25, (bool)parms[40]);
						if ( (bool)parms[41] )
						{
							stmt.setNull( 26 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(26, (string)parms[42]);
						}
						if ( (bool)parms[43] )
						{
							stmt.setNull( 27 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(27, (DateTime)parms[44]);
						}
						stmt.SetParameter(28, (bool)parms[45]);
						stmt.SetParameter(29, (bool)parms[46]);
						stmt.SetParameter(30, (bool)parms[47]);
						if ( (bool)parms[48] )
						{
							stmt.setNull( 31 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(31, (string)parms[49]);
						}
						stmt.SetParameterDatetime(32, (DateTime)parms[50]);
						if ( (bool)parms[51] )
						{
							stmt.setNull( 33 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(33, (string)parms[52]);
						}
						if ( (bool)parms[53] )
						{
							stmt.setNull( 34 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(34, (string)parms[54]);
						}
						if ( (bool)parms[55] )
						{
							stmt.setNull( 35 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(35, (DateTime)parms[56]);
						}
						stmt.SetParameter(36, (bool)parms[57]);
						if ( (bool)parms[58] )
						{
							stmt.setNull( 37 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(37, (DateTime)parms[59]);
						}
						if ( (bool)parms[60] )
						{
							stmt.setNull( 38 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameter(38, (string)parms[61]);
						}
						// The WHERE key @UserId is bound last, from parms[62] as a boxed long; if
						// no row has that id, the UPDATE changes zero rows.
						stmt.SetParameter(39, (long)parms[62]);
						break;
					// Photo-only update: parms[0] flags a null photo, bound as VarBinary NULL;
					// otherwise parms[1] supplies the photo as a string. parms[2] is the user id
					// for the WHERE clause.
					case 6 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.VarBinary );
						}
						else
						{
							stmt.SetParameter(1, (string)parms[1]);
						}
						stmt.SetParameter(2, (long)parms[2]);
						break;
					// DELETE binds only the key from parms[0]; an id with no matching row deletes
					// zero rows.
					case 7 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					// Cases 8 to 13 bind the one @UserId of the five reference probes and of the
					// def[13] read, each from a boxed long in parms[0].
					case 8 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 9 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 10 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 11 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 12 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
					case 13 :
						stmt.SetParameter(1, (long)parms[0]);
						break;
			}
		}

	}

}
