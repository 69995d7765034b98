/*
 * Holds the SQL for reading, locking, checking, inserting, updating and deleting a Repository row
 * and its RepositoryProperties and RepositoryNum child rows, each statement addressed by a cursor
 * number that is its index in one static array. A caller first takes the cursor objects from
 * getCursors, which builds that array on first use. For a given cursor number, setParameters binds
 * the ? markers in the order they appear in the SQL text, and for row-returning cursors getResults
 * copies each fetched column into slot 0 of a typed array in the caller's buffer. Nullable columns
 * carry a bool flag beside their value in both directions, so the full Repository row uses 49
 * entries for 41 columns. Write cursors take parameters only and have no case in getResults.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component repository_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class repository_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns one cursor object per statement, in the same order as def, so position n wraps
		/// def[n] and n is the cursor number that setParameters and getResults switch on. The nine
		/// write statements (cursors 12-14, 28-30 and 34-36) are wrapped as UpdateCursor and every
		/// SELECT as ForEachCursor. Adding, removing or reordering a statement shifts every case
		/// number in both switches, so all three places must change together.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run before the array below is built, because def stays null until this first
			// call fills it.
			cursorDefinitions();
			// A new set of cursor objects is built on every call, while the definitions they wrap
			// are the shared static ones.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new UpdateCursor(def[12])
				,new UpdateCursor(def[13])
				,new UpdateCursor(def[14])
				,new ForEachCursor(def[15])
				,new ForEachCursor(def[16])
				,new ForEachCursor(def[17])
				,new ForEachCursor(def[18])
				,new ForEachCursor(def[19])
				,new ForEachCursor(def[20])
				,new ForEachCursor(def[21])
				,new ForEachCursor(def[22])
				,new ForEachCursor(def[23])
				,new ForEachCursor(def[24])
				,new ForEachCursor(def[25])
				,new ForEachCursor(def[26])
				,new ForEachCursor(def[27])
				,new UpdateCursor(def[28])
				,new UpdateCursor(def[29])
				,new UpdateCursor(def[30])
				,new ForEachCursor(def[31])
				,new ForEachCursor(def[32])
				,new ForEachCursor(def[33])
				,new UpdateCursor(def[34])
				,new UpdateCursor(def[35])
				,new UpdateCursor(def[36])
				,new ForEachCursor(def[37])
				,new ForEachCursor(def[38])
			};
		}

		/// <summary>
		/// Static, so every instance of this helper sees one set of definitions; it is null until
		/// cursorDefinitions first runs and is not rebuilt afterwards. Each definition holds the
		/// instance that built it, passed as this.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Fills def; the ? markers in each SQL string are bound by position in setParameters, and
		/// the order of each SELECT list fixes the column positions read in getResults.
		/// </summary>
		private void cursorDefinitions( )
		{
			// The null test means the array is built once; later calls leave the existing array as
			// it is.
			if ( def == null )
			{
				// Index n is cursor number n elsewhere. 0-1 read one RepositoryNum row with
				// UPDLOCK and NOLOCK, 2-3 one RepositoryProperties row, 4-5 the Repository row; 6
				// and 8 check that the referenced ROLE and SecurityPolicy rows exist, 7 looks for
				// a Repository row with that RepDefAutTypeName; 9 and 25 read the row ordered; 10
				// seeks another row with the same RepGUID; 11 tests the key; 12-14 insert, update,
				// delete Repository; 15-24 probe referencing tables with TOP 1; 26-31 and 32-37
				// read, test, insert, update, delete and list properties and numbers; 38 reads
				// LiteralLocalization.
				def = new CursorDef[] {
					new CursorDef("BC000J2", "SELECT [RepNumId], [RepNumLast], [RepNumDate], [RepId] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = ? and [RepNumId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J3", "SELECT [RepNumId], [RepNumLast], [RepNumDate], [RepId] FROM [RepositoryNum] WITH (NOLOCK) WHERE [RepId] = ? and [RepNumId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J4", "SELECT [RepPropId], [RepPropVal], [RepId] FROM [RepositoryProperties] WITH (UPDLOCK) WHERE [RepId] = ? and [RepPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J5", "SELECT [RepPropId], [RepPropVal], [RepId] FROM [RepositoryProperties] WITH (NOLOCK) WHERE [RepId] = ? and [RepPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J6", "SELECT [RepUpdUser], [RepUpdDate], [RepGUID], [RepVer], [RepUpg], [RepNameSpace], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepCanRegUser], [RepGiveAnoSes], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepDsc], [RepCreDate], [RepCreUser], [RepId], [RepDefRoleId], [RepDefAutTypeName], [RepDefSecPolId], [RepAnoUserId] FROM [Repository] WITH (UPDLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J7", "SELECT [RepUpdUser], [RepUpdDate], [RepGUID], [RepVer], [RepUpg], [RepNameSpace], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepCanRegUser], [RepGiveAnoSes], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepDsc], [RepCreDate], [RepCreUser], [RepId], [RepDefRoleId], [RepDefAutTypeName], [RepDefSecPolId], [RepAnoUserId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J8", "SELECT [RepId] FROM [ROLE] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J9", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ? and [RepDefAutTypeName] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J10", "SELECT [RepId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J11", "SELECT [RepUpdUser], [RepUpdDate], [RepGUID], [RepVer], [RepUpg], [RepNameSpace], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepCanRegUser], [RepGiveAnoSes], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepDsc], [RepCreDate], [RepCreUser], [RepId], [RepDefRoleId], [RepDefAutTypeName], [RepDefSecPolId], [RepAnoUserId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J12", "SELECT [RepGUID] FROM [Repository] WITH (NOLOCK) WHERE [RepGUID] = ? AND NOT ([RepId] = ?)", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J13", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("repository_bc__default12", "INSERT INTO [Repository]([RepUpdUser], [RepUpdDate], [RepGUID], [RepVer], [RepUpg], [RepNameSpace], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepCanRegUser], [RepGiveAnoSes], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepDsc], [RepCreDate], [RepCreUser], [RepId], [RepDefRoleId], [RepDefAutTypeName], [RepDefSecPolId], [RepAnoUserId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("repository_bc__default13", "UPDATE [Repository] SET [RepUpdUser]=?, [RepUpdDate]=?, [RepGUID]=?, [RepVer]=?, [RepUpg]=?, [RepNameSpace]=?, [RepGenAud]=?, [RepGenSesSta]=?, [RepUserActType]=?, [RepUserActTimeOut]=?, [RepUserRemMeType]=?, [RepUserRemMeTimeOut]=?, [RepUserRecPwdKeyTimeOut]=?, [RepUserChrMinLog]=?, [RepUserAttLogLockUser]=?, [RepUserAttLogLockSession]=?, [RepCanRegUser]=?, [RepGiveAnoSes]=?, [RepUserReqPwd]=?, [RepUserReqEmail]=?, [RepUserReqFirstName]=?, [RepUserReqLastName]=?, [RepUserReqBir]=?, [RepUserReqGen]=?, [RepUserReqPhone]=?, [RepUserReqAddress]=?, [RepUserReqCity]=?, [RepUserReqState]=?, [RepUserReqCountry]=?, [RepUserReqPostCode]=?, [RepUserReqLng]=?, [RepUserReqTimeZone]=?, [RepUserReqPhoto]=?, [RepDsc]=?, [RepCreDate]=?, [RepCreUser]=?, [RepDefRoleId]=?, [RepDefAutTypeName]=?, [RepDefSecPolId]=?, [RepAnoUserId]=?  WHERE [RepId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("repository_bc__default14", "DELETE FROM [Repository]  WHERE [RepId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J17", "SELECT TOP 1 [RepId], [AppRoleAppId], [AppRoleRoleId] FROM [APPLICATIONROLE] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J18", "SELECT TOP 1 [RepId], [SecPolId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J19", "SELECT TOP 1 [UserId], [RepId] FROM [USERMEMAPPROLE] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J20", "SELECT TOP 1 [RepId], [RepAutTypeName] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J21", "SELECT TOP 1 [RepId], [AppId], [AppPropId] FROM [ApplicationProp] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J22", "SELECT TOP 1 [RepId], [AppTypeId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J23", "SELECT TOP 1 [RepId], [LogUser] FROM [RepLoginSrv] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J24", "SELECT TOP 1 [RepId], [SesToken] FROM [Session] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J25", "SELECT TOP 1 [RepId], [RoleMemRoleParRoleId], [RoleMemRoleChlRoleId] FROM [RoleMemRole] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J26", "SELECT TOP 1 [RepId], [RoleId] FROM [ROLEAPPTYPEPRM] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J27", "SELECT [RepUpdUser], [RepUpdDate], [RepGUID], [RepVer], [RepUpg], [RepNameSpace], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepCanRegUser], [RepGiveAnoSes], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto], [RepDsc], [RepCreDate], [RepCreUser], [RepId], [RepDefRoleId], [RepDefAutTypeName], [RepDefSecPolId], [RepAnoUserId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J28", "SELECT [RepPropId], [RepPropVal], [RepId] FROM [RepositoryProperties] WITH (NOLOCK) WHERE [RepId] = ? and [RepPropId] = ? ORDER BY [RepId], [RepPropId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J29", "SELECT [RepId], [RepPropId] FROM [RepositoryProperties] WITH (NOLOCK) WHERE [RepId] = ? and [RepPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J30", "INSERT INTO [RepositoryProperties]([RepPropId], [RepPropVal], [RepId]) VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J31", "UPDATE [RepositoryProperties] SET [RepPropVal]=?  WHERE [RepId] = ? AND [RepPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J32", "DELETE FROM [RepositoryProperties]  WHERE [RepId] = ? AND [RepPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J33", "SELECT [RepPropId], [RepPropVal], [RepId] FROM [RepositoryProperties] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J34", "SELECT [RepNumId], [RepNumLast], [RepNumDate], [RepId] FROM [RepositoryNum] WITH (NOLOCK) WHERE [RepId] = ? and [RepNumId] = ? ORDER BY [RepId], [RepNumId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J35", "SELECT [RepId], [RepNumId] FROM [RepositoryNum] WITH (NOLOCK) WHERE [RepId] = ? and [RepNumId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J36", "INSERT INTO [RepositoryNum]([RepNumId], [RepNumLast], [RepNumDate], [RepId]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J37", "UPDATE [RepositoryNum] SET [RepNumLast]=?, [RepNumDate]=?  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J38", "DELETE FROM [RepositoryNum]  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000J39", "SELECT [RepNumId], [RepNumLast], [RepNumDate], [RepId] FROM [RepositoryNum] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000J40", "SELECT [Literal], [LanguageId], [LiteralLocalized] FROM [LiteralLocalization] WITH (NOLOCK) WHERE [Literal] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a row-returning cursor into the caller's buffer. Each buf
		/// entry is a one-element typed array and the value goes into its element 0, read from rslt
		/// by 1-based column position. Column order follows the SELECT list of that cursor's
		/// statement, not the table, and the casts must match the array types the caller allocated,
		/// or an InvalidCastException is thrown.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Write cursors have no case here, so a call with one of their numbers, or any other
			// number without a case, returns without touching buf.
			switch ( cursor )
			{
				// Cursors 0 and 1 select the same RepositoryNum columns and differ only in the
				// lock hint, so they share this layout: RepNumId, RepNumLast, RepNumDate and RepId
				// into buf 0 to 3. Cursors 32 and 37 use the same layout further down.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// RepositoryProperties layout, shared by cursors 2, 3, 26 and 31: RepPropId and
				// RepPropVal as strings, then RepId as int.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				// Full Repository row, shared with cursors 5, 9 and 25. The 41 columns fill 49
				// slots because each nullable column gets its wasNull flag in the slot right after
				// its value: columns 1, 2, 35, 36, 38, 39, 40 and 41. So columns 3 to 34 land in
				// buf[n+1]; column 35 (RepCreDate) lands in buf[36] with its flag in buf[37], and
				// column 37 (RepId) has no flag and lands in buf[40].
				case 4 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((short[]) buf[11])[0] = rslt.getShort(10);
					((string[]) buf[12])[0] = rslt.getVarchar(11);
					((short[]) buf[13])[0] = rslt.getShort(12);
					((short[]) buf[14])[0] = rslt.getShort(13);
					((short[]) buf[15])[0] = rslt.getShort(14);
					((short[]) buf[16])[0] = rslt.getShort(15);
					((short[]) buf[17])[0] = rslt.getShort(16);
					((bool[]) buf[18])[0] = rslt.getBool(17);
					((bool[]) buf[19])[0] = rslt.getBool(18);
					((bool[]) buf[20])[0] = rslt.getBool(19);
					((bool[]) buf[21])[0] = rslt.getBool(20);
					((bool[]) buf[22])[0] = rslt.getBool(21);
					((bool[]) buf[23])[0] = rslt.getBool(22);
					((bool[]) buf[24])[0] = rslt.getBool(23);
					((bool[]) buf[25])[0] = rslt.getBool(24);
					((bool[]) buf[26])[0] = rslt.getBool(25);
					((bool[]) buf[27])[0] = rslt.getBool(26);
					((bool[]) buf[28])[0] = rslt.getBool(27);
					((bool[]) buf[29])[0] = rslt.getBool(28);
					((bool[]) buf[30])[0] = rslt.getBool(29);
					((bool[]) buf[31])[0] = rslt.getBool(30);
					((bool[]) buf[32])[0] = rslt.getBool(31);
					((bool[]) buf[33])[0] = rslt.getBool(32);
					((bool[]) buf[34])[0] = rslt.getBool(33);
					((string[]) buf[35])[0] = rslt.getVarchar(34);
					((DateTime[]) buf[36])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[37])[0] = rslt.wasNull(35);
					((string[]) buf[38])[0] = rslt.getVarchar(36);
					((bool[]) buf[39])[0] = rslt.wasNull(36);
					((int[]) buf[40])[0] = rslt.getInt(37);
					((long[]) buf[41])[0] = rslt.getLong(38);
					((bool[]) buf[42])[0] = rslt.wasNull(38);
					((string[]) buf[43])[0] = rslt.getVarchar(39);
					((bool[]) buf[44])[0] = rslt.wasNull(39);
					((int[]) buf[45])[0] = rslt.getInt(40);
					((bool[]) buf[46])[0] = rslt.wasNull(40);
					((long[]) buf[47])[0] = rslt.getLong(41);
					((bool[]) buf[48])[0] = rslt.wasNull(41);
					return;
				// Same mapping as cursor 4; only the lock hint in the statement differs.
				case 5 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((short[]) buf[11])[0] = rslt.getShort(10);
					((string[]) buf[12])[0] = rslt.getVarchar(11);
					((short[]) buf[13])[0] = rslt.getShort(12);
					((short[]) buf[14])[0] = rslt.getShort(13);
					((short[]) buf[15])[0] = rslt.getShort(14);
					((short[]) buf[16])[0] = rslt.getShort(15);
					((short[]) buf[17])[0] = rslt.getShort(16);
					((bool[]) buf[18])[0] = rslt.getBool(17);
					((bool[]) buf[19])[0] = rslt.getBool(18);
					((bool[]) buf[20])[0] = rslt.getBool(19);
					((bool[]) buf[21])[0] = rslt.getBool(20);
					((bool[]) buf[22])[0] = rslt.getBool(21);
					((bool[]) buf[23])[0] = rslt.getBool(22);
					((bool[]) buf[24])[0] = rslt.getBool(23);
					((bool[]) buf[25])[0] = rslt.getBool(24);
					((bool[]) buf[26])[0] = rslt.getBool(25);
					((bool[]) buf[27])[0] = rslt.getBool(26);
					((bool[]) buf[28])[0] = rslt.getBool(27);
					((bool[]) buf[29])[0] = rslt.getBool(28);
					((bool[]) buf[30])[0] = rslt.getBool(29);
					((bool[]) buf[31])[0] = rslt.getBool(30);
					((bool[]) buf[32])[0] = rslt.getBool(31);
					((bool[]) buf[33])[0] = rslt.getBool(32);
					((bool[]) buf[34])[0] = rslt.getBool(33);
					((string[]) buf[35])[0] = rslt.getVarchar(34);
					((DateTime[]) buf[36])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[37])[0] = rslt.wasNull(35);
					((string[]) buf[38])[0] = rslt.getVarchar(36);
					((bool[]) buf[39])[0] = rslt.wasNull(36);
					((int[]) buf[40])[0] = rslt.getInt(37);
					((long[]) buf[41])[0] = rslt.getLong(38);
					((bool[]) buf[42])[0] = rslt.wasNull(38);
					((string[]) buf[43])[0] = rslt.getVarchar(39);
					((bool[]) buf[44])[0] = rslt.wasNull(39);
					((int[]) buf[45])[0] = rslt.getInt(40);
					((bool[]) buf[46])[0] = rslt.wasNull(40);
					((long[]) buf[47])[0] = rslt.getLong(41);
					((bool[]) buf[48])[0] = rslt.wasNull(41);
					return;
				// Cursors 6, 7 and 8 each return just RepId as int, so the information they carry
				// is whether a row was fetched at all.
				case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 7 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 8 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Ordered read of the Repository row with the same layout as cursor 4, so a change
				// to the Repository SELECT list must be repeated in cases 4, 5, 9 and 25 and in
				// the statements themselves.
				case 9 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((short[]) buf[11])[0] = rslt.getShort(10);
					((string[]) buf[12])[0] = rslt.getVarchar(11);
					((short[]) buf[13])[0] = rslt.getShort(12);
					((short[]) buf[14])[0] = rslt.getShort(13);
					((short[]) buf[15])[0] = rslt.getShort(14);
					((short[]) buf[16])[0] = rslt.getShort(15);
					((short[]) buf[17])[0] = rslt.getShort(16);
					((bool[]) buf[18])[0] = rslt.getBool(17);
					((bool[]) buf[19])[0] = rslt.getBool(18);
					((bool[]) buf[20])[0] = rslt.getBool(19);
					((bool[]) buf[21])[0] = rslt.getBool(20);
					((bool[]) buf[22])[0] = rslt.getBool(21);
					((bool[]) buf[23])[0] = rslt.getBool(22);
					((bool[]) buf[24])[0] = rslt.getBool(23);
					((bool[]) buf[25])[0] = rslt.getBool(24);
					((bool[]) buf[26])[0] = rslt.getBool(25);
					((bool[]) buf[27])[0] = rslt.getBool(26);
					((bool[]) buf[28])[0] = rslt.getBool(27);
					((bool[]) buf[29])[0] = rslt.getBool(28);
					((bool[]) buf[30])[0] = rslt.getBool(29);
					((bool[]) buf[31])[0] = rslt.getBool(30);
					((bool[]) buf[32])[0] = rslt.getBool(31);
					((bool[]) buf[33])[0] = rslt.getBool(32);
					((bool[]) buf[34])[0] = rslt.getBool(33);
					((string[]) buf[35])[0] = rslt.getVarchar(34);
					((DateTime[]) buf[36])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[37])[0] = rslt.wasNull(35);
					((string[]) buf[38])[0] = rslt.getVarchar(36);
					((bool[]) buf[39])[0] = rslt.wasNull(36);
					((int[]) buf[40])[0] = rslt.getInt(37);
					((long[]) buf[41])[0] = rslt.getLong(38);
					((bool[]) buf[42])[0] = rslt.wasNull(38);
					((string[]) buf[43])[0] = rslt.getVarchar(39);
					((bool[]) buf[44])[0] = rslt.wasNull(39);
					((int[]) buf[45])[0] = rslt.getInt(40);
					((bool[]) buf[46])[0] = rslt.wasNull(40);
					((long[]) buf[47])[0] = rslt.getLong(41);
					((bool[]) buf[48])[0] = rslt.wasNull(41);
					return;
				// Cursor 10 returns RepGUID as a string; a row here means a repository with a
				// different RepId already holds that GUID.
				case 10 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Cursor 11 reads only RepId, to test that the key exists.
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Cases 15 to 24 read the TOP 1 probes of tables that carry a RepId, so at most
				// one row comes back per probe. Each takes its columns in its own SELECT order;
				// here RepId is an int and the two APPLICATIONROLE ids are longs.
				case 15 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
				case 16 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				// The first column is UserId as long and RepId comes second as int, because this
				// SELECT lists UserId first.
				case 17 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				case 18 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				case 19 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				case 20 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				case 21 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				case 22 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				case 23 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				case 24 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				case 25 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((short[]) buf[11])[0] = rslt.getShort(10);
					((string[]) buf[12])[0] = rslt.getVarchar(11);
					((short[]) buf[13])[0] = rslt.getShort(12);
					((short[]) buf[14])[0] = rslt.getShort(13);
					((short[]) buf[15])[0] = rslt.getShort(14);
					((short[]) buf[16])[0] = rslt.getShort(15);
					((short[]) buf[17])[0] = rslt.getShort(16);
					((bool[]) buf[18])[0] = rslt.getBool(17);
					((bool[]) buf[19])[0] = rslt.getBool(18);
					((bool[]) buf[20])[0] = rslt.getBool(19);
					((bool[]) buf[21])[0] = rslt.getBool(20);
					((bool[]) buf[22])[0] = rslt.getBool(21);
					((bool[]) buf[23])[0] = rslt.getBool(22);
					((bool[]) buf[24])[0] = rslt.getBool(23);
					((bool[]) buf[25])[0] = rslt.getBool(24);
					((bool[]) buf[26])[0] = rslt.getBool(25);
					((bool[]) buf[27])[0] = rslt.getBool(26);
					((bool[]) buf[28])[0] = rslt.getBool(27);
					((bool[]) buf[29])[0] = rslt.getBool(28);
					((bool[]) buf[30])[0] = rslt.getBool(29);
					((bool[]) buf[31])[0] = rslt.getBool(30);
					((bool[]) buf[32])[0] = rslt.getBool(31);
					((bool[]) buf[33])[0] = rslt.getBool(32);
					((bool[]) buf[34])[0] = rslt.getBool(33);
					((string[]) buf[35])[0] = rslt.getVarchar(34);
					((DateTime[]) buf[36])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[37])[0] = rslt.wasNull(35);
					((string[]) buf[38])[0] = rslt.getVarchar(36);
					((bool[]) buf[39])[0] = rslt.wasNull(36);
					((int[]) buf[40])[0] = rslt.getInt(37);
					((long[]) buf[41])[0] = rslt.getLong(38);
					((bool[]) buf[42])[0] = rslt.wasNull(38);
					((string[]) buf[43])[0] = rslt.getVarchar(39);
					((bool[]) buf[44])[0] = rslt.wasNull(39);
					((int[]) buf[45])[0] = rslt.getInt(40);
					((bool[]) buf[46])[0] = rslt.wasNull(40);
					((long[]) buf[47])[0] = rslt.getLong(41);
					((bool[]) buf[48])[0] = rslt.wasNull(41);
					return;
				// Cursor 26 returns a full RepositoryProperties row; cursor 27 returns only its
				// key, RepId then RepPropId, for an existence test.
				case 26 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				case 27 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				// Cursor 31 lists every RepositoryProperties row of one RepId; each fetched row
				// overwrites the same three slots.
				case 31 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				// Cursor 32 reads one RepositoryNum row by its full key, cursor 33 returns only
				// that key, and cursor 37 lists every RepositoryNum row of a RepId.
				case 32 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				case 33 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				case 37 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// Cursor 38 returns Literal, LanguageId and LiteralLocalized as strings for each
				// row whose Literal equals the bound text.
				case 38 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Binds the entries of parms to the ? markers of the cursor's statement by 1-based
		/// position, in the order the markers appear in its SQL text. Where a column may be NULL, a
		/// bool flag precedes the value in parms; when true, setNull is bound and the value entry
		/// is not read. Every setNull here passes SqlDbType.VarChar, whatever the column's type.
		/// The unboxing casts need each entry boxed as exactly that type: an int boxed where long
		/// is expected throws.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// As in getResults, a cursor number without a case leaves the statement unbound.
			switch ( cursor )
			{
				// Cursors 0 and 1 address one RepositoryNum row by RepId then RepNumId. Cursor 0's
				// UPDLOCK hint holds an update lock on the row until the transaction ends, so no
				// other transaction can take an update or exclusive lock on it meanwhile; cursor
				// 1's NOLOCK reads without taking shared locks.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// RepositoryProperties key for cursors 2 and 3: RepId first, then RepPropId as a
				// string.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// The whole-row reads of Repository bind only RepId.
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Reference checks bind RepId plus the referenced key, which may be null. With
				// parms {5, true, 0} position 2 gets NULL and parms[2] is not read; with {5,
				// false, 9L} it gets 9. The value entry must be boxed as long here.
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (long)parms[2]);
					}
					return;
				// Same shape for the default authentication type name, whose value entry is a
				// string.
				case 7 :
					stmt.SetParameter(1, (int)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					return;
				// Same shape for the security policy id, whose value entry is unboxed as int.
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (int)parms[2]);
					}
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Bound in SQL order: the RepGUID to look for first, then the RepId to exclude.
				case 10 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Insert of the full Repository row. parms has the same 49 entries as the buffer
				// in getResults case 4, but each flag comes before its value here while there it
				// follows. Positions follow the INSERT column list; for example RepCreDate takes
				// its flag from parms[36] and its value from parms[37] and binds at position 35.
				case 12 :
					// A true flag binds NULL to RepUpdUser and leaves parms[1] unread; RepUpdDate
					// below works the same with parms[2] and parms[3].
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					// Positions 3 to 34 carry no flag and take their value from parms[n+1]:
					// strings and shorts up to position 16, bools from 17 to 33, and RepDsc at 34.
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					stmt.SetParameter(7, (string)parms[8]);
					stmt.SetParameter(8, (string)parms[9]);
					stmt.SetParameter(9, (string)parms[10]);
					stmt.SetParameter(10, (short)parms[11]);
					stmt.SetParameter(11, (string)parms[12]);
					stmt.SetParameter(12, (short)parms[13]);
					stmt.SetParameter(13, (short)parms[14]);
					stmt.SetParameter(14, (short)parms[15]);
					stmt.SetParameter(15, (short)parms[16]);
					stmt.SetParameter(16, (short)parms[17]);
					stmt.SetParameter(17, (bool)parms[18]);
					stmt.SetParameter(18, (bool)parms[19]);
					stmt.SetParameter(19, (bool)parms[20]);
					stmt.SetParameter(20, (bool)parms[21]);
					stmt.SetParameter(21, (bool)parms[22]);
					stmt.SetParameter(22, (bool)parms[23]);
					stmt.SetParameter(23, (bool)parms[24]);
					stmt.SetParameter(24, (bool)parms[25]);
					stmt.SetParameter(25, (bool)parms[26]);
					stmt.SetParameter(26, (bool)parms[27]);
					stmt.SetParameter(27, (bool)parms[28]);
					stmt.SetParameter(28, (bool)parms[29]);
					stmt.SetParameter(29, (bool)parms[30]);
					stmt.SetParameter(30, (bool)parms[31]);
					stmt.SetParameter(31, (bool)parms[32]);
					stmt.SetParameter(32, (bool)parms[33]);
					stmt.SetParameter(33, (bool)parms[34]);
					stmt.SetParameter(34, (string)parms[35]);
					if ( (bool)parms[36] )
					{
						stmt.setNull( 35 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(35, (DateTime)parms[37]);
					}
					if ( (bool)parms[38] )
					{
						stmt.setNull( 36 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(36, (string)parms[39]);
					}
					// RepId has no flag in the insert, so it is always bound at position 37 from
					// parms[40]; the four nullable keys after it sit one position later than in
					// the update.
					stmt.SetParameter(37, (int)parms[40]);
					if ( (bool)parms[41] )
					{
						stmt.setNull( 38 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(38, (long)parms[42]);
					}
					if ( (bool)parms[43] )
					{
						stmt.setNull( 39 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(39, (string)parms[44]);
					}
					if ( (bool)parms[45] )
					{
						stmt.setNull( 40 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(40, (int)parms[46]);
					}
					if ( (bool)parms[47] )
					{
						stmt.setNull( 41 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(41, (long)parms[48]);
					}
					return;
				// Update of the full row. Up to position 36 the entries match the insert, but
				// RepId is not in the SET list, so from parms[40] on the layout differs:
				// RepDefRoleId takes its flag from parms[40] and binds at position 37 here, while
				// the insert reads its flag from parms[41] and binds it at 38.
				case 13 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					stmt.SetParameter(7, (string)parms[8]);
					stmt.SetParameter(8, (string)parms[9]);
					stmt.SetParameter(9, (string)parms[10]);
					stmt.SetParameter(10, (short)parms[11]);
					stmt.SetParameter(11, (string)parms[12]);
					stmt.SetParameter(12, (short)parms[13]);
					stmt.SetParameter(13, (short)parms[14]);
					stmt.SetParameter(14, (short)parms[15]);
					stmt.SetParameter(15, (short)parms[16]);
					stmt.SetParameter(16, (short)parms[17]);
					stmt.SetParameter(17, (bool)parms[18]);
					stmt.SetParameter(18, (bool)parms[19]);
					stmt.SetParameter(19, (bool)parms[20]);
					stmt.SetParameter(20, (bool)parms[21]);
					stmt.SetParameter(21, (bool)parms[22]);
					stmt.SetParameter(22, (bool)parms[23]);
					stmt.SetParameter(23, (bool)parms[24]);
					stmt.SetParameter(24, (bool)parms[25]);
					stmt.SetParameter(25, (bool)parms[26]);
					stmt.SetParameter(26, (bool)parms[27]);
					stmt.SetParameter(27, (bool)parms[28]);
					stmt.SetParameter(28, (bool)parms[29]);
					stmt.SetParameter(29, (bool)parms[30]);
					stmt.SetParameter(30, (bool)parms[31]);
					stmt.SetParameter(31, (bool)parms[32]);
					stmt.SetParameter(32, (bool)parms[33]);
					stmt.SetParameter(33, (bool)parms[34]);
					stmt.SetParameter(34, (string)parms[35]);
					if ( (bool)parms[36] )
					{
						stmt.setNull( 35 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(35, (DateTime)parms[37]);
					}
					if ( (bool)parms[38] )
					{
						stmt.setNull( 36 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(36, (string)parms[39]);
					}
					if ( (bool)parms[40] )
					{
						stmt.setNull( 37 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(37, (long)parms[41]);
					}
					if ( (bool)parms[42] )
					{
						stmt.setNull( 38 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(38, (string)parms[43]);
					}
					if ( (bool)parms[44] )
					{
						stmt.setNull( 39 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(39, (int)parms[45]);
					}
					if ( (bool)parms[46] )
					{
						stmt.setNull( 40 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(40, (long)parms[47]);
					}
					// RepId comes last, from parms[48] with no flag, because it fills the WHERE
					// marker that follows the 40 SET markers.
					stmt.SetParameter(41, (int)parms[48]);
					return;
				// Delete of the Repository row by RepId alone; this statement touches no child
				// table, and the child rows have their own delete cursors 30 and 36.
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Cursors 15 to 25 each bind the single RepId; for the probes 15 to 24, a fetched
				// row shows that table still holds a row with this RepId.
				case 15 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 16 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 17 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 18 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 19 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 20 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 21 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 22 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 23 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 24 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 25 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Property-level reads bind RepId then RepPropId.
				case 26 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 27 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Insert of a property binds in the INSERT column order, RepPropId, RepPropVal,
				// then RepId, so parms must be built in that order and not in key order.
				case 28 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Update of a property: the new RepPropVal for the SET marker, then RepId and
				// RepPropId for the WHERE markers.
				case 29 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Delete of one property by its full key.
				case 30 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// All properties of one repository.
				case 31 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// RepositoryNum reads by full key: RepId, then RepNumId as a string.
				case 32 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 33 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Insert of a RepositoryNum row in INSERT column order: RepNumId, RepNumLast as
				// long, RepNumDate, RepId. None of these columns carries a null flag.
				case 34 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameterDatetime(3, (DateTime)parms[2]);
					stmt.SetParameter(4, (int)parms[3]);
					return;
				// Update of a RepositoryNum row: RepNumLast and RepNumDate for SET, then RepId and
				// RepNumId for WHERE. For example, parms {42L, someDate, 5, "X"} sets RepNumLast
				// to 42 on the row with RepId 5 and RepNumId "X".
				case 35 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				// Delete of one RepositoryNum row by its full key.
				case 36 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// All RepositoryNum rows of one repository.
				case 37 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// The literal text to look up; the statement filters on Literal only, so a row
				// comes back for every LanguageId that has it.
				case 38 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}
	}
}
