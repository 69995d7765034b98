/*
 * Builds the GAM data store's SQL for a local login lookup and maps its result rows into caller
 * buffers. getCursors first fills the static cursor table through cursorDefinitions, then wraps
 * each entry as a read or update cursor. For cursor numbers 1 and 4, getDynamicStatement returns
 * SQL built at run time by the two conditional_ methods. Those methods add WHERE clauses based on
 * the namespace and identification mode and report which parameters were left out. getResults
 * copies each fetched row, column by column, into one-element arrays in buf. The array positions
 * follow the SELECT lists in this class, so a column change has to be made in both places.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Application;
using System.Text;
namespace GeneXus.Security.API {
   /// <summary>
   /// The data store helper for the local GAM login: it holds cursors 0 to 6, two of which are
   /// built dynamically.
   /// </summary>
   public class gamauthenticationlogingamlocal__default : DataStoreHelperBase, IDataStoreHelper
   {
		/// <summary>
		/// Shared by all instances and filled once, on the first getCursors call. Its index is the
		/// cursor number used in getDynamicStatement and getResults.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds the locking user lookup for cursor 1 and returns the SQL text with a skip array.
		/// The five clauses up to the anonymous-GUID check are always added. The rest depend on the
		/// namespace and on Useridentification, and the "namema" branch uses AV40Udparg4 to choose
		/// between the name and email columns.
		/// </summary>
		protected Object[] conditional_P00LX3( IGxContext context ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Namespace ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Useridentification ,
											   bool AV40Udparg4 ,
											   String A437UserNameSpace ,
											   String A40UserName ,
											   String AV39Userlogin_3_username ,
											   String A41UserEMail ,
											   String A358UserAutTypeName ,
											   String AV38Userlogin_2_auttypename ,
											   bool A1040UserIsDevice ,
											   bool A39UserIsDlt ,
											   String A286UserGUID ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// One slot for each ParDef in prmP00LX3, in the same order. Slots 0 and 1 stay 0
			// because their clauses are always added. A 1 in slots 2 to 6 marks a parameter whose
			// clause was not added.
			short[] GXv_int3 = new short[7];
			Object[] GXv_Object4 = new Object[2];
			scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserIsBlk, UserBlkLastDate, UserPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLng, UserTimeZone, UserURLImage, UserDataReqComplete, UserDataReqCompleteKey, UserExtId, UserURLProf, UserAddress2, UserNotChgPwd, UserDateLastAuth, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
			// The parameter is lowercased on the database side, so the stored UserAutTypeName must
			// already be lowercase to match.
			AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV38Userlogin_2_auttypename)))");
			AddWhere(sWhereString, "(Not UserIsDevice)");
			AddWhere(sWhereString, "(Not UserIsDlt)");
			// Excludes users whose name is empty or only trailing spaces.
			AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
			AddWhere(sWhereString, "(UserGUID <> ( :AV37User_1Anonymoususerguid))");
			// RTrim makes a namespace of only spaces count as empty, and in that case no namespace
			// filter is applied.
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV37Userlogin_1_cacherepository_gxTpr_Namespace))) )
			{
				AddWhere(sWhereString, "(UserNameSpace = ( :AV37User_2Namespace))");
			}
			else
			{
				GXv_int3[2] = 1;
			}
			// At most one of the four username clauses is added, because the "name", "email" and
			// "namema" tests exclude one another. Any other Useridentification value adds no
			// username filter, so slots 3 to 6 are all set.
			if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "(UserName = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int3[3] = 1;
			}
			if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "(UserEMail = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int3[4] = 1;
			}
			// Example: with Useridentification "namema", AV40Udparg4 true and an empty namespace,
			// only the UserEMail clause is added. The skip array ends up as 0,0,1,1,1,1,0.
			if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( ! AV40Udparg4 ) )
			{
				AddWhere(sWhereString, "(UserName = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int3[5] = 1;
			}
			if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV40Udparg4 ) )
			{
				AddWhere(sWhereString, "(UserEMail = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int3[6] = 1;
			}
			// AddWhere has collected the clauses in sWhereString, and they are appended here after
			// the FROM clause.
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
			// Locks the selected User rows until the transaction ends, so the later UPDATE cursors
			// change rows that other sessions cannot modify first.
			scmdbuf = scmdbuf + " FOR UPDATE OF \"User\"";
			// Element 0 is the SQL text and element 1 is the skip array.
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		/// <summary>
		/// The same filter logic as conditional_P00LX3, used for cursor 4. It reads a wider column
		/// list, including two-factor and audit fields, and does not add FOR UPDATE.
		/// </summary>
		protected Object[] conditional_P00LX6( IGxContext context ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Namespace ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Useridentification ,
											   bool AV43Udparg5 ,
											   String A437UserNameSpace ,
											   String A40UserName ,
											   String AV39Userlogin_3_username ,
											   String A41UserEMail ,
											   String A358UserAutTypeName ,
											   String AV38Userlogin_2_auttypename ,
											   bool A1040UserIsDevice ,
											   bool A39UserIsDlt ,
											   String A286UserGUID ,
											   String AV37Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// As in conditional_P00LX3, each slot matches the ParDef at the same position in
			// prmP00LX6.
			short[] GXv_int5 = new short[7];
			Object[] GXv_Object6 = new Object[2];
			scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserIsBlk, UserBlkLastDate, UserPwdEncryption, UserPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLng, UserTimeZone, UserURLImage, UserExtId, UserURLProf, UserAddress2, UserNotRcvInf, UserActDate, UserNotChgPwd, UserDateLastAuth, UserEnableTwoFactorAuth, UserOTPNumberLocked, UserOTPLastLockedDate, UserOTPDailyNumberCodes, UserOTPLastDateRequestCode, UserOTPFailedAttempts, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
			AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV38Userlogin_2_auttypename)))");
			AddWhere(sWhereString, "(Not UserIsDevice)");
			AddWhere(sWhereString, "(Not UserIsDlt)");
			AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
			AddWhere(sWhereString, "(UserGUID <> ( :AV37User_1Anonymoususerguid))");
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV37Userlogin_1_cacherepository_gxTpr_Namespace))) )
			{
				AddWhere(sWhereString, "(UserNameSpace = ( :AV37User_2Namespace))");
			}
			else
			{
				GXv_int5[2] = 1;
			}
			if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "(UserName = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int5[3] = 1;
			}
			if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "(UserEMail = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int5[4] = 1;
			}
			// Here AV43Udparg5 plays the role that AV40Udparg4 plays in cursor 1.
			if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( ! AV43Udparg5 ) )
			{
				AddWhere(sWhereString, "(UserName = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int5[5] = 1;
			}
			if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV43Udparg5 ) )
			{
				AddWhere(sWhereString, "(UserEMail = ( :AV39Userlogin_3_username))");
			}
			else
			{
				GXv_int5[6] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// The ORDER BY is the same as cursor 1, but there is no row lock.
			scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6 ;
		}

		/// <summary>
		/// dynConstraints must come in the same order as the conditional_ method parameters, with
		/// bools at indexes 2, 9 and 10 and strings elsewhere. Otherwise the casts throw.
		/// </summary>
		override public Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
						case 1 :
							return conditional_P00LX3(context, (String)dynConstraints[0] , (String)dynConstraints[1] , (bool)dynConstraints[2] , (String)dynConstraints[3] , (String)dynConstraints[4] , (String)dynConstraints[5] , (String)dynConstraints[6] , (String)dynConstraints[7] , (String)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (String)dynConstraints[11] , (String)dynConstraints[12] );
						case 4 :
							return conditional_P00LX6(context, (String)dynConstraints[0] , (String)dynConstraints[1] , (bool)dynConstraints[2] , (String)dynConstraints[3] , (String)dynConstraints[4] , (String)dynConstraints[5] , (String)dynConstraints[6] , (String)dynConstraints[7] , (String)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (String)dynConstraints[11] , (String)dynConstraints[12] );
			}
			// Any cursor other than 1 or 4 is left to the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

      /// <summary>
      /// Each wrapper's position must equal its def index, because callers and getResults address
      /// cursors by that number. 0, 1 and 4 are row-reading cursors and 2, 3, 5 and 6 are updates.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
       };
    }

    /// <summary>
    /// Fills def only while it is still null, so the definitions are built once per process.
    /// </summary>
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00LX2;
          prmP00LX2 = new Object[] {
          };
          Object[] prmP00LX3;
          // There are four username entries because the same variable can fill any of the four
          // optional username clauses. Only the one whose skip slot stays 0 is used.
          prmP00LX3 = new Object[] {
          new ParDef("AV38Userlogin_2_auttypename",GXType.Char,60,0) ,
          new ParDef("AV37User_1Anonymoususerguid",GXType.Char,40,0) ,
          new ParDef("AV37User_2Namespace",GXType.Char,60,0) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60)
          };
          Object[] prmP00LX6;
          prmP00LX6 = new Object[] {
          new ParDef("AV38Userlogin_2_auttypename",GXType.Char,60,0) ,
          new ParDef("AV37User_1Anonymoususerguid",GXType.Char,40,0) ,
          new ParDef("AV37User_2Namespace",GXType.Char,60,0) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60)
          };
          Object[] prmP00LX4;
          // P00LX4 and P00LX5 have the same SQL and parameters. The parameter order follows the
          // placeholders: the three SET values, then the GUID key.
          prmP00LX4 = new Object[] {
          new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
          new ParDef("UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
          new ParDef("UserGUID",GXType.Char,40,0)
          };
          Object[] prmP00LX5;
          prmP00LX5 = new Object[] {
          new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
          new ParDef("UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
          new ParDef("UserGUID",GXType.Char,40,0)
          };
          // The order follows the SET list of P00LX7 and ends with the GUID key. UserBlkLastDate
          // and UserDataReqCompleteKey accept null.
          Object[] prmP00LX7;
          prmP00LX7 = new Object[] {
          new ParDef("UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
          new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
          new ParDef("AV21UserGUID",GXType.Char,40,0)
          };
          Object[] prmP00LX8;
          prmP00LX8 = new Object[] {
          new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
          new ParDef("AV21UserGUID",GXType.Char,40,0)
          };
          // P00LX4 and P00LX5 wrap their UPDATE in a savepoint, so a failed update can be rolled
          // back to that point without discarding the rest of the transaction. P00LX7 and P00LX8
          // have no savepoint.
          def= new CursorDef[] {
              new CursorDef("P00LX2", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE SysParId = ( \'GAMVersion\') ORDER BY SysParId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX2,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00LX3", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX3,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("P00LX4", "SAVEPOINT gxupdate;UPDATE gam.\"User\" SET UserIsBlk=:UserIsBlk, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey  WHERE UserGUID = :UserGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00LX4)
             ,new CursorDef("P00LX5", "SAVEPOINT gxupdate;UPDATE gam.\"User\" SET UserIsBlk=:UserIsBlk, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey  WHERE UserGUID = :UserGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00LX5)
             ,new CursorDef("P00LX6", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX6,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("P00LX7", "UPDATE gam.\"User\" SET UserDataReqCompleteKey=:UserDataReqCompleteKey, UserDataReqComplete=:UserDataReqComplete, UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk  WHERE UserGUID = ( :AV21UserGUID)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00LX7)
             ,new CursorDef("P00LX8", "UPDATE gam.\"User\" SET UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk  WHERE UserGUID = ( :AV21UserGUID)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00LX8)
          };
       }
    }

    /// <summary>
    /// Reads the current row of the given cursor into buf, one value per one-element array. Result
    /// columns are numbered from 1.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The single SysPar row for GAMVersion: its id and its value.
             case 0 :
                ((String[]) buf[0])[0] = rslt.getString(1, 30);
                ((String[]) buf[1])[0] = rslt.getString(2, 254);
                return;
             // Follows P00LX3's 34-column SELECT. After each nullable column, its wasNull flag
             // takes the next buf slot, so buf indexes run ahead of column numbers. For example,
             // column 7 (UserBlkLastDate) goes to buf[6], its null flag to buf[7], and column 8
             // (UserPwd) to buf[8].
             case 1 :
                ((String[]) buf[0])[0] = rslt.getString(1, 40);
                ((bool[]) buf[1])[0] = rslt.getBool(2);
                ((bool[]) buf[2])[0] = rslt.getBool(3);
                ((String[]) buf[3])[0] = rslt.getVarchar(4);
                ((bool[]) buf[4])[0] = rslt.getBool(5);
                ((bool[]) buf[5])[0] = rslt.getBool(6);
                ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
                ((bool[]) buf[7])[0] = rslt.wasNull(7);
                ((String[]) buf[8])[0] = rslt.getString(8, 254);
                ((bool[]) buf[9])[0] = rslt.getBool(9);
                ((bool[]) buf[10])[0] = rslt.getBool(10);
                ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(11);
                ((bool[]) buf[12])[0] = rslt.wasNull(11);
                ((String[]) buf[13])[0] = rslt.getString(12, 60);
                ((bool[]) buf[14])[0] = rslt.wasNull(12);
                ((String[]) buf[15])[0] = rslt.getString(13, 60);
                ((bool[]) buf[16])[0] = rslt.wasNull(13);
                ((DateTime[]) buf[17])[0] = rslt.getGXDate(14);
                ((bool[]) buf[18])[0] = rslt.wasNull(14);
                ((String[]) buf[19])[0] = rslt.getString(15, 1);
                ((String[]) buf[20])[0] = rslt.getString(16, 254);
                ((bool[]) buf[21])[0] = rslt.wasNull(16);
                ((String[]) buf[22])[0] = rslt.getString(17, 254);
                ((bool[]) buf[23])[0] = rslt.wasNull(17);
                ((String[]) buf[24])[0] = rslt.getString(18, 254);
                ((bool[]) buf[25])[0] = rslt.wasNull(18);
                ((String[]) buf[26])[0] = rslt.getString(19, 254);
                ((bool[]) buf[27])[0] = rslt.wasNull(19);
                ((String[]) buf[28])[0] = rslt.getString(20, 60);
                ((bool[]) buf[29])[0] = rslt.wasNull(20);
                ((String[]) buf[30])[0] = rslt.getString(21, 9);
                ((bool[]) buf[31])[0] = rslt.wasNull(21);
                ((String[]) buf[32])[0] = rslt.getString(22, 3);
                ((bool[]) buf[33])[0] = rslt.wasNull(22);
                ((String[]) buf[34])[0] = rslt.getString(23, 60);
                ((bool[]) buf[35])[0] = rslt.wasNull(23);
                ((String[]) buf[36])[0] = rslt.getVarchar(24);
                ((bool[]) buf[37])[0] = rslt.wasNull(24);
                ((bool[]) buf[38])[0] = rslt.getBool(25);
                ((String[]) buf[39])[0] = rslt.getString(26, 254);
                ((bool[]) buf[40])[0] = rslt.wasNull(26);
                ((String[]) buf[41])[0] = rslt.getVarchar(27);
                ((bool[]) buf[42])[0] = rslt.wasNull(27);
                ((String[]) buf[43])[0] = rslt.getVarchar(28);
                ((bool[]) buf[44])[0] = rslt.wasNull(28);
                ((String[]) buf[45])[0] = rslt.getString(29, 254);
                ((bool[]) buf[46])[0] = rslt.wasNull(29);
                ((bool[]) buf[47])[0] = rslt.getBool(30);
                ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(31);
                ((bool[]) buf[49])[0] = rslt.wasNull(31);
                ((String[]) buf[50])[0] = rslt.getVarchar(32);
                ((String[]) buf[51])[0] = rslt.getString(33, 60);
                ((String[]) buf[52])[0] = rslt.getString(34, 60);
                return;
             // Follows P00LX6's 45-column SELECT with the same null-flag layout. Because
             // UserPwdEncryption is column 8 here, every later column sits at a different buf
             // index than in cursor 1.
             case 4 :
                ((String[]) buf[0])[0] = rslt.getString(1, 40);
                ((bool[]) buf[1])[0] = rslt.getBool(2);
                ((bool[]) buf[2])[0] = rslt.getBool(3);
                ((String[]) buf[3])[0] = rslt.getVarchar(4);
                ((bool[]) buf[4])[0] = rslt.getBool(5);
                ((bool[]) buf[5])[0] = rslt.getBool(6);
                ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
                ((bool[]) buf[7])[0] = rslt.wasNull(7);
                ((String[]) buf[8])[0] = rslt.getString(8, 3);
                ((bool[]) buf[9])[0] = rslt.wasNull(8);
                ((String[]) buf[10])[0] = rslt.getString(9, 254);
                ((bool[]) buf[11])[0] = rslt.getBool(10);
                ((bool[]) buf[12])[0] = rslt.getBool(11);
                ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(12);
                ((bool[]) buf[14])[0] = rslt.wasNull(12);
                ((String[]) buf[15])[0] = rslt.getString(13, 60);
                ((bool[]) buf[16])[0] = rslt.wasNull(13);
                ((String[]) buf[17])[0] = rslt.getString(14, 60);
                ((bool[]) buf[18])[0] = rslt.wasNull(14);
                ((DateTime[]) buf[19])[0] = rslt.getGXDate(15);
                ((bool[]) buf[20])[0] = rslt.wasNull(15);
                ((String[]) buf[21])[0] = rslt.getString(16, 1);
                ((String[]) buf[22])[0] = rslt.getString(17, 254);
                ((bool[]) buf[23])[0] = rslt.wasNull(17);
                ((String[]) buf[24])[0] = rslt.getString(18, 254);
                ((bool[]) buf[25])[0] = rslt.wasNull(18);
                ((String[]) buf[26])[0] = rslt.getString(19, 254);
                ((bool[]) buf[27])[0] = rslt.wasNull(19);
                ((String[]) buf[28])[0] = rslt.getString(20, 254);
                ((bool[]) buf[29])[0] = rslt.wasNull(20);
                ((String[]) buf[30])[0] = rslt.getString(21, 60);
                ((bool[]) buf[31])[0] = rslt.wasNull(21);
                ((String[]) buf[32])[0] = rslt.getString(22, 9);
                ((bool[]) buf[33])[0] = rslt.wasNull(22);
                ((String[]) buf[34])[0] = rslt.getString(23, 3);
                ((bool[]) buf[35])[0] = rslt.wasNull(23);
                ((String[]) buf[36])[0] = rslt.getString(24, 60);
                ((bool[]) buf[37])[0] = rslt.wasNull(24);
                ((String[]) buf[38])[0] = rslt.getVarchar(25);
                ((bool[]) buf[39])[0] = rslt.wasNull(25);
                ((String[]) buf[40])[0] = rslt.getVarchar(26);
                ((bool[]) buf[41])[0] = rslt.wasNull(26);
                ((String[]) buf[42])[0] = rslt.getVarchar(27);
                ((bool[]) buf[43])[0] = rslt.wasNull(27);
                ((String[]) buf[44])[0] = rslt.getString(28, 254);
                ((bool[]) buf[45])[0] = rslt.wasNull(28);
                ((bool[]) buf[46])[0] = rslt.getBool(29);
                ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(30);
                ((bool[]) buf[48])[0] = rslt.wasNull(30);
                ((bool[]) buf[49])[0] = rslt.getBool(31);
                ((DateTime[]) buf[50])[0] = rslt.getGXDateTime(32);
                ((bool[]) buf[51])[0] = rslt.wasNull(32);
                ((bool[]) buf[52])[0] = rslt.getBool(33);
                ((bool[]) buf[53])[0] = rslt.wasNull(33);
                ((short[]) buf[54])[0] = rslt.getShort(34);
                ((bool[]) buf[55])[0] = rslt.wasNull(34);
                ((DateTime[]) buf[56])[0] = rslt.getGXDateTime(35);
                ((bool[]) buf[57])[0] = rslt.wasNull(35);
                ((short[]) buf[58])[0] = rslt.getShort(36);
                ((bool[]) buf[59])[0] = rslt.wasNull(36);
                ((DateTime[]) buf[60])[0] = rslt.getGXDate(37);
                ((bool[]) buf[61])[0] = rslt.wasNull(37);
                ((short[]) buf[62])[0] = rslt.getShort(38);
                ((bool[]) buf[63])[0] = rslt.wasNull(38);
                ((DateTime[]) buf[64])[0] = rslt.getGXDateTime(39);
                ((bool[]) buf[65])[0] = rslt.wasNull(39);
                ((String[]) buf[66])[0] = rslt.getVarchar(40);
                ((bool[]) buf[67])[0] = rslt.wasNull(40);
                ((DateTime[]) buf[68])[0] = rslt.getGXDateTime(41);
                ((bool[]) buf[69])[0] = rslt.wasNull(41);
                ((String[]) buf[70])[0] = rslt.getVarchar(42);
                ((bool[]) buf[71])[0] = rslt.wasNull(42);
                ((String[]) buf[72])[0] = rslt.getVarchar(43);
                ((String[]) buf[73])[0] = rslt.getString(44, 60);
                ((String[]) buf[74])[0] = rslt.getString(45, 60);
                return;
       }
    }

    override public String getDataStoreName( )
    {
       // The store name under which the framework opens this helper's connection.
       return "GAM";
    }

    /// <summary>
    /// Binds the ParDef values for the cursor by calling the base class, with no cursor-specific
    /// handling.
    /// </summary>
    void IDataStoreHelper.setParameters (int cursor, IFieldSetter stmt, Object[] parms)
    {
       base.setParameters (cursor, stmt, parms);
    }
	}
}
