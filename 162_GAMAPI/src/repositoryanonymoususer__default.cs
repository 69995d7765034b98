/*
 * Holds two SQL Server statements together with the code that binds their parameters and reads
 * their results by position. Cursor 0 reads one UserMemRole row of a given repository joined to
 * its User row. Cursor 1 inserts a User row and returns the identity value the insert generated.
 * The cursor numbers passed to getResults and setParameters are indexes into the array getCursors
 * builds, which follows the order of the definitions in def.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using GeneXus.Messaging;
using System.Xml.Serialization;
namespace GAM.API
{
	public class repositoryanonymoususer__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			// Array positions 0 and 1 are the cursor numbers used by the switch statements below,
			// so their order must stay aligned with def.
			Cursor[] cursors = new Cursor[2];
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new ForEachCursor(def[1]);
			return cursors;
		}

		/// <summary>
		/// Built once on first use and shared by all instances of the helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			 if ( def == null )
			 {
				 Object[] prmP002T2;
				 // Each descriptor gives the parameter name, its SqlDbType and two size numbers;
				 // the position passed to SetParameter counts into this list.
				 prmP002T2 = new Object[] {
				 new Object[] {"@RepId",SqlDbType.Int,9,0}
				 };
				 Object[] prmP002T3;
				 // Only these twenty columns are bound; the insert fills every other column it
				 // names with a fixed literal written in the SQL.
				 prmP002T3 = new Object[] {
				 new Object[] {"@UserNameSpace",SqlDbType.NChar,100,0} ,
				 new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,
				 new Object[] {"@UserAutTypeName",SqlDbType.NChar,60,0} ,
				 new Object[] {"@UserName",SqlDbType.NVarChar,500,254} ,
				 new Object[] {"@UserEMail",SqlDbType.NChar,254,0} ,
				 new Object[] {"@UserFirstName",SqlDbType.NChar,254,0} ,
				 new Object[] {"@UserLastName",SqlDbType.NChar,254,0} ,
				 new Object[] {"@UserGen",SqlDbType.NChar,1,0} ,
				 new Object[] {"@UserIsBlk",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserActKey",SqlDbType.NChar,254,0} ,
				 new Object[] {"@UserNotChgPwd",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserChgPwdNexLog",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserPwdNevExp",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserDateLastChgPwd",SqlDbType.DateTime,10,5} ,
				 new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
				 new Object[] {"@UserCreDate",SqlDbType.DateTime,10,5} ,
				 new Object[] {"@UserCreUser",SqlDbType.NVarChar,500,254} ,
				 new Object[] {"@UserUpdDate",SqlDbType.DateTime,10,5} ,
				 new Object[] {"@UserUpdUser",SqlDbType.NVarChar,500,254}
				 };
				 // TOP 1 with the ORDER BY makes the returned row the one with the lowest UserId,
				 // then the lowest role id, within the given repository. NOLOCK reads without
				 // taking shared locks, so uncommitted rows can be seen.
				 def= new CursorDef[] {
					 new CursorDef("P002T2", "SELECT TOP 1 T1.[RepId], T2.[UserName], T1.[UserId], T1.[UserMemRoleRoleId] FROM ([UserMemRole] T1 WITH (NOLOCK) INNER JOIN [User] T2 WITH (NOLOCK) ON T2.[UserId] = T1.[UserId]) WHERE ((T2.[UserName] = '')) AND (T1.[RepId] = @RepId) ORDER BY T1.[UserId], T1.[RepId], T1.[UserMemRoleRoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002T2,1, 0,false, true )
					,new CursorDef("P002T3", "INSERT INTO [User]([UserNameSpace], [UserGUID], [UserAutTypeName], [UserName], [UserEMail], [UserFirstName], [UserLastName], [UserGen], [UserIsBlk], [UserIsAct], [UserActKey], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserDateLastChgPwd], [UserIsDlt], [UserCreDate], [UserCreUser], [UserUpdDate], [UserUpdUser], [UserExtId], [UserPhoto], [UserBir], [UserActDate], [UserPwd], [UserRecPwdKey], [UserRecPwdQst], [UserRecPwdAns], [UserRecPwdKeyExp], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserCountry], [UserPostCode], [UserLng], [UserTimeZone], [UserBlkLastDate]) VALUES(@UserNameSpace, @UserGUID, @UserAutTypeName, @UserName, @UserEMail, @UserFirstName, @UserLastName, @UserGen, @UserIsBlk, @UserIsAct, @UserActKey, @UserNotChgPwd, @UserChgPwdNexLog, @UserPwdNevExp, @UserDateLastChgPwd, @UserIsDlt, @UserCreDate, @UserCreUser, @UserUpdDate, @UserUpdUser, '', CONVERT(varbinary(1), ''), convert( DATETIME, '17530101', 112 ), convert( DATETIME, '17530101', 112 ), '', '', '', '', convert( DATETIME, '17530101', 112 ), '', '', '', '', '', '', '', '', '', convert( DATETIME, '17530101', 112 )); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK, prmP002T3)
				 };
			 }
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					  // Columns 1 to 4 of the select land in buf[0] to buf[3], each a one-element
					  // array whose element type must match its getter: int, string, long, int.
					  case 0 :
						   ((int[]) buf[0])[0] = rslt.getInt(1);
						   ((string[]) buf[1])[0] = rslt.getVarchar(2);
						   ((long[]) buf[2])[0] = rslt.getLong(3);
						   ((int[]) buf[3])[0] = rslt.getInt(4);
						   break;
					  // The only column is the SCOPE_IDENTITY() value from the insert batch, the
					  // identity created by that insert in its scope, read as a long.
					  case 1 :
						   ((long[]) buf[0])[0] = rslt.getLong(1);
						   break;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
					  case 0 :
						   stmt.SetParameter(1, (int)parms[0]);
						   break;
					  // Every nullable column is preceded in parms by a bool flag: when the flag
					  // is true, the column is bound as NULL of its declared type; otherwise the
					  // next element is bound. So parameters 1 to 5 take parms[0] to parms[4],
					  // parameter 6 takes flag parms[5] and value parms[6], and parameter 7 takes
					  // parms[7] and parms[8]. Parameter 20 ends at parms[27], so the array has 28
					  // elements, and adding or removing a flag shifts every later index.
					  case 1 :
						   stmt.SetParameter(1, (string)parms[0]);
						   stmt.SetParameter(2, (string)parms[1]);
						   stmt.SetParameter(3, (string)parms[2]);
						   stmt.SetParameter(4, (string)parms[3]);
						   stmt.SetParameter(5, (string)parms[4]);
						   if ( (bool)parms[5] )
						   {
							   stmt.setNull( 6 , SqlDbType.NChar );
						   }
						   else
						   {
							   stmt.SetParameter(6, (string)parms[6]);
						   }
						   if ( (bool)parms[7] )
						   {
							   stmt.setNull( 7 , SqlDbType.NChar );
						   }
						   else
						   {
							   stmt.SetParameter(7, (string)parms[8]);
						   }
						   stmt.SetParameter(8, (string)parms[9]);
						   // The bit columns have no flag and are bound straight from a bool, so
						   // they are never NULL.
						   stmt.SetParameter(9, (bool)parms[10]);
						   stmt.SetParameter(10, (bool)parms[11]);
						   if ( (bool)parms[12] )
						   {
							   stmt.setNull( 11 , SqlDbType.NChar );
						   }
						   else
						   {
							   stmt.SetParameter(11, (string)parms[13]);
						   }
						   stmt.SetParameter(12, (bool)parms[14]);
						   stmt.SetParameter(13, (bool)parms[15]);
						   stmt.SetParameter(14, (bool)parms[16]);
						   if ( (bool)parms[17] )
						   {
							   stmt.setNull( 15 , SqlDbType.DateTime );
						   }
						   else
						   {
							   stmt.SetParameterDatetime(15, (DateTime)parms[18]);
						   }
						   stmt.SetParameter(16, (bool)parms[19]);
						   if ( (bool)parms[20] )
						   {
							   stmt.setNull( 17 , SqlDbType.DateTime );
						   }
						   else
						   {
							   stmt.SetParameterDatetime(17, (DateTime)parms[21]);
						   }
						   if ( (bool)parms[22] )
						   {
							   stmt.setNull( 18 , SqlDbType.NVarChar );
						   }
						   else
						   {
							   stmt.SetParameter(18, (string)parms[23]);
						   }
						   if ( (bool)parms[24] )
						   {
							   stmt.setNull( 19 , SqlDbType.DateTime );
						   }
						   else
						   {
							   stmt.SetParameterDatetime(19, (DateTime)parms[25]);
						   }
						   if ( (bool)parms[26] )
						   {
							   stmt.setNull( 20 , SqlDbType.NVarChar );
						   }
						   else
						   {
							   stmt.SetParameter(20, (string)parms[27]);
						   }
						   break;
			}
		}

	}

}
