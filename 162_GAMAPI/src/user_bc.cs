/*
 * Implements the silent business component for the User record. It holds one record in instance
 * fields, made of current values, a snapshot of the last values read and per-column null flags. It
 * copies these to and from a GAM.API.SdtUser object, and it reads and writes the row through a
 * DataStoreProvider whose cursors are picked by index. Callers attach the SDT with SetSDT and then
 * call Load, LoadKey, Save or Check, and each of these points context.GX_msglist at a private list
 * for the duration. Save chooses insert, update or delete from the mode and from whether the key
 * exists, then runs defaults, validation, a concurrency comparison and audit stamping before it
 * writes. Check runs the same validation without writing and then rolls back the data store.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using System.Diagnostics;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using System.Web;
using GeneXus.WebControls;
using GeneXus.Encryption;
using System.Web.SessionState;
namespace GAM.API
{
	/// <summary>
	/// Every routine below reads and writes the same instance fields, so one instance works on one
	/// User record at a time. Calls on one instance must not overlap, because each call changes the
	/// mode, the error flag and the cursor buffers that the next call relies on.
	/// </summary>
	public class user_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Use when the component runs on its own. It builds a fresh GxContext, loads that
		/// context's data stores and keeps the "Default" one. It sets IsMain so that cleanup closes
		/// the connections this instance opened. The theme is set only on this new context.
		/// pr_default does not exist until initialize has run, and webExecute is the shown path
		/// that calls it.
		/// </summary>
		public user_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Use when the component runs inside a caller. It shares the caller's context and
		/// "Default" data store, and IsMain is false, so cleanup leaves the shared connections open
		/// for the caller.
		/// </summary>
		public user_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Fills the attached SDT with insert defaults. ReadRow0577 first pulls the SDT into the
		/// fields with a forced load, which also sets Gx_mode from the SDT. InitializeNonKey0577
		/// then resets every non-key column to its default, and standaloneModal adds the
		/// insert-only defaults, but only if the mode taken from the SDT is "INS". AddRow0577
		/// writes the result back, so the SDT keeps the mode it arrived with. Only the instance
		/// field becomes "INS" afterwards.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0577( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0577( ) ;
			standaloneModal( ) ;
			AddRow0577( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs once after a transaction level ends cleanly, which EndLevel0577 marks by setting
		/// trnEnded to 1; with trnEnded at 0 it does nothing. Save calls it twice on the delete
		/// path, and the second call is a no-op because trnEnded was already reset. After an insert
		/// it copies the new key into Z38UserId and switches both the instance and the SDT to
		/// "UPD". For example, a Save that inserted key 42 leaves the SDT ready so that the next
		/// Save updates row 42 instead of inserting again.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11052 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z38UserId = A38UserId;
					SetMode( "UPD") ;
				}
			}
		}

		/// <summary>
		/// Returns an empty string and exposes no field values.
		/// </summary>
		public override string ToString( )
		{
			return "";
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return null;
		}

		/// <summary>
		/// Always reports success and does no work.
		/// </summary>
		public bool Reindex( )
		{
			return true;
		}

		/// <summary>
		/// Shared validation pass for Check. In "DLT" mode it runs only the referenced-record
		/// checks. In any other mode it runs the defaults, the required-field checks and the range
		/// checks. IsConfirmed becomes 1 only if AnyError is still 0 at the end. AnyError is never
		/// cleared here, so an error set earlier in the same call also blocks confirmation.
		/// </summary>
		protected void CONFIRM_050( )
		{
			BeforeValidate0577( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0577( ) ;
				}
				else
				{
					CheckExtendedTable0577( ) ;
					if ( AnyError == 0 )
					{
					}
					CloseExtendedTableCursors0577( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E12052( )
		{
		}

		protected void E11052( )
		{
		}

		/// <summary>
		/// Copies current values (A) into the snapshot (Z) that CheckOptimisticConcurrency later
		/// compares with the stored row. A GX_JID of 26 or 0 copies every column except the key and
		/// the photo. A GX_JID of -26 also copies the key and the photo. Any other value copies
		/// nothing. Insert0577 passes 0, getByPrimaryKey passes 26 before it reads the row, and the
		/// load paths pass -26 after filling the fields.
		/// </summary>
		protected void ZM0577( short GX_JID )
		{
			if ( ( GX_JID == 26 ) || ( GX_JID == 0 ) )
			{
				Z362UserUpdUser = A362UserUpdUser;
				Z361UserUpdDate = A361UserUpdDate;
				Z546UserBlkLastDate = A546UserBlkLastDate;
				Z286UserGUID = A286UserGUID;
				Z437UserNameSpace = A437UserNameSpace;
				Z358UserAutTypeName = A358UserAutTypeName;
				Z40UserName = A40UserName;
				Z41UserEMail = A41UserEMail;
				Z42UserExtId = A42UserExtId;
				Z51UserPwd = A51UserPwd;
				Z43UserFirstName = A43UserFirstName;
				Z44UserLastName = A44UserLastName;
				Z46UserBir = A46UserBir;
				Z45UserGen = A45UserGen;
				Z520UserPhone = A520UserPhone;
				Z521UserAddress = A521UserAddress;
				Z522UserAddress2 = A522UserAddress2;
				Z523UserCity = A523UserCity;
				Z524UserState = A524UserState;
				Z517UserCountry = A517UserCountry;
				Z516UserPostCode = A516UserPostCode;
				Z525UserLng = A525UserLng;
				Z519UserTimeZone = A519UserTimeZone;
				Z59UserIsBlk = A59UserIsBlk;
				Z53UserIsAct = A53UserIsAct;
				Z54UserActKey = A54UserActKey;
				Z55UserActDate = A55UserActDate;
				Z57UserNotChgPwd = A57UserNotChgPwd;
				Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
				Z58UserPwdNevExp = A58UserPwdNevExp;
				Z256UserRecPwdKey = A256UserRecPwdKey;
				Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
				Z348UserRecPwdQst = A348UserRecPwdQst;
				Z349UserRecPwdAns = A349UserRecPwdAns;
				Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
				Z39UserIsDlt = A39UserIsDlt;
				Z359UserCreDate = A359UserCreDate;
				Z360UserCreUser = A360UserCreUser;
			}
			if ( GX_JID == -26 )
			{
				Z38UserId = A38UserId;
				Z362UserUpdUser = A362UserUpdUser;
				Z361UserUpdDate = A361UserUpdDate;
				Z546UserBlkLastDate = A546UserBlkLastDate;
				Z286UserGUID = A286UserGUID;
				Z437UserNameSpace = A437UserNameSpace;
				Z358UserAutTypeName = A358UserAutTypeName;
				Z40UserName = A40UserName;
				Z41UserEMail = A41UserEMail;
				Z42UserExtId = A42UserExtId;
				Z51UserPwd = A51UserPwd;
				Z43UserFirstName = A43UserFirstName;
				Z44UserLastName = A44UserLastName;
				Z46UserBir = A46UserBir;
				Z45UserGen = A45UserGen;
				Z520UserPhone = A520UserPhone;
				Z521UserAddress = A521UserAddress;
				Z522UserAddress2 = A522UserAddress2;
				Z523UserCity = A523UserCity;
				Z524UserState = A524UserState;
				Z517UserCountry = A517UserCountry;
				Z516UserPostCode = A516UserPostCode;
				Z525UserLng = A525UserLng;
				Z519UserTimeZone = A519UserTimeZone;
				Z289UserPhoto = A289UserPhoto;
				Z59UserIsBlk = A59UserIsBlk;
				Z53UserIsAct = A53UserIsAct;
				Z54UserActKey = A54UserActKey;
				Z55UserActDate = A55UserActDate;
				Z57UserNotChgPwd = A57UserNotChgPwd;
				Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
				Z58UserPwdNevExp = A58UserPwdNevExp;
				Z256UserRecPwdKey = A256UserRecPwdKey;
				Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
				Z348UserRecPwdQst = A348UserRecPwdQst;
				Z349UserRecPwdAns = A349UserRecPwdAns;
				Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
				Z39UserIsDlt = A39UserIsDlt;
				Z359UserCreDate = A359UserCreDate;
				Z360UserCreUser = A360UserCreUser;
			}
		}

		/// <summary>
		/// Gx_BScreen is assigned only here, and always to 0, so the "Gx_BScreen == 0" guards in
		/// standaloneModal never suppress a default in this class.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Applies insert defaults only to columns that are still empty, and only while Gx_mode is
		/// "INS". In any other mode nothing changes, which is why getByPrimaryKey and the scan
		/// routines switch to "DSP" before calling it. Values supplied by the caller win over the
		/// defaults. For example, an authentication type name of "LDAP" passed in stays "LDAP",
		/// while an empty or blank one becomes "Local".
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) && ( Gx_BScreen == 0 ) )
			{
				A358UserAutTypeName = "Local";
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (0==A38UserId) && ( Gx_BScreen == 0 ) )
			{
				A38UserId = 0;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A360UserCreUser)) && ( Gx_BScreen == 0 ) )
			{
				// GXt_char1 is a shared scratch string used as the out argument. Its value before
				// the call is overwritten, and the result is then copied into the creator column
				// and marked non-null.
				GXt_char1 = A360UserCreUser;
				new usergetlogin(context ).execute(  out  GXt_char1) ;
				A360UserCreUser = GXt_char1;
				n360UserCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A359UserCreDate) && ( Gx_BScreen == 0 ) )
			{
				// An empty creation date is taken from the server clock through ServerNow with the
				// "DEFAULT" data store. The last-password-change date below uses DateTimeUtil.Now
				// instead, so the two stamps can come from different clocks.
				A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n359UserCreDate = false;
			}
			// An empty GUID is replaced with the output of gamgenerateguid. The GUID takes part in
			// the concurrency comparison, so it must be set before the first save.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A286UserGUID)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A286UserGUID;
				new gamgenerateguid(context ).execute(  out  GXt_char1) ;
				A286UserGUID = GXt_char1;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A45UserGen)) && ( Gx_BScreen == 0 ) )
			{
				A45UserGen = "N";
			}
			// The active flag is forced to true on insert whenever it is false. A caller therefore
			// cannot insert an inactive user through this path, because a false value is
			// indistinguishable from an unset one.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A53UserIsAct ) && ( Gx_BScreen == 0 ) )
			{
				A53UserIsAct = true;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A59UserIsBlk ) && ( Gx_BScreen == 0 ) )
			{
				A59UserIsBlk = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A39UserIsDlt ) && ( Gx_BScreen == 0 ) )
			{
				A39UserIsDlt = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A57UserNotChgPwd ) && ( Gx_BScreen == 0 ) )
			{
				A57UserNotChgPwd = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A56UserChgPwdNexLog ) && ( Gx_BScreen == 0 ) )
			{
				A56UserChgPwdNexLog = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! A58UserPwdNevExp ) && ( Gx_BScreen == 0 ) )
			{
				A58UserPwdNevExp = false;
			}
			// DateTime.MinValue stands for "no date" throughout this class, so an unset
			// last-password-change date on insert becomes the current time from DateTimeUtil.Now.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A52UserDateLastChgPwd) && ( Gx_BScreen == 0 ) )
			{
				A52UserDateLastChgPwd = DateTimeUtil.Now( context);
				n52UserDateLastChgPwd = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
			{
			}
		}

		/// <summary>
		/// Re-reads the row for A38UserId through cursor index 2, whose result buffers are the
		/// BC00054 arrays, the third group in the table built in initialize. When a row comes back
		/// it overwrites every non-key column with its null flag and then refreshes the snapshot.
		/// The block-date rule runs afterwards whether or not a row was found.
		/// </summary>
		protected void Load0577( )
		{
			/* Using cursor BC00054 */
			pr_default.execute(2, new Object[] {A38UserId});
			// Status 101 is the provider's "no row" result throughout this class. Any other status
			// means the one-element buffers now hold the fetched row.
			if ( (pr_default.getStatus(2) != 101) )
			{
				RcdFound77 = 1;
				A362UserUpdUser = BC00054_A362UserUpdUser[0];
				n362UserUpdUser = BC00054_n362UserUpdUser[0];
				A361UserUpdDate = BC00054_A361UserUpdDate[0];
				n361UserUpdDate = BC00054_n361UserUpdDate[0];
				A546UserBlkLastDate = BC00054_A546UserBlkLastDate[0];
				A286UserGUID = BC00054_A286UserGUID[0];
				A437UserNameSpace = BC00054_A437UserNameSpace[0];
				A358UserAutTypeName = BC00054_A358UserAutTypeName[0];
				A40UserName = BC00054_A40UserName[0];
				A41UserEMail = BC00054_A41UserEMail[0];
				A42UserExtId = BC00054_A42UserExtId[0];
				n42UserExtId = BC00054_n42UserExtId[0];
				A51UserPwd = BC00054_A51UserPwd[0];
				n51UserPwd = BC00054_n51UserPwd[0];
				A43UserFirstName = BC00054_A43UserFirstName[0];
				n43UserFirstName = BC00054_n43UserFirstName[0];
				A44UserLastName = BC00054_A44UserLastName[0];
				n44UserLastName = BC00054_n44UserLastName[0];
				A46UserBir = BC00054_A46UserBir[0];
				n46UserBir = BC00054_n46UserBir[0];
				A45UserGen = BC00054_A45UserGen[0];
				A520UserPhone = BC00054_A520UserPhone[0];
				n520UserPhone = BC00054_n520UserPhone[0];
				A521UserAddress = BC00054_A521UserAddress[0];
				n521UserAddress = BC00054_n521UserAddress[0];
				A522UserAddress2 = BC00054_A522UserAddress2[0];
				n522UserAddress2 = BC00054_n522UserAddress2[0];
				A523UserCity = BC00054_A523UserCity[0];
				n523UserCity = BC00054_n523UserCity[0];
				A524UserState = BC00054_A524UserState[0];
				n524UserState = BC00054_n524UserState[0];
				A517UserCountry = BC00054_A517UserCountry[0];
				n517UserCountry = BC00054_n517UserCountry[0];
				A516UserPostCode = BC00054_A516UserPostCode[0];
				n516UserPostCode = BC00054_n516UserPostCode[0];
				A525UserLng = BC00054_A525UserLng[0];
				n525UserLng = BC00054_n525UserLng[0];
				A519UserTimeZone = BC00054_A519UserTimeZone[0];
				n519UserTimeZone = BC00054_n519UserTimeZone[0];
				A59UserIsBlk = BC00054_A59UserIsBlk[0];
				A53UserIsAct = BC00054_A53UserIsAct[0];
				A54UserActKey = BC00054_A54UserActKey[0];
				n54UserActKey = BC00054_n54UserActKey[0];
				A55UserActDate = BC00054_A55UserActDate[0];
				n55UserActDate = BC00054_n55UserActDate[0];
				A57UserNotChgPwd = BC00054_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = BC00054_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = BC00054_A58UserPwdNevExp[0];
				A256UserRecPwdKey = BC00054_A256UserRecPwdKey[0];
				n256UserRecPwdKey = BC00054_n256UserRecPwdKey[0];
				A500UserRecPwdKeyExp = BC00054_A500UserRecPwdKeyExp[0];
				A348UserRecPwdQst = BC00054_A348UserRecPwdQst[0];
				n348UserRecPwdQst = BC00054_n348UserRecPwdQst[0];
				A349UserRecPwdAns = BC00054_A349UserRecPwdAns[0];
				n349UserRecPwdAns = BC00054_n349UserRecPwdAns[0];
				A52UserDateLastChgPwd = BC00054_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = BC00054_n52UserDateLastChgPwd[0];
				A39UserIsDlt = BC00054_A39UserIsDlt[0];
				A359UserCreDate = BC00054_A359UserCreDate[0];
				n359UserCreDate = BC00054_n359UserCreDate[0];
				A360UserCreUser = BC00054_A360UserCreUser[0];
				n360UserCreUser = BC00054_n360UserCreUser[0];
				A289UserPhoto = BC00054_A289UserPhoto[0];
				n289UserPhoto = BC00054_n289UserPhoto[0];
				// The snapshot is taken after the fields are filled, so Z holds exactly what was
				// read. A later Save compares against these values to detect a change made by
				// someone else in between.
				ZM0577( -26) ;
			}
			pr_default.close(2);
			// Runs outside the found branch, so it can stamp the block date even when no row was
			// read.
			OnLoadActions0577( ) ;
		}

		/// <summary>
		/// Stamps the last-blocked date with the current time when a user becomes blocked. On
		/// insert, any blocked flag stamps it. Otherwise it stamps only on a false-to-true change
		/// against O59UserIsBlk. For example, with O=false, A=true and mode "UPD", the date is set
		/// to now. With O=true and A=true the date is kept, and unblocking never clears it.
		/// </summary>
		protected void OnLoadActions0577( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
			{
				A546UserBlkLastDate = DateTimeUtil.Now( context);
			}
			else
			{
				if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
				{
					A546UserBlkLastDate = DateTimeUtil.Now( context);
				}
			}
		}

		/// <summary>
		/// Validation for insert and update. It first re-applies the insert defaults so that
		/// required columns filled by a default pass. Each failed rule adds a message and sets
		/// AnyError, and the checks keep running, so one call can report several problems at once.
		/// The block-date stamping is repeated here so that a validated save carries the fresh
		/// date.
		/// </summary>
		protected void CheckExtendedTable0577( )
		{
			standaloneModal( ) ;
			// Blank counts as missing: StringUtil.RTrim strips trailing spaces first, so a
			// namespace of "   " fails just like an empty one.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A437UserNameSpace)) )
			{
				GX_msglist.addItem("Name space cannot be null", 1, "");
				AnyError = 1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) )
			{
				GX_msglist.addItem("Authentication name cannot be null", 1, "");
				AnyError = 1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
			{
				GX_msglist.addItem("User name cannot be null", 1, "");
				AnyError = 1;
			}
			// DateTime.MinValue means no birthday and always passes. Any other value must be on or
			// after 1753-01-01. For example, 1752-12-31 fails and 1990-06-15 passes.
			if ( ! ( (DateTime.MinValue==A46UserBir) || ( A46UserBir >= context.localUtil.YMDToD( 1753, 1, 1) ) ) )
			{
				GX_msglist.addItem("Field User Birthday is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			// The gender code must be exactly "F", "M" or "N". StrCmp is an exact comparison here,
			// so a lowercase "f" is rejected. On insert, an empty value was already turned into
			// "N" by standaloneModal.
			if ( ! ( ( StringUtil.StrCmp(A45UserGen, "F") == 0 ) || ( StringUtil.StrCmp(A45UserGen, "M") == 0 ) || ( StringUtil.StrCmp(A45UserGen, "N") == 0 ) ) )
			{
				GX_msglist.addItem("Field User Gender is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			// Same rule as OnLoadActions0577, applied again so that a block set through the SDT
			// since the last read gets its date before the write.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
			{
				A546UserBlkLastDate = DateTimeUtil.Now( context);
			}
			else
			{
				if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
				{
					A546UserBlkLastDate = DateTimeUtil.Now( context);
				}
			}
			// These datetime checks accept DateTime.MinValue as empty; otherwise the value must be
			// at or after 1753-01-01 00:00:00. The last-blocked date is checked after it may have
			// been stamped above, so a fresh stamp always passes.
			if ( ! ( (DateTime.MinValue==A546UserBlkLastDate) || ( A546UserBlkLastDate >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Field Last Time Blocked is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A55UserActDate) || ( A55UserActDate >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Field User Activation Date is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A500UserRecPwdKeyExp) || ( A500UserRecPwdKeyExp >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Field Password key Expire is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( (DateTime.MinValue==A52UserDateLastChgPwd) || ( A52UserDateLastChgPwd >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
			{
				GX_msglist.addItem("Field Date Last change password is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors0577( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether a row with A38UserId exists, using cursor index 3 whose buffer holds
		/// just the key. It sets RcdFound77 to 1 or 0 without touching any other field, which lets
		/// Save and Check decide between insert and update without loading the row.
		/// </summary>
		protected void GetKey0577( )
		{
			/* Using cursor BC00055 */
			pr_default.execute(3, new Object[] {A38UserId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				RcdFound77 = 1;
			}
			else
			{
				RcdFound77 = 0;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Full read by key through cursor index 1, the BC00053 buffers. When the row is found, the
		/// fields are filled, O59UserIsBlk and Z38UserId record the stored state, and Load0577
		/// reads the row again so that its ZM0577(-26) leaves the snapshot equal to the stored row.
		/// When it is not found, the non-key fields return to their defaults and RcdFound77 is 0.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00053 */
			pr_default.execute(1, new Object[] {A38UserId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				// This runs before the fields are overwritten, so it snapshots the values held
				// before the read. The snapshot that finally counts is the one Load0577 takes
				// below.
				ZM0577( 26) ;
				RcdFound77 = 1;
				A38UserId = BC00053_A38UserId[0];
				A362UserUpdUser = BC00053_A362UserUpdUser[0];
				n362UserUpdUser = BC00053_n362UserUpdUser[0];
				A361UserUpdDate = BC00053_A361UserUpdDate[0];
				n361UserUpdDate = BC00053_n361UserUpdDate[0];
				A546UserBlkLastDate = BC00053_A546UserBlkLastDate[0];
				A286UserGUID = BC00053_A286UserGUID[0];
				A437UserNameSpace = BC00053_A437UserNameSpace[0];
				A358UserAutTypeName = BC00053_A358UserAutTypeName[0];
				A40UserName = BC00053_A40UserName[0];
				A41UserEMail = BC00053_A41UserEMail[0];
				A42UserExtId = BC00053_A42UserExtId[0];
				n42UserExtId = BC00053_n42UserExtId[0];
				A51UserPwd = BC00053_A51UserPwd[0];
				n51UserPwd = BC00053_n51UserPwd[0];
				A43UserFirstName = BC00053_A43UserFirstName[0];
				n43UserFirstName = BC00053_n43UserFirstName[0];
				A44UserLastName = BC00053_A44UserLastName[0];
				n44UserLastName = BC00053_n44UserLastName[0];
				A46UserBir = BC00053_A46UserBir[0];
				n46UserBir = BC00053_n46UserBir[0];
				A45UserGen = BC00053_A45UserGen[0];
				A520UserPhone = BC00053_A520UserPhone[0];
				n520UserPhone = BC00053_n520UserPhone[0];
				A521UserAddress = BC00053_A521UserAddress[0];
				n521UserAddress = BC00053_n521UserAddress[0];
				A522UserAddress2 = BC00053_A522UserAddress2[0];
				n522UserAddress2 = BC00053_n522UserAddress2[0];
				A523UserCity = BC00053_A523UserCity[0];
				n523UserCity = BC00053_n523UserCity[0];
				A524UserState = BC00053_A524UserState[0];
				n524UserState = BC00053_n524UserState[0];
				A517UserCountry = BC00053_A517UserCountry[0];
				n517UserCountry = BC00053_n517UserCountry[0];
				A516UserPostCode = BC00053_A516UserPostCode[0];
				n516UserPostCode = BC00053_n516UserPostCode[0];
				A525UserLng = BC00053_A525UserLng[0];
				n525UserLng = BC00053_n525UserLng[0];
				A519UserTimeZone = BC00053_A519UserTimeZone[0];
				n519UserTimeZone = BC00053_n519UserTimeZone[0];
				A59UserIsBlk = BC00053_A59UserIsBlk[0];
				A53UserIsAct = BC00053_A53UserIsAct[0];
				A54UserActKey = BC00053_A54UserActKey[0];
				n54UserActKey = BC00053_n54UserActKey[0];
				A55UserActDate = BC00053_A55UserActDate[0];
				n55UserActDate = BC00053_n55UserActDate[0];
				A57UserNotChgPwd = BC00053_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = BC00053_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = BC00053_A58UserPwdNevExp[0];
				A256UserRecPwdKey = BC00053_A256UserRecPwdKey[0];
				n256UserRecPwdKey = BC00053_n256UserRecPwdKey[0];
				A500UserRecPwdKeyExp = BC00053_A500UserRecPwdKeyExp[0];
				A348UserRecPwdQst = BC00053_A348UserRecPwdQst[0];
				n348UserRecPwdQst = BC00053_n348UserRecPwdQst[0];
				A349UserRecPwdAns = BC00053_A349UserRecPwdAns[0];
				n349UserRecPwdAns = BC00053_n349UserRecPwdAns[0];
				A52UserDateLastChgPwd = BC00053_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = BC00053_n52UserDateLastChgPwd[0];
				A39UserIsDlt = BC00053_A39UserIsDlt[0];
				A359UserCreDate = BC00053_A359UserCreDate[0];
				n359UserCreDate = BC00053_n359UserCreDate[0];
				A360UserCreUser = BC00053_A360UserCreUser[0];
				n360UserCreUser = BC00053_n360UserCreUser[0];
				A289UserPhoto = BC00053_A289UserPhoto[0];
				n289UserPhoto = BC00053_n289UserPhoto[0];
				// Records the stored block flag as the baseline for the false-to-true comparison
				// that stamps the last-blocked date.
				O59UserIsBlk = A59UserIsBlk;
				Z38UserId = A38UserId;
				// The caller's mode is saved and "DSP" is used while loading, so standaloneModal
				// applies no insert defaults over the freshly read values. The saved mode is
				// restored before returning.
				sMode77 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0577( ) ;
				// If the reload reported an error, the record is treated as not found and its
				// non-key fields are reset. Callers then see RcdFound77 equal to 0 rather than a
				// half-loaded row.
				if ( AnyError == 1 )
				{
					RcdFound77 = 0;
					InitializeNonKey0577( ) ;
				}
				Gx_mode = sMode77;
			}
			else
			{
				// Not found: the non-key fields get their defaults, and standaloneModal runs under
				// "DSP", so it changes nothing.
				RcdFound77 = 0;
				InitializeNonKey0577( ) ;
				sMode77 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode77;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Decides the mode from existence before reading. An existing key means "UPD" and a
		/// missing key means "INS". getByPrimaryKey then loads the row or the defaults under that
		/// mode.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0577( ) ;
			if ( RcdFound77 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Runs the validation pass and then clears IsConfirmed, so a Check call never leaves the
		/// component marked as confirmed.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_050( ) ;
			IsConfirmed = 0;
		}

		/// <summary>
		/// Update and delete checks share the insert path. CONFIRM_050 itself branches on Gx_mode,
		/// so in "DLT" mode this runs only the referenced-record checks.
		/// </summary>
		protected void update_Check( )
		{
			insert_Check();
		}

		protected void delete_Check( )
		{
			insert_Check();
		}

		/// <summary>
		/// Compares the snapshot with the stored row before an update or delete; on insert it does
		/// nothing. Cursor index 0 reads into the BC00052 buffers. Status 103 reports the row as
		/// locked. Otherwise a missing row or any column differing from its Z value reports it as
		/// changed, and the write is stopped through AnyError. The photo column is not part of the
		/// comparison.
		/// </summary>
		protected void CheckOptimisticConcurrency0577( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC00052 */
				pr_default.execute(0, new Object[] {A38UserId});
				// Status 103 is treated as a lock conflict and gets its own message, distinct from
				// the "was changed" message.
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"User"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					// Gx_longc collects the result across the chained conditions below. Once any
					// column differs it stays true, so the final test fires even if later columns
					// match. For example, a changed e-mail sets it in the second block, and the
					// last block then reports the change.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z362UserUpdUser, BC00052_A362UserUpdUser[0]) != 0 ) || ( Z361UserUpdDate != BC00052_A361UserUpdDate[0] ) || ( Z546UserBlkLastDate != BC00052_A546UserBlkLastDate[0] ) || ( StringUtil.StrCmp(Z286UserGUID, BC00052_A286UserGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z437UserNameSpace, BC00052_A437UserNameSpace[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z358UserAutTypeName, BC00052_A358UserAutTypeName[0]) != 0 ) || ( StringUtil.StrCmp(Z40UserName, BC00052_A40UserName[0]) != 0 ) || ( StringUtil.StrCmp(Z41UserEMail, BC00052_A41UserEMail[0]) != 0 ) || ( StringUtil.StrCmp(Z42UserExtId, BC00052_A42UserExtId[0]) != 0 ) || ( StringUtil.StrCmp(Z51UserPwd, BC00052_A51UserPwd[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z43UserFirstName, BC00052_A43UserFirstName[0]) != 0 ) || ( StringUtil.StrCmp(Z44UserLastName, BC00052_A44UserLastName[0]) != 0 ) || ( Z46UserBir != BC00052_A46UserBir[0] ) || ( StringUtil.StrCmp(Z45UserGen, BC00052_A45UserGen[0]) != 0 ) || ( StringUtil.StrCmp(Z520UserPhone, BC00052_A520UserPhone[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z521UserAddress, BC00052_A521UserAddress[0]) != 0 ) || ( StringUtil.StrCmp(Z522UserAddress2, BC00052_A522UserAddress2[0]) != 0 ) || ( StringUtil.StrCmp(Z523UserCity, BC00052_A523UserCity[0]) != 0 ) || ( StringUtil.StrCmp(Z524UserState, BC00052_A524UserState[0]) != 0 ) || ( StringUtil.StrCmp(Z517UserCountry, BC00052_A517UserCountry[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z516UserPostCode, BC00052_A516UserPostCode[0]) != 0 ) || ( StringUtil.StrCmp(Z525UserLng, BC00052_A525UserLng[0]) != 0 ) || ( StringUtil.StrCmp(Z519UserTimeZone, BC00052_A519UserTimeZone[0]) != 0 ) || ( Z59UserIsBlk != BC00052_A59UserIsBlk[0] ) || ( Z53UserIsAct != BC00052_A53UserIsAct[0] ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z54UserActKey, BC00052_A54UserActKey[0]) != 0 ) || ( Z55UserActDate != BC00052_A55UserActDate[0] ) || ( Z57UserNotChgPwd != BC00052_A57UserNotChgPwd[0] ) || ( Z56UserChgPwdNexLog != BC00052_A56UserChgPwdNexLog[0] ) || ( Z58UserPwdNevExp != BC00052_A58UserPwdNevExp[0] ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z256UserRecPwdKey, BC00052_A256UserRecPwdKey[0]) != 0 ) || ( Z500UserRecPwdKeyExp != BC00052_A500UserRecPwdKeyExp[0] ) || ( StringUtil.StrCmp(Z348UserRecPwdQst, BC00052_A348UserRecPwdQst[0]) != 0 ) || ( StringUtil.StrCmp(Z349UserRecPwdAns, BC00052_A349UserRecPwdAns[0]) != 0 ) || ( Z52UserDateLastChgPwd != BC00052_A52UserDateLastChgPwd[0] ) )
					{
						Gx_longc = true;
					}
					// Only this last block reports the conflict. The comparison is split into
					// chunks of about five columns each, and all of them feed Gx_longc.
					if ( Gx_longc || ( Z39UserIsDlt != BC00052_A39UserIsDlt[0] ) || ( Z359UserCreDate != BC00052_A359UserCreDate[0] ) || ( StringUtil.StrCmp(Z360UserCreUser, BC00052_A360UserCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"User"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Insert path: defaults and validation, snapshot, concurrency (a no-op in "INS" mode),
		/// audit stamping, then the INSERT through cursor index 4. The database supplies the new
		/// key, which is read back from BC00056_A38UserId. The "User" entry of the smart cache is
		/// marked updated so that cached reads are refreshed. EndLevel0577 then ends the level and
		/// arms AfterTrn.
		/// </summary>
		protected void Insert0577( )
		{
			BeforeValidate0577( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0577( ) ;
			}
			if ( AnyError == 0 )
			{
				// The snapshot is taken from the values about to be inserted, so a following
				// update in the same instance compares against what was just written.
				ZM0577( 0) ;
				CheckOptimisticConcurrency0577( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0577( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0577( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC00056 */
							pr_default.execute(4, new Object[] {n362UserUpdUser, A362UserUpdUser, n361UserUpdDate, A361UserUpdDate, A546UserBlkLastDate, A286UserGUID, A437UserNameSpace, A358UserAutTypeName, A40UserName, A41UserEMail, n42UserExtId, A42UserExtId, n51UserPwd, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBir, A46UserBir, A45UserGen, n520UserPhone, A520UserPhone, n521UserAddress, A521UserAddress, n522UserAddress2, A522UserAddress2, n523UserCity, A523UserCity, n524UserState, A524UserState, n517UserCountry, A517UserCountry, n516UserPostCode, A516UserPostCode, n525UserLng, A525UserLng, n519UserTimeZone, A519UserTimeZone, n289UserPhoto, A289UserPhoto, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, A500UserRecPwdKeyExp, n348UserRecPwdQst, A348UserRecPwdQst, n349UserRecPwdAns, A349UserRecPwdAns, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n359UserCreDate, A359UserCreDate, n360UserCreUser, A360UserCreUser});
							// The key comes back from the insert cursor rather than from the
							// caller, so any A38UserId set before Save is replaced by the stored
							// one.
							A38UserId = BC00056_A38UserId[0];
							// Only the audit user and date are copied into the snapshot here.
							// AfterConfirm0577 stamped them just before the write, and the later
							// compare needs the written values.
							Z362UserUpdUser = A362UserUpdUser;
							Z361UserUpdDate = A361UserUpdDate;
							pr_default.close(4);
							dsDefault.SmartCacheProvider.SetUpdated("User");
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// Reloads the stored row if an error is raised at this point, so the fields
					// show what is in the database.
					Load0577( ) ;
				}
				EndLevel0577( ) ;
			}
			CloseExtendedTableCursors0577( ) ;
		}

		/// <summary>
		/// Update path: validation, concurrency check against the snapshot, audit stamping, then an
		/// UPDATE through cursor index 5. The photo is written separately by DeferredUpdate0577. On
		/// success the row is read back with getByPrimaryKey so that the fields and the snapshot
		/// match the stored row before the next save.
		/// </summary>
		protected void Update0577( )
		{
			BeforeValidate0577( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0577( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0577( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0577( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0577( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC00057 */
							pr_default.execute(5, new Object[] {n362UserUpdUser, A362UserUpdUser, n361UserUpdDate, A361UserUpdDate, A546UserBlkLastDate, A286UserGUID, A437UserNameSpace, A358UserAutTypeName, A40UserName, A41UserEMail, n42UserExtId, A42UserExtId, n51UserPwd, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBir, A46UserBir, A45UserGen, n520UserPhone, A520UserPhone, n521UserAddress, A521UserAddress, n522UserAddress2, A522UserAddress2, n523UserCity, A523UserCity, n524UserState, A524UserState, n517UserCountry, A517UserCountry, n516UserPostCode, A516UserPostCode, n525UserLng, A525UserLng, n519UserTimeZone, A519UserTimeZone, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, A500UserRecPwdKeyExp, n348UserRecPwdQst, A348UserRecPwdQst, n349UserRecPwdAns, A349UserRecPwdAns, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n359UserCreDate, A359UserCreDate, n360UserCreUser, A360UserCreUser, A38UserId});
							// Cursor 5 receives every column except the photo, each nullable one
							// preceded by its null flag, and the key last as the row selector. The
							// smart cache for "User" is marked updated right after.
							pr_default.close(5);
							dsDefault.SmartCacheProvider.SetUpdated("User");
							if ( (pr_default.getStatus(5) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"User"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							// Writes the photo in its own statement after the main update. It runs
							// only while AnyError is still 0.
							DeferredUpdate0577( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Re-reading after the write refreshes the snapshot, so a
									// second Save in a row does not report a false "was changed"
									// conflict.
									getByPrimaryKey( ) ;
									GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel0577( ) ;
			}
			CloseExtendedTableCursors0577( ) ;
		}

		/// <summary>
		/// Updates only the photo column and its null flag for A38UserId through cursor index 6,
		/// then marks the "User" smart cache as updated. It does nothing once an error is pending.
		/// </summary>
		protected void DeferredUpdate0577( )
		{
			if ( AnyError == 0 )
			{
				/* Using cursor BC00058 */
				pr_default.execute(6, new Object[] {n289UserPhoto, A289UserPhoto, A38UserId});
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("User");
			}
		}

		/// <summary>
		/// Delete path: forces "DLT", checks the snapshot against the stored row, refuses if any
		/// referencing rows exist, stamps the audit fields, then deletes through cursor index 7 by
		/// key. EndLevel0577 always runs in "DLT" mode, and the caller's mode is saved and restored
		/// around it.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0577( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0577( ) ;
			}
			if ( AnyError == 0 )
			{
				// The referencing-row checks run before the delete, and each hit sets AnyError.
				// AfterConfirm0577 still stamps the audit fields, but the test just after it
				// prevents the DELETE.
				OnDeleteControls0577( ) ;
				AfterConfirm0577( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0577( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC00059 */
						pr_default.execute(7, new Object[] {A38UserId});
						pr_default.close(7);
						dsDefault.SmartCacheProvider.SetUpdated("User");
						if ( AnyError == 0 )
						{
							if ( AnyError == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "", true);
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			// The mode is forced to "DLT" for EndLevel0577 so that it closes cursor 0, the
			// concurrency cursor, even if Gx_mode was changed during the path.
			sMode77 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0577( ) ;
			Gx_mode = sMode77;
		}

		/// <summary>
		/// Blocks deleting a user that other rows still point to. Five cursors, indexes 8 through
		/// 12, are each queried with A38UserId. Any found row adds a CannotDeleteReferencedRecord
		/// message naming that table and sets AnyError. All five run even after the first hit, so
		/// every blocking table is reported in one call.
		/// </summary>
		protected void OnDeleteControls0577( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC000510 */
				pr_default.execute(8, new Object[] {A38UserId});
				// A status other than 101 means at least one referencing row exists. Only
				// existence matters, and the fetched ids are not used.
				if ( (pr_default.getStatus(8) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(8);
				/* Using cursor BC000511 */
				pr_default.execute(9, new Object[] {A38UserId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAM Session"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
				/* Using cursor BC000512 */
				pr_default.execute(10, new Object[] {A38UserId});
				if ( (pr_default.getStatus(10) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC000513 */
				pr_default.execute(11, new Object[] {A38UserId});
				if ( (pr_default.getStatus(11) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User historical passwords"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(11);
				/* Using cursor BC000514 */
				pr_default.execute(12, new Object[] {A38UserId});
				if ( (pr_default.getStatus(12) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User attributes"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(12);
			}
		}

		/// <summary>
		/// Closes one transaction level. It releases the concurrency cursor unless inserting, runs
		/// the BeforeComplete0577 hook, and sets trnEnded to 1 only on success, which is the signal
		/// AfterTrn waits for. On failure it clears the context's redirect location and return
		/// flag.
		/// </summary>
		protected void EndLevel0577( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				// Cursor 0 is opened only by the concurrency check, which is skipped on insert. It
				// is closed here for update and delete.
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0577( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			else
			{
			}
			IsModified = 0;
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens the key scan on cursor index 13 (the BC000515 buffers) and loads the first row
		/// into the fields. RcdFound77 is cleared first, so it is 0 when nothing matches. The
		/// cursor stays open until ScanKeyEnd0577.
		/// </summary>
		public void ScanKeyStart0577( )
		{
			/* Using cursor BC000515 */
			pr_default.execute(13, new Object[] {A38UserId});
			RcdFound77 = 0;
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound77 = 1;
				A38UserId = BC000515_A38UserId[0];
				A362UserUpdUser = BC000515_A362UserUpdUser[0];
				n362UserUpdUser = BC000515_n362UserUpdUser[0];
				A361UserUpdDate = BC000515_A361UserUpdDate[0];
				n361UserUpdDate = BC000515_n361UserUpdDate[0];
				A546UserBlkLastDate = BC000515_A546UserBlkLastDate[0];
				A286UserGUID = BC000515_A286UserGUID[0];
				A437UserNameSpace = BC000515_A437UserNameSpace[0];
				A358UserAutTypeName = BC000515_A358UserAutTypeName[0];
				A40UserName = BC000515_A40UserName[0];
				A41UserEMail = BC000515_A41UserEMail[0];
				A42UserExtId = BC000515_A42UserExtId[0];
				n42UserExtId = BC000515_n42UserExtId[0];
				A51UserPwd = BC000515_A51UserPwd[0];
				n51UserPwd = BC000515_n51UserPwd[0];
				A43UserFirstName = BC000515_A43UserFirstName[0];
				n43UserFirstName = BC000515_n43UserFirstName[0];
				A44UserLastName = BC000515_A44UserLastName[0];
				n44UserLastName = BC000515_n44UserLastName[0];
				A46UserBir = BC000515_A46UserBir[0];
				n46UserBir = BC000515_n46UserBir[0];
				A45UserGen = BC000515_A45UserGen[0];
				A520UserPhone = BC000515_A520UserPhone[0];
				n520UserPhone = BC000515_n520UserPhone[0];
				A521UserAddress = BC000515_A521UserAddress[0];
				n521UserAddress = BC000515_n521UserAddress[0];
				A522UserAddress2 = BC000515_A522UserAddress2[0];
				n522UserAddress2 = BC000515_n522UserAddress2[0];
				A523UserCity = BC000515_A523UserCity[0];
				n523UserCity = BC000515_n523UserCity[0];
				A524UserState = BC000515_A524UserState[0];
				n524UserState = BC000515_n524UserState[0];
				A517UserCountry = BC000515_A517UserCountry[0];
				n517UserCountry = BC000515_n517UserCountry[0];
				A516UserPostCode = BC000515_A516UserPostCode[0];
				n516UserPostCode = BC000515_n516UserPostCode[0];
				A525UserLng = BC000515_A525UserLng[0];
				n525UserLng = BC000515_n525UserLng[0];
				A519UserTimeZone = BC000515_A519UserTimeZone[0];
				n519UserTimeZone = BC000515_n519UserTimeZone[0];
				A59UserIsBlk = BC000515_A59UserIsBlk[0];
				A53UserIsAct = BC000515_A53UserIsAct[0];
				A54UserActKey = BC000515_A54UserActKey[0];
				n54UserActKey = BC000515_n54UserActKey[0];
				A55UserActDate = BC000515_A55UserActDate[0];
				n55UserActDate = BC000515_n55UserActDate[0];
				A57UserNotChgPwd = BC000515_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = BC000515_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = BC000515_A58UserPwdNevExp[0];
				A256UserRecPwdKey = BC000515_A256UserRecPwdKey[0];
				n256UserRecPwdKey = BC000515_n256UserRecPwdKey[0];
				A500UserRecPwdKeyExp = BC000515_A500UserRecPwdKeyExp[0];
				A348UserRecPwdQst = BC000515_A348UserRecPwdQst[0];
				n348UserRecPwdQst = BC000515_n348UserRecPwdQst[0];
				A349UserRecPwdAns = BC000515_A349UserRecPwdAns[0];
				n349UserRecPwdAns = BC000515_n349UserRecPwdAns[0];
				A52UserDateLastChgPwd = BC000515_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = BC000515_n52UserDateLastChgPwd[0];
				A39UserIsDlt = BC000515_A39UserIsDlt[0];
				A359UserCreDate = BC000515_A359UserCreDate[0];
				n359UserCreDate = BC000515_n359UserCreDate[0];
				A360UserCreUser = BC000515_A360UserCreUser[0];
				n360UserCreUser = BC000515_n360UserCreUser[0];
				A289UserPhoto = BC000515_A289UserPhoto[0];
				n289UserPhoto = BC000515_n289UserPhoto[0];
			}
		}

		/// <summary>
		/// Advances the open scan cursor and reloads the fields. RcdFound77 is reset first, so it
		/// reads 0 once the scan is exhausted.
		/// </summary>
		protected void ScanKeyNext0577( )
		{
			pr_default.readNext(13);
			RcdFound77 = 0;
			ScanKeyLoad0577( ) ;
		}

		/// <summary>
		/// Same field copy as ScanKeyStart0577, run under "DSP" mode, with the caller's mode
		/// restored afterwards.
		/// </summary>
		protected void ScanKeyLoad0577( )
		{
			sMode77 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound77 = 1;
				A38UserId = BC000515_A38UserId[0];
				A362UserUpdUser = BC000515_A362UserUpdUser[0];
				n362UserUpdUser = BC000515_n362UserUpdUser[0];
				A361UserUpdDate = BC000515_A361UserUpdDate[0];
				n361UserUpdDate = BC000515_n361UserUpdDate[0];
				A546UserBlkLastDate = BC000515_A546UserBlkLastDate[0];
				A286UserGUID = BC000515_A286UserGUID[0];
				A437UserNameSpace = BC000515_A437UserNameSpace[0];
				A358UserAutTypeName = BC000515_A358UserAutTypeName[0];
				A40UserName = BC000515_A40UserName[0];
				A41UserEMail = BC000515_A41UserEMail[0];
				A42UserExtId = BC000515_A42UserExtId[0];
				n42UserExtId = BC000515_n42UserExtId[0];
				A51UserPwd = BC000515_A51UserPwd[0];
				n51UserPwd = BC000515_n51UserPwd[0];
				A43UserFirstName = BC000515_A43UserFirstName[0];
				n43UserFirstName = BC000515_n43UserFirstName[0];
				A44UserLastName = BC000515_A44UserLastName[0];
				n44UserLastName = BC000515_n44UserLastName[0];
				A46UserBir = BC000515_A46UserBir[0];
				n46UserBir = BC000515_n46UserBir[0];
				A45UserGen = BC000515_A45UserGen[0];
				A520UserPhone = BC000515_A520UserPhone[0];
				n520UserPhone = BC000515_n520UserPhone[0];
				A521UserAddress = BC000515_A521UserAddress[0];
				n521UserAddress = BC000515_n521UserAddress[0];
				A522UserAddress2 = BC000515_A522UserAddress2[0];
				n522UserAddress2 = BC000515_n522UserAddress2[0];
				A523UserCity = BC000515_A523UserCity[0];
				n523UserCity = BC000515_n523UserCity[0];
				A524UserState = BC000515_A524UserState[0];
				n524UserState = BC000515_n524UserState[0];
				A517UserCountry = BC000515_A517UserCountry[0];
				n517UserCountry = BC000515_n517UserCountry[0];
				A516UserPostCode = BC000515_A516UserPostCode[0];
				n516UserPostCode = BC000515_n516UserPostCode[0];
				A525UserLng = BC000515_A525UserLng[0];
				n525UserLng = BC000515_n525UserLng[0];
				A519UserTimeZone = BC000515_A519UserTimeZone[0];
				n519UserTimeZone = BC000515_n519UserTimeZone[0];
				A59UserIsBlk = BC000515_A59UserIsBlk[0];
				A53UserIsAct = BC000515_A53UserIsAct[0];
				A54UserActKey = BC000515_A54UserActKey[0];
				n54UserActKey = BC000515_n54UserActKey[0];
				A55UserActDate = BC000515_A55UserActDate[0];
				n55UserActDate = BC000515_n55UserActDate[0];
				A57UserNotChgPwd = BC000515_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = BC000515_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = BC000515_A58UserPwdNevExp[0];
				A256UserRecPwdKey = BC000515_A256UserRecPwdKey[0];
				n256UserRecPwdKey = BC000515_n256UserRecPwdKey[0];
				A500UserRecPwdKeyExp = BC000515_A500UserRecPwdKeyExp[0];
				A348UserRecPwdQst = BC000515_A348UserRecPwdQst[0];
				n348UserRecPwdQst = BC000515_n348UserRecPwdQst[0];
				A349UserRecPwdAns = BC000515_A349UserRecPwdAns[0];
				n349UserRecPwdAns = BC000515_n349UserRecPwdAns[0];
				A52UserDateLastChgPwd = BC000515_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = BC000515_n52UserDateLastChgPwd[0];
				A39UserIsDlt = BC000515_A39UserIsDlt[0];
				A359UserCreDate = BC000515_A359UserCreDate[0];
				n359UserCreDate = BC000515_n359UserCreDate[0];
				A360UserCreUser = BC000515_A360UserCreUser[0];
				n360UserCreUser = BC000515_n360UserCreUser[0];
				A289UserPhoto = BC000515_A289UserPhoto[0];
				n289UserPhoto = BC000515_n289UserPhoto[0];
			}
			Gx_mode = sMode77;
		}

		/// <summary>
		/// Releases the scan cursor opened by ScanKeyStart0577. Load and LoadKey call it after the
		/// fields have been copied into the SDT.
		/// </summary>
		protected void ScanKeyEnd0577( )
		{
			pr_default.close(13);
		}

		/// <summary>
		/// Stamps the audit columns just before any write: the update user comes from usergetlogin
		/// and the update date from the server clock. Both are marked non-null. It runs on insert,
		/// update and delete alike, after all checks have passed.
		/// </summary>
		protected void AfterConfirm0577( )
		{
			GXt_char1 = A362UserUpdUser;
			new usergetlogin(context ).execute(  out  GXt_char1) ;
			A362UserUpdUser = GXt_char1;
			n362UserUpdUser = false;
			A361UserUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n361UserUpdDate = false;
		}

		/// <summary>
		/// These hooks are empty. The write paths call them and stop when AnyError becomes nonzero,
		/// so a rule added here can abort the write by setting AnyError and adding a message.
		/// </summary>
		protected void BeforeInsert0577( )
		{
		}

		protected void BeforeUpdate0577( )
		{
		}

		protected void BeforeDelete0577( )
		{
		}

		protected void BeforeComplete0577( )
		{
		}

		protected void BeforeValidate0577( )
		{
		}

		protected void DisableAttributes0577( )
		{
		}

		/// <summary>
		/// Pushes the fields, the snapshot and the null flags into the attached SDT (bcUser).
		/// </summary>
		protected void AddRow0577( )
		{
			VarsToRow77( bcUser) ;
		}

		/// <summary>
		/// Pulls the attached SDT into the fields with forceLoad 1, so the key and the audit
		/// columns are taken from it as well.
		/// </summary>
		protected void ReadRow0577( )
		{
			RowToVars77( bcUser, 1) ;
		}

		/// <summary>
		/// Resets every non-key column to its default and clears the snapshot. The GUID and the
		/// creator are fetched again from gamgenerateguid and usergetlogin, and both timestamps are
		/// read from the clocks at this moment. A38UserId is left as it is, so a caller can still
		/// look up a key after the reset.
		/// </summary>
		protected void InitializeNonKey0577( )
		{
			A362UserUpdUser = "";
			n362UserUpdUser = false;
			A361UserUpdDate = (DateTime)(DateTime.MinValue);
			n361UserUpdDate = false;
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A42UserExtId = "";
			n42UserExtId = false;
			A51UserPwd = "";
			n51UserPwd = false;
			A43UserFirstName = "";
			n43UserFirstName = false;
			A44UserLastName = "";
			n44UserLastName = false;
			A46UserBir = DateTime.MinValue;
			n46UserBir = false;
			A520UserPhone = "";
			n520UserPhone = false;
			A521UserAddress = "";
			n521UserAddress = false;
			A522UserAddress2 = "";
			n522UserAddress2 = false;
			A523UserCity = "";
			n523UserCity = false;
			A524UserState = "";
			n524UserState = false;
			A517UserCountry = "";
			n517UserCountry = false;
			A516UserPostCode = "";
			n516UserPostCode = false;
			A525UserLng = "";
			n525UserLng = false;
			A519UserTimeZone = "";
			n519UserTimeZone = false;
			A289UserPhoto = "";
			n289UserPhoto = false;
			A54UserActKey = "";
			n54UserActKey = false;
			A55UserActDate = (DateTime)(DateTime.MinValue);
			n55UserActDate = false;
			A256UserRecPwdKey = "";
			n256UserRecPwdKey = false;
			A500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
			A348UserRecPwdQst = "";
			n348UserRecPwdQst = false;
			A349UserRecPwdAns = "";
			n349UserRecPwdAns = false;
			A286UserGUID = new gamgenerateguid(context).executeUdp( );
			A358UserAutTypeName = "Local";
			A45UserGen = "N";
			A59UserIsBlk = false;
			A53UserIsAct = true;
			A57UserNotChgPwd = false;
			A56UserChgPwdNexLog = false;
			A58UserPwdNevExp = false;
			A52UserDateLastChgPwd = DateTimeUtil.Now( context);
			n52UserDateLastChgPwd = false;
			A39UserIsDlt = false;
			A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n359UserCreDate = false;
			A360UserCreUser = new usergetlogin(context).executeUdp( );
			n360UserCreUser = false;
			// The block baseline equals the default, which is false. A later false-to-true change
			// is then detected as a new block and stamped.
			O59UserIsBlk = A59UserIsBlk;
			// Clearing the snapshot means a concurrency check run before any read compares against
			// empty values.
			Z362UserUpdUser = "";
			Z361UserUpdDate = (DateTime)(DateTime.MinValue);
			Z546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			Z286UserGUID = "";
			Z437UserNameSpace = "";
			Z358UserAutTypeName = "";
			Z40UserName = "";
			Z41UserEMail = "";
			Z42UserExtId = "";
			Z51UserPwd = "";
			Z43UserFirstName = "";
			Z44UserLastName = "";
			Z46UserBir = DateTime.MinValue;
			Z45UserGen = "";
			Z520UserPhone = "";
			Z521UserAddress = "";
			Z522UserAddress2 = "";
			Z523UserCity = "";
			Z524UserState = "";
			Z517UserCountry = "";
			Z516UserPostCode = "";
			Z525UserLng = "";
			Z519UserTimeZone = "";
			Z59UserIsBlk = false;
			Z53UserIsAct = false;
			Z54UserActKey = "";
			Z55UserActDate = (DateTime)(DateTime.MinValue);
			Z57UserNotChgPwd = false;
			Z56UserChgPwdNexLog = false;
			Z58UserPwdNevExp = false;
			Z256UserRecPwdKey = "";
			Z500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
			Z348UserRecPwdQst = "";
			Z349UserRecPwdAns = "";
			Z52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			Z39UserIsDlt = false;
			Z359UserCreDate = (DateTime)(DateTime.MinValue);
			Z360UserCreUser = "";
		}

		/// <summary>
		/// Full reset: key 0 plus all non-key defaults.
		/// </summary>
		protected void InitAll0577( )
		{
			A38UserId = 0;
			InitializeNonKey0577( ) ;
		}

		/// <summary>
		/// Copies the insert defaults captured in initialize (the i-prefixed fields) into the
		/// current values. The creator, creation date and GUID therefore reuse the values taken
		/// when the instance was initialized rather than fresh ones.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A358UserAutTypeName = i358UserAutTypeName;
			A360UserCreUser = i360UserCreUser;
			n360UserCreUser = false;
			A359UserCreDate = i359UserCreDate;
			n359UserCreDate = false;
			A286UserGUID = i286UserGUID;
			A45UserGen = i45UserGen;
			A53UserIsAct = i53UserIsAct;
			A59UserIsBlk = i59UserIsBlk;
			A39UserIsDlt = i39UserIsDlt;
			A57UserNotChgPwd = i57UserNotChgPwd;
			A56UserChgPwdNexLog = i56UserChgPwdNexLog;
			A58UserPwdNevExp = i58UserPwdNevExp;
			A52UserDateLastChgPwd = i52UserDateLastChgPwd;
			n52UserDateLastChgPwd = false;
		}

		/// <summary>
		/// Copies the instance into the SDT in three groups: current values, the Z snapshot as the
		/// _Z properties, and null flags as the _N properties. The mode is written both first and
		/// last, so the SDT ends with Gx_mode even if a property setter changes it along the way.
		/// </summary>
		public void VarsToRow77( GAM.API.SdtUser obj77 )
		{
			obj77.gxTpr_Mode = Gx_mode;
			obj77.gxTpr_Userupduser = A362UserUpdUser;
			obj77.gxTpr_Userupddate = A361UserUpdDate;
			obj77.gxTpr_Userblklastdate = A546UserBlkLastDate;
			obj77.gxTpr_Usernamespace = A437UserNameSpace;
			obj77.gxTpr_Username = A40UserName;
			obj77.gxTpr_Useremail = A41UserEMail;
			obj77.gxTpr_Userextid = A42UserExtId;
			obj77.gxTpr_Userpwd = A51UserPwd;
			obj77.gxTpr_Userfirstname = A43UserFirstName;
			obj77.gxTpr_Userlastname = A44UserLastName;
			obj77.gxTpr_Userbir = A46UserBir;
			obj77.gxTpr_Userphone = A520UserPhone;
			obj77.gxTpr_Useraddress = A521UserAddress;
			obj77.gxTpr_Useraddress2 = A522UserAddress2;
			obj77.gxTpr_Usercity = A523UserCity;
			obj77.gxTpr_Userstate = A524UserState;
			obj77.gxTpr_Usercountry = A517UserCountry;
			obj77.gxTpr_Userpostcode = A516UserPostCode;
			obj77.gxTpr_Userlng = A525UserLng;
			obj77.gxTpr_Usertimezone = A519UserTimeZone;
			obj77.gxTpr_Userphoto = A289UserPhoto;
			obj77.gxTpr_Useractkey = A54UserActKey;
			obj77.gxTpr_Useractdate = A55UserActDate;
			obj77.gxTpr_Userrecpwdkey = A256UserRecPwdKey;
			obj77.gxTpr_Userrecpwdkeyexp = A500UserRecPwdKeyExp;
			obj77.gxTpr_Userrecpwdqst = A348UserRecPwdQst;
			obj77.gxTpr_Userrecpwdans = A349UserRecPwdAns;
			obj77.gxTpr_Userguid = A286UserGUID;
			obj77.gxTpr_Userauttypename = A358UserAutTypeName;
			obj77.gxTpr_Usergen = A45UserGen;
			obj77.gxTpr_Userisblk = A59UserIsBlk;
			obj77.gxTpr_Userisact = A53UserIsAct;
			obj77.gxTpr_Usernotchgpwd = A57UserNotChgPwd;
			obj77.gxTpr_Userchgpwdnexlog = A56UserChgPwdNexLog;
			obj77.gxTpr_Userpwdnevexp = A58UserPwdNevExp;
			obj77.gxTpr_Userdatelastchgpwd = A52UserDateLastChgPwd;
			obj77.gxTpr_Userisdlt = A39UserIsDlt;
			obj77.gxTpr_Usercredate = A359UserCreDate;
			obj77.gxTpr_Usercreuser = A360UserCreUser;
			obj77.gxTpr_Userid = A38UserId;
			obj77.gxTpr_Userid_Z = Z38UserId;
			obj77.gxTpr_Userguid_Z = Z286UserGUID;
			obj77.gxTpr_Usernamespace_Z = Z437UserNameSpace;
			obj77.gxTpr_Userauttypename_Z = Z358UserAutTypeName;
			obj77.gxTpr_Username_Z = Z40UserName;
			obj77.gxTpr_Useremail_Z = Z41UserEMail;
			obj77.gxTpr_Userextid_Z = Z42UserExtId;
			obj77.gxTpr_Userpwd_Z = Z51UserPwd;
			obj77.gxTpr_Userfirstname_Z = Z43UserFirstName;
			obj77.gxTpr_Userlastname_Z = Z44UserLastName;
			obj77.gxTpr_Userbir_Z = Z46UserBir;
			obj77.gxTpr_Usergen_Z = Z45UserGen;
			obj77.gxTpr_Userphone_Z = Z520UserPhone;
			obj77.gxTpr_Useraddress_Z = Z521UserAddress;
			obj77.gxTpr_Useraddress2_Z = Z522UserAddress2;
			obj77.gxTpr_Usercity_Z = Z523UserCity;
			obj77.gxTpr_Userstate_Z = Z524UserState;
			obj77.gxTpr_Usercountry_Z = Z517UserCountry;
			obj77.gxTpr_Userpostcode_Z = Z516UserPostCode;
			obj77.gxTpr_Userlng_Z = Z525UserLng;
			obj77.gxTpr_Usertimezone_Z = Z519UserTimeZone;
			obj77.gxTpr_Userisblk_Z = Z59UserIsBlk;
			obj77.gxTpr_Userblklastdate_Z = Z546UserBlkLastDate;
			obj77.gxTpr_Userisact_Z = Z53UserIsAct;
			obj77.gxTpr_Useractkey_Z = Z54UserActKey;
			obj77.gxTpr_Useractdate_Z = Z55UserActDate;
			obj77.gxTpr_Usernotchgpwd_Z = Z57UserNotChgPwd;
			obj77.gxTpr_Userchgpwdnexlog_Z = Z56UserChgPwdNexLog;
			obj77.gxTpr_Userpwdnevexp_Z = Z58UserPwdNevExp;
			obj77.gxTpr_Userrecpwdkey_Z = Z256UserRecPwdKey;
			obj77.gxTpr_Userrecpwdkeyexp_Z = Z500UserRecPwdKeyExp;
			obj77.gxTpr_Userrecpwdqst_Z = Z348UserRecPwdQst;
			obj77.gxTpr_Userrecpwdans_Z = Z349UserRecPwdAns;
			obj77.gxTpr_Userdatelastchgpwd_Z = Z52UserDateLastChgPwd;
			obj77.gxTpr_Userisdlt_Z = Z39UserIsDlt;
			obj77.gxTpr_Usercredate_Z = Z359UserCreDate;
			obj77.gxTpr_Usercreuser_Z = Z360UserCreUser;
			obj77.gxTpr_Userupddate_Z = Z361UserUpdDate;
			obj77.gxTpr_Userupduser_Z = Z362UserUpdUser;
			// Null flags become 0 or 1 shorts. For example, a null phone (n520UserPhone true) is
			// stored as gxTpr_Userphone_N = 1.
			obj77.gxTpr_Userextid_N = (short)(Convert.ToInt16(n42UserExtId));
			obj77.gxTpr_Userpwd_N = (short)(Convert.ToInt16(n51UserPwd));
			obj77.gxTpr_Userfirstname_N = (short)(Convert.ToInt16(n43UserFirstName));
			obj77.gxTpr_Userlastname_N = (short)(Convert.ToInt16(n44UserLastName));
			obj77.gxTpr_Userbir_N = (short)(Convert.ToInt16(n46UserBir));
			obj77.gxTpr_Userphone_N = (short)(Convert.ToInt16(n520UserPhone));
			obj77.gxTpr_Useraddress_N = (short)(Convert.ToInt16(n521UserAddress));
			obj77.gxTpr_Useraddress2_N = (short)(Convert.ToInt16(n522UserAddress2));
			obj77.gxTpr_Usercity_N = (short)(Convert.ToInt16(n523UserCity));
			obj77.gxTpr_Userstate_N = (short)(Convert.ToInt16(n524UserState));
			obj77.gxTpr_Usercountry_N = (short)(Convert.ToInt16(n517UserCountry));
			obj77.gxTpr_Userpostcode_N = (short)(Convert.ToInt16(n516UserPostCode));
			obj77.gxTpr_Userlng_N = (short)(Convert.ToInt16(n525UserLng));
			obj77.gxTpr_Usertimezone_N = (short)(Convert.ToInt16(n519UserTimeZone));
			obj77.gxTpr_Userphoto_N = (short)(Convert.ToInt16(n289UserPhoto));
			obj77.gxTpr_Useractkey_N = (short)(Convert.ToInt16(n54UserActKey));
			obj77.gxTpr_Useractdate_N = (short)(Convert.ToInt16(n55UserActDate));
			obj77.gxTpr_Userrecpwdkey_N = (short)(Convert.ToInt16(n256UserRecPwdKey));
			obj77.gxTpr_Userrecpwdqst_N = (short)(Convert.ToInt16(n348UserRecPwdQst));
			obj77.gxTpr_Userrecpwdans_N = (short)(Convert.ToInt16(n349UserRecPwdAns));
			obj77.gxTpr_Userdatelastchgpwd_N = (short)(Convert.ToInt16(n52UserDateLastChgPwd));
			obj77.gxTpr_Usercredate_N = (short)(Convert.ToInt16(n359UserCreDate));
			obj77.gxTpr_Usercreuser_N = (short)(Convert.ToInt16(n360UserCreUser));
			obj77.gxTpr_Userupddate_N = (short)(Convert.ToInt16(n361UserUpdDate));
			obj77.gxTpr_Userupduser_N = (short)(Convert.ToInt16(n362UserUpdUser));
			obj77.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Copies only the key into the SDT, leaving every other property untouched.
		/// </summary>
		public void KeyVarsToRow77( GAM.API.SdtUser obj77 )
		{
			obj77.gxTpr_Userid = A38UserId;
		}

		/// <summary>
		/// Copies the SDT into the instance, the reverse of VarsToRow77. With forceLoad 1 it also
		/// takes the key, the creation and update audit columns. With 0 those keep the values the
		/// instance already holds, so Save, Check and Load look up the A38UserId currently in the
		/// instance. Each non-null flag set to false during the copy is overwritten at the end by
		/// the SDT's _N value.
		/// </summary>
		public void RowToVars77( GAM.API.SdtUser obj77 ,
								 int forceLoad )
		{
			Gx_mode = obj77.gxTpr_Mode;
			// This and the three similar guards below apply the same rule: audit columns are only
			// taken from the SDT on a forced load. On a normal Save the values that
			// AfterConfirm0577 stamps are what gets written.
			if ( forceLoad == 1 )
			{
				A362UserUpdUser = obj77.gxTpr_Userupduser;
				n362UserUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A361UserUpdDate = obj77.gxTpr_Userupddate;
				n361UserUpdDate = false;
			}
			A546UserBlkLastDate = obj77.gxTpr_Userblklastdate;
			A437UserNameSpace = obj77.gxTpr_Usernamespace;
			A40UserName = obj77.gxTpr_Username;
			A41UserEMail = obj77.gxTpr_Useremail;
			A42UserExtId = obj77.gxTpr_Userextid;
			n42UserExtId = false;
			A51UserPwd = obj77.gxTpr_Userpwd;
			n51UserPwd = false;
			A43UserFirstName = obj77.gxTpr_Userfirstname;
			n43UserFirstName = false;
			A44UserLastName = obj77.gxTpr_Userlastname;
			n44UserLastName = false;
			A46UserBir = obj77.gxTpr_Userbir;
			n46UserBir = false;
			A520UserPhone = obj77.gxTpr_Userphone;
			n520UserPhone = false;
			A521UserAddress = obj77.gxTpr_Useraddress;
			n521UserAddress = false;
			A522UserAddress2 = obj77.gxTpr_Useraddress2;
			n522UserAddress2 = false;
			A523UserCity = obj77.gxTpr_Usercity;
			n523UserCity = false;
			A524UserState = obj77.gxTpr_Userstate;
			n524UserState = false;
			A517UserCountry = obj77.gxTpr_Usercountry;
			n517UserCountry = false;
			A516UserPostCode = obj77.gxTpr_Userpostcode;
			n516UserPostCode = false;
			A525UserLng = obj77.gxTpr_Userlng;
			n525UserLng = false;
			A519UserTimeZone = obj77.gxTpr_Usertimezone;
			n519UserTimeZone = false;
			A289UserPhoto = obj77.gxTpr_Userphoto;
			n289UserPhoto = false;
			A54UserActKey = obj77.gxTpr_Useractkey;
			n54UserActKey = false;
			A55UserActDate = obj77.gxTpr_Useractdate;
			n55UserActDate = false;
			A256UserRecPwdKey = obj77.gxTpr_Userrecpwdkey;
			n256UserRecPwdKey = false;
			A500UserRecPwdKeyExp = obj77.gxTpr_Userrecpwdkeyexp;
			A348UserRecPwdQst = obj77.gxTpr_Userrecpwdqst;
			n348UserRecPwdQst = false;
			A349UserRecPwdAns = obj77.gxTpr_Userrecpwdans;
			n349UserRecPwdAns = false;
			A286UserGUID = obj77.gxTpr_Userguid;
			A358UserAutTypeName = obj77.gxTpr_Userauttypename;
			A45UserGen = obj77.gxTpr_Usergen;
			A59UserIsBlk = obj77.gxTpr_Userisblk;
			A53UserIsAct = obj77.gxTpr_Userisact;
			A57UserNotChgPwd = obj77.gxTpr_Usernotchgpwd;
			A56UserChgPwdNexLog = obj77.gxTpr_Userchgpwdnexlog;
			A58UserPwdNevExp = obj77.gxTpr_Userpwdnevexp;
			A52UserDateLastChgPwd = obj77.gxTpr_Userdatelastchgpwd;
			n52UserDateLastChgPwd = false;
			A39UserIsDlt = obj77.gxTpr_Userisdlt;
			if ( forceLoad == 1 )
			{
				A359UserCreDate = obj77.gxTpr_Usercredate;
				n359UserCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A360UserCreUser = obj77.gxTpr_Usercreuser;
				n360UserCreUser = false;
			}
			if ( forceLoad == 1 )
			{
				A38UserId = obj77.gxTpr_Userid;
			}
			Z38UserId = obj77.gxTpr_Userid_Z;
			Z286UserGUID = obj77.gxTpr_Userguid_Z;
			Z437UserNameSpace = obj77.gxTpr_Usernamespace_Z;
			Z358UserAutTypeName = obj77.gxTpr_Userauttypename_Z;
			Z40UserName = obj77.gxTpr_Username_Z;
			Z41UserEMail = obj77.gxTpr_Useremail_Z;
			Z42UserExtId = obj77.gxTpr_Userextid_Z;
			Z51UserPwd = obj77.gxTpr_Userpwd_Z;
			Z43UserFirstName = obj77.gxTpr_Userfirstname_Z;
			Z44UserLastName = obj77.gxTpr_Userlastname_Z;
			Z46UserBir = obj77.gxTpr_Userbir_Z;
			Z45UserGen = obj77.gxTpr_Usergen_Z;
			Z520UserPhone = obj77.gxTpr_Userphone_Z;
			Z521UserAddress = obj77.gxTpr_Useraddress_Z;
			Z522UserAddress2 = obj77.gxTpr_Useraddress2_Z;
			Z523UserCity = obj77.gxTpr_Usercity_Z;
			Z524UserState = obj77.gxTpr_Userstate_Z;
			Z517UserCountry = obj77.gxTpr_Usercountry_Z;
			Z516UserPostCode = obj77.gxTpr_Userpostcode_Z;
			Z525UserLng = obj77.gxTpr_Userlng_Z;
			Z519UserTimeZone = obj77.gxTpr_Usertimezone_Z;
			Z59UserIsBlk = obj77.gxTpr_Userisblk_Z;
			// The block baseline comes from the SDT's snapshot, so a save stamps the last-blocked
			// date when the SDT shows false in _Z and true now.
			O59UserIsBlk = obj77.gxTpr_Userisblk_Z;
			Z546UserBlkLastDate = obj77.gxTpr_Userblklastdate_Z;
			Z53UserIsAct = obj77.gxTpr_Userisact_Z;
			Z54UserActKey = obj77.gxTpr_Useractkey_Z;
			Z55UserActDate = obj77.gxTpr_Useractdate_Z;
			Z57UserNotChgPwd = obj77.gxTpr_Usernotchgpwd_Z;
			Z56UserChgPwdNexLog = obj77.gxTpr_Userchgpwdnexlog_Z;
			Z58UserPwdNevExp = obj77.gxTpr_Userpwdnevexp_Z;
			Z256UserRecPwdKey = obj77.gxTpr_Userrecpwdkey_Z;
			Z500UserRecPwdKeyExp = obj77.gxTpr_Userrecpwdkeyexp_Z;
			Z348UserRecPwdQst = obj77.gxTpr_Userrecpwdqst_Z;
			Z349UserRecPwdAns = obj77.gxTpr_Userrecpwdans_Z;
			Z52UserDateLastChgPwd = obj77.gxTpr_Userdatelastchgpwd_Z;
			Z39UserIsDlt = obj77.gxTpr_Userisdlt_Z;
			Z359UserCreDate = obj77.gxTpr_Usercredate_Z;
			Z360UserCreUser = obj77.gxTpr_Usercreuser_Z;
			Z361UserUpdDate = obj77.gxTpr_Userupddate_Z;
			Z362UserUpdUser = obj77.gxTpr_Userupduser_Z;
			// These lines run after the value copies above and decide nullness. For example,
			// gxTpr_Usercity_N = 1 turns n523UserCity back to true after the copy set it false,
			// and a null is written.
			n42UserExtId = (bool)(Convert.ToBoolean(obj77.gxTpr_Userextid_N));
			n51UserPwd = (bool)(Convert.ToBoolean(obj77.gxTpr_Userpwd_N));
			n43UserFirstName = (bool)(Convert.ToBoolean(obj77.gxTpr_Userfirstname_N));
			n44UserLastName = (bool)(Convert.ToBoolean(obj77.gxTpr_Userlastname_N));
			n46UserBir = (bool)(Convert.ToBoolean(obj77.gxTpr_Userbir_N));
			n520UserPhone = (bool)(Convert.ToBoolean(obj77.gxTpr_Userphone_N));
			n521UserAddress = (bool)(Convert.ToBoolean(obj77.gxTpr_Useraddress_N));
			n522UserAddress2 = (bool)(Convert.ToBoolean(obj77.gxTpr_Useraddress2_N));
			n523UserCity = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercity_N));
			n524UserState = (bool)(Convert.ToBoolean(obj77.gxTpr_Userstate_N));
			n517UserCountry = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercountry_N));
			n516UserPostCode = (bool)(Convert.ToBoolean(obj77.gxTpr_Userpostcode_N));
			n525UserLng = (bool)(Convert.ToBoolean(obj77.gxTpr_Userlng_N));
			n519UserTimeZone = (bool)(Convert.ToBoolean(obj77.gxTpr_Usertimezone_N));
			n289UserPhoto = (bool)(Convert.ToBoolean(obj77.gxTpr_Userphoto_N));
			n54UserActKey = (bool)(Convert.ToBoolean(obj77.gxTpr_Useractkey_N));
			n55UserActDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Useractdate_N));
			n256UserRecPwdKey = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdkey_N));
			n348UserRecPwdQst = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdqst_N));
			n349UserRecPwdAns = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdans_N));
			n52UserDateLastChgPwd = (bool)(Convert.ToBoolean(obj77.gxTpr_Userdatelastchgpwd_N));
			n359UserCreDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercredate_N));
			n360UserCreUser = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercreuser_N));
			n361UserUpdDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Userupddate_N));
			n362UserUpdUser = (bool)(Convert.ToBoolean(obj77.gxTpr_Userupduser_N));
			Gx_mode = obj77.gxTpr_Mode;
		}

		/// <summary>
		/// Loads the record whose key is the first element of obj, which must cast to long. It
		/// resets the fields to defaults, scans by that key, and pushes the result into the SDT
		/// whether or not a row was found. A missing key leaves the SDT holding defaults in "INS"
		/// mode and adds a PrimaryKeyNotFound error. Messages go to the private list, and the
		/// caller's list is restored on exit.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// context.GX_msglist is swapped for LclMsgLst for the whole call and cleared, so
			// GetMessages afterwards returns only this call's messages and the caller's own list
			// is left untouched.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A38UserId = (long)getParm(obj,0);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0577( ) ;
			ScanKeyStart0577( ) ;
			if ( RcdFound77 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				O59UserIsBlk = A59UserIsBlk;
			}
			// The snapshot is taken from what was just loaded, so a following Save checks
			// concurrency against this read.
			ZM0577( -26) ;
			OnLoadActions0577( ) ;
			AddRow0577( ) ;
			ScanKeyEnd0577( ) ;
			// The not-found error is raised after the SDT has been filled, so the caller still
			// gets an SDT with default values in "INS" mode alongside the error.
			if ( RcdFound77 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, except that the key is not passed in. The instance fields are refreshed
		/// from the SDT without a forced load, so the scan uses the key the instance already holds.
		/// The row found (or the defaults) is written back to the SDT.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars77( bcUser, 0) ;
			ScanKeyStart0577( ) ;
			if ( RcdFound77 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				O59UserIsBlk = A59UserIsBlk;
			}
			ZM0577( -26) ;
			OnLoadActions0577( ) ;
			AddRow0577( ) ;
			ScanKeyEnd0577( ) ;
			if ( RcdFound77 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Writes the attached SDT to the database. The SDT's mode and the row's existence together
		/// pick the action. Insert, update or delete then run with their checks, AfterTrn moves a
		/// finished insert to "UPD", and the final state, including the database key and fresh
		/// snapshot, is copied back into the SDT. Errors stay in LclMsgLst and are read through
		/// Errors() and GetMessages().
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// IsConfirmed is set up front, so the write paths treat the data as confirmed without
			// a separate Check call.
			IsConfirmed = 1;
			RowToVars77( bcUser, 0) ;
			nKeyPressed = 1;
			// Existence is decided by key alone before the mode is considered. RcdFound77 then
			// drives the branches below.
			GetKey0577( ) ;
			// An "INS" mode always inserts, even if the key already exists. The key sent to the
			// database is replaced by the one the insert returns.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert0577( ) ;
			}
			else
			{
				if ( RcdFound77 == 1 )
				{
					// The row exists but the key differs from the snapshot key. For example, a
					// load of 7 followed by a change to 9 is refused, and A38UserId is put back to
					// 7.
					if ( A38UserId != Z38UserId )
					{
						A38UserId = Z38UserId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						// Delete needs an existing row whose key matches the snapshot. AfterTrn
						// here is followed by another AfterTrn at the end, which is harmless
						// because trnEnded was already reset.
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update0577( ) ;
					}
				}
				else
				{
					// No row exists. Deleting is refused; otherwise a changed key inserts a new
					// record unless the mode is "UPD", which is refused as a duplicate-key case.
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( A38UserId != Z38UserId )
					{
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0577( ) ;
						}
					}
					else
					{
						// No row exists and the key is unchanged. In "UPD" mode this means the
						// loaded record has since been deleted, so an error is raised. Any other
						// mode inserts.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0577( ) ;
						}
					}
				}
			}
			// Runs once for the update and insert paths (the delete path has already called it).
			// Only then is the SDT refreshed, so it reflects the post-transaction mode.
			AfterTrn( ) ;
			VarsToRow77( bcUser) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Dry run of Save. It follows the same existence and key decisions but calls only the
		/// check routines, which never write. It then closes the read cursor, rolls back the
		/// "User_BC" data stores, and copies the checked state into the SDT. Afterwards IsConfirmed
		/// is always 0.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars77( bcUser, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0577( ) ;
			if ( RcdFound77 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					// Unlike Save, Check refuses "INS" when the key already exists, reporting
					// DuplicatePrimaryKey instead of trying the insert.
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( A38UserId != Z38UserId )
				{
					A38UserId = Z38UserId;
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					delete_Check( ) ;
				}
				else
				{
					Gx_mode = "UPD";
					update_Check( ) ;
				}
			}
			else
			{
				// The row is missing and the key differs from the snapshot, so the checks run in
				// insert mode whatever the SDT's mode was.
				if ( A38UserId != Z38UserId )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			pr_default.close(1);
			// The rollback undoes whatever the checks touched through the data store, since Check
			// must leave the database unchanged.
			context.RollbackDataStores("User_BC");
			VarsToRow77( bcUser) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 when the last operation left AnyError set and 0 otherwise. It reports only the
		/// last call, because each public call starts by clearing AnyError.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (0) ;
			}
			return (1) ;
		}

		/// <summary>
		/// Returns the private list filled by the last Load, LoadKey, Save or Check. Each of those
		/// clears it first.
		/// </summary>
		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// The SDT's mode takes priority: it overwrites Gx_mode before returning, so a mode set
		/// directly on the SDT is what both the caller and the next operation see.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUser.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode on both the instance and the SDT so that they stay in step. AfterTrn uses
		/// this to move a finished insert to "UPD".
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUser.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Attaches an SDT. A different object replaces bcUser, and an empty mode is defaulted to
		/// "INS". With sdtToBc equal to 1 the instance's fields are written into the SDT; any other
		/// value pulls the SDT into the fields with a forced load. Passing the SDT already attached
		/// only fills in an empty mode and copies nothing.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcUser )
			{
				bcUser = (GAM.API.SdtUser)(sdt);
				if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
				{
					bcUser.gxTpr_Mode = "INS";
				}
				// Note the direction: 1 calls VarsToRow77, so the component's current fields
				// overwrite the new SDT's content.
				if ( sdtToBc == 1 )
				{
					VarsToRow77( bcUser) ;
				}
				else
				{
					RowToVars77( bcUser, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
				{
					bcUser.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Pulls the whole SDT, including the key and the audit columns, into the fields. Use it
		/// after changing the SDT directly so that the next operation sees those changes.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars77( bcUser, 1) ;
		}

		/// <summary>
		/// Exposes the attached SDT itself, not a copy, so changes made through this property are
		/// visible to the component.
		/// </summary>
		public GAM.API.SdtUser User_BC
		{
			get {
				return bcUser ;
			}

		}

		/// <summary>
		/// Builds the object graph: createObjects is empty, so initialize does all the setup,
		/// including creating pr_default.
		/// </summary>
		public override void webExecute( )
		{
			createObjects();
			initialize();
		}

		protected override void createObjects( )
		{
		}

		protected void Process( )
		{
		}

		/// <summary>
		/// Flushes output and closes the read cursor. Connections are closed only when IsMain is
		/// true, meaning the parameterless constructor created this context; a shared context is
		/// left open.
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		/// <summary>
		/// Only cursor index 1, the primary-key read, is closed here. The write and scan paths
		/// close their own cursors as they go.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
		}

		/// <summary>
		/// Sets every field to its empty value, allocates the one-element result buffers and
		/// registers them with the provider. It then seeds the defaults for the current value, the
		/// snapshot and the i-prefixed insert copy together. It must run before any data access,
		/// because pr_default is created only here.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z362UserUpdUser = "";
			A362UserUpdUser = "";
			Z361UserUpdDate = (DateTime)(DateTime.MinValue);
			A361UserUpdDate = (DateTime)(DateTime.MinValue);
			Z546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			Z286UserGUID = "";
			A286UserGUID = "";
			Z437UserNameSpace = "";
			A437UserNameSpace = "";
			Z358UserAutTypeName = "";
			A358UserAutTypeName = "";
			Z40UserName = "";
			A40UserName = "";
			Z41UserEMail = "";
			A41UserEMail = "";
			Z42UserExtId = "";
			A42UserExtId = "";
			Z51UserPwd = "";
			A51UserPwd = "";
			Z43UserFirstName = "";
			A43UserFirstName = "";
			Z44UserLastName = "";
			A44UserLastName = "";
			Z46UserBir = DateTime.MinValue;
			A46UserBir = DateTime.MinValue;
			Z45UserGen = "";
			A45UserGen = "";
			Z520UserPhone = "";
			A520UserPhone = "";
			Z521UserAddress = "";
			A521UserAddress = "";
			Z522UserAddress2 = "";
			A522UserAddress2 = "";
			Z523UserCity = "";
			A523UserCity = "";
			Z524UserState = "";
			A524UserState = "";
			Z517UserCountry = "";
			A517UserCountry = "";
			Z516UserPostCode = "";
			A516UserPostCode = "";
			Z525UserLng = "";
			A525UserLng = "";
			Z519UserTimeZone = "";
			A519UserTimeZone = "";
			Z54UserActKey = "";
			A54UserActKey = "";
			Z55UserActDate = (DateTime)(DateTime.MinValue);
			A55UserActDate = (DateTime)(DateTime.MinValue);
			Z256UserRecPwdKey = "";
			A256UserRecPwdKey = "";
			Z500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
			A500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
			Z348UserRecPwdQst = "";
			A348UserRecPwdQst = "";
			Z349UserRecPwdAns = "";
			A349UserRecPwdAns = "";
			Z52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			Z359UserCreDate = (DateTime)(DateTime.MinValue);
			A359UserCreDate = (DateTime)(DateTime.MinValue);
			Z360UserCreUser = "";
			A360UserCreUser = "";
			Z289UserPhoto = "";
			A289UserPhoto = "";
			// Each cursor writes its row into slot 0 of these arrays. Their order in the table
			// below must match the column order that the cursor definitions in user_bc__default
			// return.
			BC00054_A38UserId = new long[1] ;
			BC00054_A362UserUpdUser = new string[] {""} ;
			BC00054_n362UserUpdUser = new bool[] {false} ;
			BC00054_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00054_n361UserUpdDate = new bool[] {false} ;
			BC00054_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00054_A286UserGUID = new string[] {""} ;
			BC00054_A437UserNameSpace = new string[] {""} ;
			BC00054_A358UserAutTypeName = new string[] {""} ;
			BC00054_A40UserName = new string[] {""} ;
			BC00054_A41UserEMail = new string[] {""} ;
			BC00054_A42UserExtId = new string[] {""} ;
			BC00054_n42UserExtId = new bool[] {false} ;
			BC00054_A51UserPwd = new string[] {""} ;
			BC00054_n51UserPwd = new bool[] {false} ;
			BC00054_A43UserFirstName = new string[] {""} ;
			BC00054_n43UserFirstName = new bool[] {false} ;
			BC00054_A44UserLastName = new string[] {""} ;
			BC00054_n44UserLastName = new bool[] {false} ;
			BC00054_A46UserBir = new DateTime[] {DateTime.MinValue} ;
			BC00054_n46UserBir = new bool[] {false} ;
			BC00054_A45UserGen = new string[] {""} ;
			BC00054_A520UserPhone = new string[] {""} ;
			BC00054_n520UserPhone = new bool[] {false} ;
			BC00054_A521UserAddress = new string[] {""} ;
			BC00054_n521UserAddress = new bool[] {false} ;
			BC00054_A522UserAddress2 = new string[] {""} ;
			BC00054_n522UserAddress2 = new bool[] {false} ;
			BC00054_A523UserCity = new string[] {""} ;
			BC00054_n523UserCity = new bool[] {false} ;
			BC00054_A524UserState = new string[] {""} ;
			BC00054_n524UserState = new bool[] {false} ;
			BC00054_A517UserCountry = new string[] {""} ;
			BC00054_n517UserCountry = new bool[] {false} ;
			BC00054_A516UserPostCode = new string[] {""} ;
			BC00054_n516UserPostCode = new bool[] {false} ;
			BC00054_A525UserLng = new string[] {""} ;
			BC00054_n525UserLng = new bool[] {false} ;
			BC00054_A519UserTimeZone = new string[] {""} ;
			BC00054_n519UserTimeZone = new bool[] {false} ;
			BC00054_A59UserIsBlk = new bool[] {false} ;
			BC00054_A53UserIsAct = new bool[] {false} ;
			BC00054_A54UserActKey = new string[] {""} ;
			BC00054_n54UserActKey = new bool[] {false} ;
			BC00054_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00054_n55UserActDate = new bool[] {false} ;
			BC00054_A57UserNotChgPwd = new bool[] {false} ;
			BC00054_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00054_A58UserPwdNevExp = new bool[] {false} ;
			BC00054_A256UserRecPwdKey = new string[] {""} ;
			BC00054_n256UserRecPwdKey = new bool[] {false} ;
			BC00054_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00054_A348UserRecPwdQst = new string[] {""} ;
			BC00054_n348UserRecPwdQst = new bool[] {false} ;
			BC00054_A349UserRecPwdAns = new string[] {""} ;
			BC00054_n349UserRecPwdAns = new bool[] {false} ;
			BC00054_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00054_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00054_A39UserIsDlt = new bool[] {false} ;
			BC00054_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00054_n359UserCreDate = new bool[] {false} ;
			BC00054_A360UserCreUser = new string[] {""} ;
			BC00054_n360UserCreUser = new bool[] {false} ;
			BC00054_A289UserPhoto = new string[] {""} ;
			BC00054_n289UserPhoto = new bool[] {false} ;
			BC00053_n437UserNameSpace = new bool[] {false} ;
			BC00053_n358UserAutTypeName = new bool[] {false} ;
			BC00053_n40UserName = new bool[] {false} ;
			BC00055_A38UserId = new long[1] ;
			BC00053_A38UserId = new long[1] ;
			BC00053_A362UserUpdUser = new string[] {""} ;
			BC00053_n362UserUpdUser = new bool[] {false} ;
			BC00053_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00053_n361UserUpdDate = new bool[] {false} ;
			BC00053_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00053_A286UserGUID = new string[] {""} ;
			BC00053_A437UserNameSpace = new string[] {""} ;
			BC00053_A358UserAutTypeName = new string[] {""} ;
			BC00053_A40UserName = new string[] {""} ;
			BC00053_A41UserEMail = new string[] {""} ;
			BC00053_A42UserExtId = new string[] {""} ;
			BC00053_n42UserExtId = new bool[] {false} ;
			BC00053_A51UserPwd = new string[] {""} ;
			BC00053_n51UserPwd = new bool[] {false} ;
			BC00053_A43UserFirstName = new string[] {""} ;
			BC00053_n43UserFirstName = new bool[] {false} ;
			BC00053_A44UserLastName = new string[] {""} ;
			BC00053_n44UserLastName = new bool[] {false} ;
			BC00053_A46UserBir = new DateTime[] {DateTime.MinValue} ;
			BC00053_n46UserBir = new bool[] {false} ;
			BC00053_A45UserGen = new string[] {""} ;
			BC00053_A520UserPhone = new string[] {""} ;
			BC00053_n520UserPhone = new bool[] {false} ;
			BC00053_A521UserAddress = new string[] {""} ;
			BC00053_n521UserAddress = new bool[] {false} ;
			BC00053_A522UserAddress2 = new string[] {""} ;
			BC00053_n522UserAddress2 = new bool[] {false} ;
			BC00053_A523UserCity = new string[] {""} ;
			BC00053_n523UserCity = new bool[] {false} ;
			BC00053_A524UserState = new string[] {""} ;
			BC00053_n524UserState = new bool[] {false} ;
			BC00053_A517UserCountry = new string[] {""} ;
			BC00053_n517UserCountry = new bool[] {false} ;
			BC00053_A516UserPostCode = new string[] {""} ;
			BC00053_n516UserPostCode = new bool[] {false} ;
			BC00053_A525UserLng = new string[] {""} ;
			BC00053_n525UserLng = new bool[] {false} ;
			BC00053_A519UserTimeZone = new string[] {""} ;
			BC00053_n519UserTimeZone = new bool[] {false} ;
			BC00053_A59UserIsBlk = new bool[] {false} ;
			BC00053_A53UserIsAct = new bool[] {false} ;
			BC00053_A54UserActKey = new string[] {""} ;
			BC00053_n54UserActKey = new bool[] {false} ;
			BC00053_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00053_n55UserActDate = new bool[] {false} ;
			BC00053_A57UserNotChgPwd = new bool[] {false} ;
			BC00053_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00053_A58UserPwdNevExp = new bool[] {false} ;
			BC00053_A256UserRecPwdKey = new string[] {""} ;
			BC00053_n256UserRecPwdKey = new bool[] {false} ;
			BC00053_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00053_A348UserRecPwdQst = new string[] {""} ;
			BC00053_n348UserRecPwdQst = new bool[] {false} ;
			BC00053_A349UserRecPwdAns = new string[] {""} ;
			BC00053_n349UserRecPwdAns = new bool[] {false} ;
			BC00053_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00053_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00053_A39UserIsDlt = new bool[] {false} ;
			BC00053_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00053_n359UserCreDate = new bool[] {false} ;
			BC00053_A360UserCreUser = new string[] {""} ;
			BC00053_n360UserCreUser = new bool[] {false} ;
			BC00053_A289UserPhoto = new string[] {""} ;
			BC00053_n289UserPhoto = new bool[] {false} ;
			sMode77 = "";
			BC00052_A38UserId = new long[1] ;
			BC00052_A362UserUpdUser = new string[] {""} ;
			BC00052_n362UserUpdUser = new bool[] {false} ;
			BC00052_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00052_n361UserUpdDate = new bool[] {false} ;
			BC00052_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00052_A286UserGUID = new string[] {""} ;
			BC00052_A437UserNameSpace = new string[] {""} ;
			BC00052_A358UserAutTypeName = new string[] {""} ;
			BC00052_A40UserName = new string[] {""} ;
			BC00052_A41UserEMail = new string[] {""} ;
			BC00052_A42UserExtId = new string[] {""} ;
			BC00052_n42UserExtId = new bool[] {false} ;
			BC00052_A51UserPwd = new string[] {""} ;
			BC00052_n51UserPwd = new bool[] {false} ;
			BC00052_A43UserFirstName = new string[] {""} ;
			BC00052_n43UserFirstName = new bool[] {false} ;
			BC00052_A44UserLastName = new string[] {""} ;
			BC00052_n44UserLastName = new bool[] {false} ;
			BC00052_A46UserBir = new DateTime[] {DateTime.MinValue} ;
			BC00052_n46UserBir = new bool[] {false} ;
			BC00052_A45UserGen = new string[] {""} ;
			BC00052_A520UserPhone = new string[] {""} ;
			BC00052_n520UserPhone = new bool[] {false} ;
			BC00052_A521UserAddress = new string[] {""} ;
			BC00052_n521UserAddress = new bool[] {false} ;
			BC00052_A522UserAddress2 = new string[] {""} ;
			BC00052_n522UserAddress2 = new bool[] {false} ;
			BC00052_A523UserCity = new string[] {""} ;
			BC00052_n523UserCity = new bool[] {false} ;
			BC00052_A524UserState = new string[] {""} ;
			BC00052_n524UserState = new bool[] {false} ;
			BC00052_A517UserCountry = new string[] {""} ;
			BC00052_n517UserCountry = new bool[] {false} ;
			BC00052_A516UserPostCode = new string[] {""} ;
			BC00052_n516UserPostCode = new bool[] {false} ;
			BC00052_A525UserLng = new string[] {""} ;
			BC00052_n525UserLng = new bool[] {false} ;
			BC00052_A519UserTimeZone = new string[] {""} ;
			BC00052_n519UserTimeZone = new bool[] {false} ;
			BC00052_A59UserIsBlk = new bool[] {false} ;
			BC00052_A53UserIsAct = new bool[] {false} ;
			BC00052_A54UserActKey = new string[] {""} ;
			BC00052_n54UserActKey = new bool[] {false} ;
			BC00052_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00052_n55UserActDate = new bool[] {false} ;
			BC00052_A57UserNotChgPwd = new bool[] {false} ;
			BC00052_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00052_A58UserPwdNevExp = new bool[] {false} ;
			BC00052_A256UserRecPwdKey = new string[] {""} ;
			BC00052_n256UserRecPwdKey = new bool[] {false} ;
			BC00052_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00052_A348UserRecPwdQst = new string[] {""} ;
			BC00052_n348UserRecPwdQst = new bool[] {false} ;
			BC00052_A349UserRecPwdAns = new string[] {""} ;
			BC00052_n349UserRecPwdAns = new bool[] {false} ;
			BC00052_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00052_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00052_A39UserIsDlt = new bool[] {false} ;
			BC00052_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00052_n359UserCreDate = new bool[] {false} ;
			BC00052_A360UserCreUser = new string[] {""} ;
			BC00052_n360UserCreUser = new bool[] {false} ;
			BC00052_A289UserPhoto = new string[] {""} ;
			BC00052_n289UserPhoto = new bool[] {false} ;
			BC00056_A38UserId = new long[1] ;
			BC000510_A1RepId = new int[1] ;
			BC000511_A1RepId = new int[1] ;
			BC000511_A276SesToken = new string[] {""} ;
			BC000512_A38UserId = new long[1] ;
			BC000512_A1RepId = new int[1] ;
			BC000513_A38UserId = new long[1] ;
			BC000513_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
			BC000514_A38UserId = new long[1] ;
			BC000514_A68UserAttId = new string[] {""} ;
			BC000515_A38UserId = new long[1] ;
			BC000515_A362UserUpdUser = new string[] {""} ;
			BC000515_n362UserUpdUser = new bool[] {false} ;
			BC000515_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000515_n361UserUpdDate = new bool[] {false} ;
			BC000515_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC000515_A286UserGUID = new string[] {""} ;
			BC000515_A437UserNameSpace = new string[] {""} ;
			BC000515_A358UserAutTypeName = new string[] {""} ;
			BC000515_A40UserName = new string[] {""} ;
			BC000515_A41UserEMail = new string[] {""} ;
			BC000515_A42UserExtId = new string[] {""} ;
			BC000515_n42UserExtId = new bool[] {false} ;
			BC000515_A51UserPwd = new string[] {""} ;
			BC000515_n51UserPwd = new bool[] {false} ;
			BC000515_A43UserFirstName = new string[] {""} ;
			BC000515_n43UserFirstName = new bool[] {false} ;
			BC000515_A44UserLastName = new string[] {""} ;
			BC000515_n44UserLastName = new bool[] {false} ;
			BC000515_A46UserBir = new DateTime[] {DateTime.MinValue} ;
			BC000515_n46UserBir = new bool[] {false} ;
			BC000515_A45UserGen = new string[] {""} ;
			BC000515_A520UserPhone = new string[] {""} ;
			BC000515_n520UserPhone = new bool[] {false} ;
			BC000515_A521UserAddress = new string[] {""} ;
			BC000515_n521UserAddress = new bool[] {false} ;
			BC000515_A522UserAddress2 = new string[] {""} ;
			BC000515_n522UserAddress2 = new bool[] {false} ;
			BC000515_A523UserCity = new string[] {""} ;
			BC000515_n523UserCity = new bool[] {false} ;
			BC000515_A524UserState = new string[] {""} ;
			BC000515_n524UserState = new bool[] {false} ;
			BC000515_A517UserCountry = new string[] {""} ;
			BC000515_n517UserCountry = new bool[] {false} ;
			BC000515_A516UserPostCode = new string[] {""} ;
			BC000515_n516UserPostCode = new bool[] {false} ;
			BC000515_A525UserLng = new string[] {""} ;
			BC000515_n525UserLng = new bool[] {false} ;
			BC000515_A519UserTimeZone = new string[] {""} ;
			BC000515_n519UserTimeZone = new bool[] {false} ;
			BC000515_A59UserIsBlk = new bool[] {false} ;
			BC000515_A53UserIsAct = new bool[] {false} ;
			BC000515_A54UserActKey = new string[] {""} ;
			BC000515_n54UserActKey = new bool[] {false} ;
			BC000515_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC000515_n55UserActDate = new bool[] {false} ;
			BC000515_A57UserNotChgPwd = new bool[] {false} ;
			BC000515_A56UserChgPwdNexLog = new bool[] {false} ;
			BC000515_A58UserPwdNevExp = new bool[] {false} ;
			BC000515_A256UserRecPwdKey = new string[] {""} ;
			BC000515_n256UserRecPwdKey = new bool[] {false} ;
			BC000515_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC000515_A348UserRecPwdQst = new string[] {""} ;
			BC000515_n348UserRecPwdQst = new bool[] {false} ;
			BC000515_A349UserRecPwdAns = new string[] {""} ;
			BC000515_n349UserRecPwdAns = new bool[] {false} ;
			BC000515_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC000515_n52UserDateLastChgPwd = new bool[] {false} ;
			BC000515_A39UserIsDlt = new bool[] {false} ;
			BC000515_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000515_n359UserCreDate = new bool[] {false} ;
			BC000515_A360UserCreUser = new string[] {""} ;
			BC000515_n360UserCreUser = new bool[] {false} ;
			BC000515_A289UserPhoto = new string[] {""} ;
			BC000515_n289UserPhoto = new bool[] {false} ;
			GXt_char1 = "";
			i358UserAutTypeName = "";
			i360UserCreUser = "";
			i359UserCreDate = (DateTime)(DateTime.MinValue);
			i286UserGUID = "";
			i45UserGen = "";
			i52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			// The outer array index is the cursor number used in execute. In order: 0 reads
			// BC00052, 1 reads BC00053, 2 reads BC00054, 3 reads BC00055, 4 reads BC00056, 5
			// through 7 take no output, 8 through 12 read the referencing-row buffers, and 13
			// reads BC000515.
			pr_default = new DataStoreProvider(context, new user_bc__default(),
				new Object[][] {
					new Object[] {
					BC00052_A38UserId, BC00052_A362UserUpdUser, BC00052_n362UserUpdUser, BC00052_A361UserUpdDate, BC00052_n361UserUpdDate, BC00052_A546UserBlkLastDate, BC00052_A286UserGUID, BC00052_A437UserNameSpace, BC00052_A358UserAutTypeName, BC00052_A40UserName,
					BC00052_A41UserEMail, BC00052_A42UserExtId, BC00052_n42UserExtId, BC00052_A51UserPwd, BC00052_n51UserPwd, BC00052_A43UserFirstName, BC00052_n43UserFirstName, BC00052_A44UserLastName, BC00052_n44UserLastName, BC00052_A46UserBir,
					BC00052_n46UserBir, BC00052_A45UserGen, BC00052_A520UserPhone, BC00052_n520UserPhone, BC00052_A521UserAddress, BC00052_n521UserAddress, BC00052_A522UserAddress2, BC00052_n522UserAddress2, BC00052_A523UserCity, BC00052_n523UserCity,
					BC00052_A524UserState, BC00052_n524UserState, BC00052_A517UserCountry, BC00052_n517UserCountry, BC00052_A516UserPostCode, BC00052_n516UserPostCode, BC00052_A525UserLng, BC00052_n525UserLng, BC00052_A519UserTimeZone, BC00052_n519UserTimeZone,
					BC00052_A59UserIsBlk, BC00052_A53UserIsAct, BC00052_A54UserActKey, BC00052_n54UserActKey, BC00052_A55UserActDate, BC00052_n55UserActDate, BC00052_A57UserNotChgPwd, BC00052_A56UserChgPwdNexLog, BC00052_A58UserPwdNevExp, BC00052_A256UserRecPwdKey,
					BC00052_n256UserRecPwdKey, BC00052_A500UserRecPwdKeyExp, BC00052_A348UserRecPwdQst, BC00052_n348UserRecPwdQst, BC00052_A349UserRecPwdAns, BC00052_n349UserRecPwdAns, BC00052_A52UserDateLastChgPwd, BC00052_n52UserDateLastChgPwd, BC00052_A39UserIsDlt, BC00052_A359UserCreDate,
					BC00052_n359UserCreDate, BC00052_A360UserCreUser, BC00052_n360UserCreUser, BC00052_A289UserPhoto, BC00052_n289UserPhoto
					}
					, new Object[] {
					BC00053_A38UserId, BC00053_A362UserUpdUser, BC00053_n362UserUpdUser, BC00053_A361UserUpdDate, BC00053_n361UserUpdDate, BC00053_A546UserBlkLastDate, BC00053_A286UserGUID, BC00053_A437UserNameSpace, BC00053_A358UserAutTypeName, BC00053_A40UserName,
					BC00053_A41UserEMail, BC00053_A42UserExtId, BC00053_n42UserExtId, BC00053_A51UserPwd, BC00053_n51UserPwd, BC00053_A43UserFirstName, BC00053_n43UserFirstName, BC00053_A44UserLastName, BC00053_n44UserLastName, BC00053_A46UserBir,
					BC00053_n46UserBir, BC00053_A45UserGen, BC00053_A520UserPhone, BC00053_n520UserPhone, BC00053_A521UserAddress, BC00053_n521UserAddress, BC00053_A522UserAddress2, BC00053_n522UserAddress2, BC00053_A523UserCity, BC00053_n523UserCity,
					BC00053_A524UserState, BC00053_n524UserState, BC00053_A517UserCountry, BC00053_n517UserCountry, BC00053_A516UserPostCode, BC00053_n516UserPostCode, BC00053_A525UserLng, BC00053_n525UserLng, BC00053_A519UserTimeZone, BC00053_n519UserTimeZone,
					BC00053_A59UserIsBlk, BC00053_A53UserIsAct, BC00053_A54UserActKey, BC00053_n54UserActKey, BC00053_A55UserActDate, BC00053_n55UserActDate, BC00053_A57UserNotChgPwd, BC00053_A56UserChgPwdNexLog, BC00053_A58UserPwdNevExp, BC00053_A256UserRecPwdKey,
					BC00053_n256UserRecPwdKey, BC00053_A500UserRecPwdKeyExp, BC00053_A348UserRecPwdQst, BC00053_n348UserRecPwdQst, BC00053_A349UserRecPwdAns, BC00053_n349UserRecPwdAns, BC00053_A52UserDateLastChgPwd, BC00053_n52UserDateLastChgPwd, BC00053_A39UserIsDlt, BC00053_A359UserCreDate,
					BC00053_n359UserCreDate, BC00053_A360UserCreUser, BC00053_n360UserCreUser, BC00053_A289UserPhoto, BC00053_n289UserPhoto
					}
					, new Object[] {
					BC00054_A38UserId, BC00054_A362UserUpdUser, BC00054_n362UserUpdUser, BC00054_A361UserUpdDate, BC00054_n361UserUpdDate, BC00054_A546UserBlkLastDate, BC00054_A286UserGUID, BC00054_A437UserNameSpace, BC00054_A358UserAutTypeName, BC00054_A40UserName,
					BC00054_A41UserEMail, BC00054_A42UserExtId, BC00054_n42UserExtId, BC00054_A51UserPwd, BC00054_n51UserPwd, BC00054_A43UserFirstName, BC00054_n43UserFirstName, BC00054_A44UserLastName, BC00054_n44UserLastName, BC00054_A46UserBir,
					BC00054_n46UserBir, BC00054_A45UserGen, BC00054_A520UserPhone, BC00054_n520UserPhone, BC00054_A521UserAddress, BC00054_n521UserAddress, BC00054_A522UserAddress2, BC00054_n522UserAddress2, BC00054_A523UserCity, BC00054_n523UserCity,
					BC00054_A524UserState, BC00054_n524UserState, BC00054_A517UserCountry, BC00054_n517UserCountry, BC00054_A516UserPostCode, BC00054_n516UserPostCode, BC00054_A525UserLng, BC00054_n525UserLng, BC00054_A519UserTimeZone, BC00054_n519UserTimeZone,
					BC00054_A59UserIsBlk, BC00054_A53UserIsAct, BC00054_A54UserActKey, BC00054_n54UserActKey, BC00054_A55UserActDate, BC00054_n55UserActDate, BC00054_A57UserNotChgPwd, BC00054_A56UserChgPwdNexLog, BC00054_A58UserPwdNevExp, BC00054_A256UserRecPwdKey,
					BC00054_n256UserRecPwdKey, BC00054_A500UserRecPwdKeyExp, BC00054_A348UserRecPwdQst, BC00054_n348UserRecPwdQst, BC00054_A349UserRecPwdAns, BC00054_n349UserRecPwdAns, BC00054_A52UserDateLastChgPwd, BC00054_n52UserDateLastChgPwd, BC00054_A39UserIsDlt, BC00054_A359UserCreDate,
					BC00054_n359UserCreDate, BC00054_A360UserCreUser, BC00054_n360UserCreUser, BC00054_A289UserPhoto, BC00054_n289UserPhoto
					}
					, new Object[] {
					BC00055_A38UserId
					}
					, new Object[] {
					BC00056_A38UserId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000510_A1RepId
					}
					, new Object[] {
					BC000511_A1RepId, BC000511_A276SesToken
					}
					, new Object[] {
					BC000512_A38UserId, BC000512_A1RepId
					}
					, new Object[] {
					BC000513_A38UserId, BC000513_A75UserHisPwdDate
					}
					, new Object[] {
					BC000514_A38UserId, BC000514_A68UserAttId
					}
					, new Object[] {
					BC000515_A38UserId, BC000515_A362UserUpdUser, BC000515_n362UserUpdUser, BC000515_A361UserUpdDate, BC000515_n361UserUpdDate, BC000515_A546UserBlkLastDate, BC000515_A286UserGUID, BC000515_A437UserNameSpace, BC000515_A358UserAutTypeName, BC000515_A40UserName,
					BC000515_A41UserEMail, BC000515_A42UserExtId, BC000515_n42UserExtId, BC000515_A51UserPwd, BC000515_n51UserPwd, BC000515_A43UserFirstName, BC000515_n43UserFirstName, BC000515_A44UserLastName, BC000515_n44UserLastName, BC000515_A46UserBir,
					BC000515_n46UserBir, BC000515_A45UserGen, BC000515_A520UserPhone, BC000515_n520UserPhone, BC000515_A521UserAddress, BC000515_n521UserAddress, BC000515_A522UserAddress2, BC000515_n522UserAddress2, BC000515_A523UserCity, BC000515_n523UserCity,
					BC000515_A524UserState, BC000515_n524UserState, BC000515_A517UserCountry, BC000515_n517UserCountry, BC000515_A516UserPostCode, BC000515_n516UserPostCode, BC000515_A525UserLng, BC000515_n525UserLng, BC000515_A519UserTimeZone, BC000515_n519UserTimeZone,
					BC000515_A59UserIsBlk, BC000515_A53UserIsAct, BC000515_A54UserActKey, BC000515_n54UserActKey, BC000515_A55UserActDate, BC000515_n55UserActDate, BC000515_A57UserNotChgPwd, BC000515_A56UserChgPwdNexLog, BC000515_A58UserPwdNevExp, BC000515_A256UserRecPwdKey,
					BC000515_n256UserRecPwdKey, BC000515_A500UserRecPwdKeyExp, BC000515_A348UserRecPwdQst, BC000515_n348UserRecPwdQst, BC000515_A349UserRecPwdAns, BC000515_n349UserRecPwdAns, BC000515_A52UserDateLastChgPwd, BC000515_n52UserDateLastChgPwd, BC000515_A39UserIsDlt, BC000515_A359UserCreDate,
					BC000515_n359UserCreDate, BC000515_A360UserCreUser, BC000515_n360UserCreUser, BC000515_A289UserPhoto, BC000515_n289UserPhoto
					}
				}
			);
			// Each default is set three times: in the snapshot, in the current value, and in the
			// i-copy used by StandaloneModalInsert. The three stay aligned for a new record.
			Z358UserAutTypeName = "Local";
			A358UserAutTypeName = "Local";
			i358UserAutTypeName = "Local";
			Z38UserId = 0;
			A38UserId = 0;
			// The clock-based defaults are read separately for each copy, so the three timestamps
			// may differ by a few ticks.
			Z52UserDateLastChgPwd = DateTimeUtil.Now( context);
			n52UserDateLastChgPwd = false;
			A52UserDateLastChgPwd = DateTimeUtil.Now( context);
			n52UserDateLastChgPwd = false;
			i52UserDateLastChgPwd = DateTimeUtil.Now( context);
			n52UserDateLastChgPwd = false;
			Z58UserPwdNevExp = false;
			A58UserPwdNevExp = false;
			i58UserPwdNevExp = false;
			Z56UserChgPwdNexLog = false;
			A56UserChgPwdNexLog = false;
			i56UserChgPwdNexLog = false;
			Z57UserNotChgPwd = false;
			A57UserNotChgPwd = false;
			i57UserNotChgPwd = false;
			Z39UserIsDlt = false;
			A39UserIsDlt = false;
			i39UserIsDlt = false;
			Z59UserIsBlk = false;
			A59UserIsBlk = false;
			O59UserIsBlk = false;
			i59UserIsBlk = false;
			Z53UserIsAct = true;
			A53UserIsAct = true;
			i53UserIsAct = true;
			Z45UserGen = "N";
			A45UserGen = "N";
			i45UserGen = "N";
			// gamgenerateguid and usergetlogin are called once per copy here. The i-copy is the
			// value a later StandaloneModalInsert reuses.
			Z286UserGUID = new gamgenerateguid(context).executeUdp( );
			A286UserGUID = new gamgenerateguid(context).executeUdp( );
			i286UserGUID = new gamgenerateguid(context).executeUdp( );
			Z359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n359UserCreDate = false;
			A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n359UserCreDate = false;
			i359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n359UserCreDate = false;
			Z360UserCreUser = new usergetlogin(context).executeUdp( );
			n360UserCreUser = false;
			A360UserCreUser = new usergetlogin(context).executeUdp( );
			n360UserCreUser = false;
			i360UserCreUser = new usergetlogin(context).executeUdp( );
			n360UserCreUser = false;
			// Runs the empty start hooks, then standaloneNotModal, so Gx_BScreen is 0 before the
			// first operation.
			INITTRN( ) ;
			E12052 ();
			standaloneNotModal( ) ;
		}

		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Error flag shared by every routine: 1 after any failed rule and 0 when clean. The write
		/// paths test it between steps to stop early, and each public entry point resets it.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the last key read or scan found a row, 0 otherwise. Save, Check, Load and LoadKey
		/// branch on it.
		/// </summary>
		private short RcdFound77 ;
		/// <summary>
		/// Set to 1 by EndLevel0577 on success and consumed and reset by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z-prefixed fields hold the values last read or written; CheckOptimisticConcurrency
		/// compares them with the stored row. Z38UserId is also the key the caller is allowed to
		/// update or delete.
		/// </summary>
		private long Z38UserId ;
		private long A38UserId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// One of "INS", "UPD", "DLT" or "DSP", or empty before first use. It is mirrored in the
		/// SDT's Mode property and selects which defaults, checks and writes run.
		/// </summary>
		private string Gx_mode ;
		private string Z286UserGUID ;
		private string A286UserGUID ;
		private string Z437UserNameSpace ;
		private string A437UserNameSpace ;
		private string Z358UserAutTypeName ;
		private string A358UserAutTypeName ;
		private string Z41UserEMail ;
		private string A41UserEMail ;
		private string Z51UserPwd ;
		private string A51UserPwd ;
		private string Z43UserFirstName ;
		private string A43UserFirstName ;
		private string Z44UserLastName ;
		private string A44UserLastName ;
		private string Z45UserGen ;
		private string A45UserGen ;
		private string Z520UserPhone ;
		private string A520UserPhone ;
		private string Z521UserAddress ;
		private string A521UserAddress ;
		private string Z522UserAddress2 ;
		private string A522UserAddress2 ;
		private string Z523UserCity ;
		private string A523UserCity ;
		private string Z524UserState ;
		private string A524UserState ;
		private string Z517UserCountry ;
		private string A517UserCountry ;
		private string Z516UserPostCode ;
		private string A516UserPostCode ;
		private string Z525UserLng ;
		private string A525UserLng ;
		private string Z519UserTimeZone ;
		private string A519UserTimeZone ;
		private string Z54UserActKey ;
		private string A54UserActKey ;
		private string Z256UserRecPwdKey ;
		private string A256UserRecPwdKey ;
		private string Z348UserRecPwdQst ;
		private string A348UserRecPwdQst ;
		private string Z349UserRecPwdAns ;
		private string A349UserRecPwdAns ;
		/// <summary>
		/// Temporary holder for Gx_mode while a routine runs under "DSP" or "DLT" and must restore
		/// the caller's mode.
		/// </summary>
		private string sMode77 ;
		/// <summary>
		/// Scratch out-parameter for usergetlogin and gamgenerateguid. Its value is meaningful only
		/// right after such a call.
		/// </summary>
		private string GXt_char1 ;
		/// <summary>
		/// i-prefixed fields keep the insert defaults captured in initialize, for
		/// StandaloneModalInsert to copy back.
		/// </summary>
		private string i358UserAutTypeName ;
		private string i286UserGUID ;
		private string i45UserGen ;
		private DateTime Z361UserUpdDate ;
		private DateTime A361UserUpdDate ;
		private DateTime Z546UserBlkLastDate ;
		private DateTime A546UserBlkLastDate ;
		private DateTime Z55UserActDate ;
		private DateTime A55UserActDate ;
		private DateTime Z500UserRecPwdKeyExp ;
		private DateTime A500UserRecPwdKeyExp ;
		private DateTime Z52UserDateLastChgPwd ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime Z359UserCreDate ;
		private DateTime A359UserCreDate ;
		private DateTime i359UserCreDate ;
		private DateTime i52UserDateLastChgPwd ;
		private DateTime Z46UserBir ;
		private DateTime A46UserBir ;
		private bool Z59UserIsBlk ;
		private bool A59UserIsBlk ;
		private bool Z53UserIsAct ;
		private bool A53UserIsAct ;
		private bool Z57UserNotChgPwd ;
		private bool A57UserNotChgPwd ;
		private bool Z56UserChgPwdNexLog ;
		private bool A56UserChgPwdNexLog ;
		private bool Z58UserPwdNevExp ;
		private bool A58UserPwdNevExp ;
		private bool Z39UserIsDlt ;
		private bool A39UserIsDlt ;
		/// <summary>
		/// n-prefixed flags mark the matching column as null. They are sent to the insert and
		/// update cursors in front of each value and map to the SDT's _N properties.
		/// </summary>
		private bool n360UserCreUser ;
		private bool n359UserCreDate ;
		private bool n52UserDateLastChgPwd ;
		private bool n362UserUpdUser ;
		private bool n361UserUpdDate ;
		private bool n42UserExtId ;
		private bool n51UserPwd ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool n46UserBir ;
		private bool n520UserPhone ;
		private bool n521UserAddress ;
		private bool n522UserAddress2 ;
		private bool n523UserCity ;
		private bool n524UserState ;
		private bool n517UserCountry ;
		private bool n516UserPostCode ;
		private bool n525UserLng ;
		private bool n519UserTimeZone ;
		private bool n54UserActKey ;
		private bool n55UserActDate ;
		private bool n256UserRecPwdKey ;
		private bool n348UserRecPwdQst ;
		private bool n349UserRecPwdAns ;
		private bool n289UserPhoto ;
		/// <summary>
		/// Block flag as last read or as given in the SDT snapshot. A false-to-true change against
		/// it stamps the last-blocked date.
		/// </summary>
		private bool O59UserIsBlk ;
		/// <summary>
		/// Accumulator for the chained column comparison in CheckOptimisticConcurrency.
		/// </summary>
		private bool Gx_longc ;
		private bool i53UserIsAct ;
		private bool i59UserIsBlk ;
		private bool i39UserIsDlt ;
		private bool i57UserNotChgPwd ;
		private bool i56UserChgPwdNexLog ;
		private bool i58UserPwdNevExp ;
		private string Z362UserUpdUser ;
		private string A362UserUpdUser ;
		private string Z40UserName ;
		private string A40UserName ;
		private string Z42UserExtId ;
		private string A42UserExtId ;
		private string Z360UserCreUser ;
		private string A360UserCreUser ;
		private string i360UserCreUser ;
		private string Z289UserPhoto ;
		private string A289UserPhoto ;
		/// <summary>
		/// The SDT this component reads from and writes into. It is set by SetSDT and is expected
		/// to be attached before any public call that touches it.
		/// </summary>
		private GAM.API.SdtUser bcUser ;
		/// <summary>
		/// The "Default" data store. Its smart cache is marked updated for "User" after each write.
		/// </summary>
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs the cursors by index and fills the buffer arrays registered in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Output buffers for cursor index 2, used by Load0577 for the reload.
		/// </summary>
		private long[] BC00054_A38UserId ;
		private string[] BC00054_A362UserUpdUser ;
		private bool[] BC00054_n362UserUpdUser ;
		private DateTime[] BC00054_A361UserUpdDate ;
		private bool[] BC00054_n361UserUpdDate ;
		private DateTime[] BC00054_A546UserBlkLastDate ;
		private string[] BC00054_A286UserGUID ;
		private string[] BC00054_A437UserNameSpace ;
		private string[] BC00054_A358UserAutTypeName ;
		private string[] BC00054_A40UserName ;
		private string[] BC00054_A41UserEMail ;
		private string[] BC00054_A42UserExtId ;
		private bool[] BC00054_n42UserExtId ;
		private string[] BC00054_A51UserPwd ;
		private bool[] BC00054_n51UserPwd ;
		private string[] BC00054_A43UserFirstName ;
		private bool[] BC00054_n43UserFirstName ;
		private string[] BC00054_A44UserLastName ;
		private bool[] BC00054_n44UserLastName ;
		private DateTime[] BC00054_A46UserBir ;
		private bool[] BC00054_n46UserBir ;
		private string[] BC00054_A45UserGen ;
		private string[] BC00054_A520UserPhone ;
		private bool[] BC00054_n520UserPhone ;
		private string[] BC00054_A521UserAddress ;
		private bool[] BC00054_n521UserAddress ;
		private string[] BC00054_A522UserAddress2 ;
		private bool[] BC00054_n522UserAddress2 ;
		private string[] BC00054_A523UserCity ;
		private bool[] BC00054_n523UserCity ;
		private string[] BC00054_A524UserState ;
		private bool[] BC00054_n524UserState ;
		private string[] BC00054_A517UserCountry ;
		private bool[] BC00054_n517UserCountry ;
		private string[] BC00054_A516UserPostCode ;
		private bool[] BC00054_n516UserPostCode ;
		private string[] BC00054_A525UserLng ;
		private bool[] BC00054_n525UserLng ;
		private string[] BC00054_A519UserTimeZone ;
		private bool[] BC00054_n519UserTimeZone ;
		private bool[] BC00054_A59UserIsBlk ;
		private bool[] BC00054_A53UserIsAct ;
		private string[] BC00054_A54UserActKey ;
		private bool[] BC00054_n54UserActKey ;
		private DateTime[] BC00054_A55UserActDate ;
		private bool[] BC00054_n55UserActDate ;
		private bool[] BC00054_A57UserNotChgPwd ;
		private bool[] BC00054_A56UserChgPwdNexLog ;
		private bool[] BC00054_A58UserPwdNevExp ;
		private string[] BC00054_A256UserRecPwdKey ;
		private bool[] BC00054_n256UserRecPwdKey ;
		private DateTime[] BC00054_A500UserRecPwdKeyExp ;
		private string[] BC00054_A348UserRecPwdQst ;
		private bool[] BC00054_n348UserRecPwdQst ;
		private string[] BC00054_A349UserRecPwdAns ;
		private bool[] BC00054_n349UserRecPwdAns ;
		private DateTime[] BC00054_A52UserDateLastChgPwd ;
		private bool[] BC00054_n52UserDateLastChgPwd ;
		private bool[] BC00054_A39UserIsDlt ;
		private DateTime[] BC00054_A359UserCreDate ;
		private bool[] BC00054_n359UserCreDate ;
		private string[] BC00054_A360UserCreUser ;
		private bool[] BC00054_n360UserCreUser ;
		private string[] BC00054_A289UserPhoto ;
		private bool[] BC00054_n289UserPhoto ;
		private bool[] BC00053_n437UserNameSpace ;
		private bool[] BC00053_n358UserAutTypeName ;
		private bool[] BC00053_n40UserName ;
		/// <summary>
		/// Output buffer for cursor index 3, the existence check in GetKey0577.
		/// </summary>
		private long[] BC00055_A38UserId ;
		/// <summary>
		/// Output buffers for cursor index 1, used by getByPrimaryKey.
		/// </summary>
		private long[] BC00053_A38UserId ;
		private string[] BC00053_A362UserUpdUser ;
		private bool[] BC00053_n362UserUpdUser ;
		private DateTime[] BC00053_A361UserUpdDate ;
		private bool[] BC00053_n361UserUpdDate ;
		private DateTime[] BC00053_A546UserBlkLastDate ;
		private string[] BC00053_A286UserGUID ;
		private string[] BC00053_A437UserNameSpace ;
		private string[] BC00053_A358UserAutTypeName ;
		private string[] BC00053_A40UserName ;
		private string[] BC00053_A41UserEMail ;
		private string[] BC00053_A42UserExtId ;
		private bool[] BC00053_n42UserExtId ;
		private string[] BC00053_A51UserPwd ;
		private bool[] BC00053_n51UserPwd ;
		private string[] BC00053_A43UserFirstName ;
		private bool[] BC00053_n43UserFirstName ;
		private string[] BC00053_A44UserLastName ;
		private bool[] BC00053_n44UserLastName ;
		private DateTime[] BC00053_A46UserBir ;
		private bool[] BC00053_n46UserBir ;
		private string[] BC00053_A45UserGen ;
		private string[] BC00053_A520UserPhone ;
		private bool[] BC00053_n520UserPhone ;
		private string[] BC00053_A521UserAddress ;
		private bool[] BC00053_n521UserAddress ;
		private string[] BC00053_A522UserAddress2 ;
		private bool[] BC00053_n522UserAddress2 ;
		private string[] BC00053_A523UserCity ;
		private bool[] BC00053_n523UserCity ;
		private string[] BC00053_A524UserState ;
		private bool[] BC00053_n524UserState ;
		private string[] BC00053_A517UserCountry ;
		private bool[] BC00053_n517UserCountry ;
		private string[] BC00053_A516UserPostCode ;
		private bool[] BC00053_n516UserPostCode ;
		private string[] BC00053_A525UserLng ;
		private bool[] BC00053_n525UserLng ;
		private string[] BC00053_A519UserTimeZone ;
		private bool[] BC00053_n519UserTimeZone ;
		private bool[] BC00053_A59UserIsBlk ;
		private bool[] BC00053_A53UserIsAct ;
		private string[] BC00053_A54UserActKey ;
		private bool[] BC00053_n54UserActKey ;
		private DateTime[] BC00053_A55UserActDate ;
		private bool[] BC00053_n55UserActDate ;
		private bool[] BC00053_A57UserNotChgPwd ;
		private bool[] BC00053_A56UserChgPwdNexLog ;
		private bool[] BC00053_A58UserPwdNevExp ;
		private string[] BC00053_A256UserRecPwdKey ;
		private bool[] BC00053_n256UserRecPwdKey ;
		private DateTime[] BC00053_A500UserRecPwdKeyExp ;
		private string[] BC00053_A348UserRecPwdQst ;
		private bool[] BC00053_n348UserRecPwdQst ;
		private string[] BC00053_A349UserRecPwdAns ;
		private bool[] BC00053_n349UserRecPwdAns ;
		private DateTime[] BC00053_A52UserDateLastChgPwd ;
		private bool[] BC00053_n52UserDateLastChgPwd ;
		private bool[] BC00053_A39UserIsDlt ;
		private DateTime[] BC00053_A359UserCreDate ;
		private bool[] BC00053_n359UserCreDate ;
		private string[] BC00053_A360UserCreUser ;
		private bool[] BC00053_n360UserCreUser ;
		private string[] BC00053_A289UserPhoto ;
		private bool[] BC00053_n289UserPhoto ;
		/// <summary>
		/// Output buffers for cursor index 0, which CheckOptimisticConcurrency compares with the
		/// snapshot.
		/// </summary>
		private long[] BC00052_A38UserId ;
		private string[] BC00052_A362UserUpdUser ;
		private bool[] BC00052_n362UserUpdUser ;
		private DateTime[] BC00052_A361UserUpdDate ;
		private bool[] BC00052_n361UserUpdDate ;
		private DateTime[] BC00052_A546UserBlkLastDate ;
		private string[] BC00052_A286UserGUID ;
		private string[] BC00052_A437UserNameSpace ;
		private string[] BC00052_A358UserAutTypeName ;
		private string[] BC00052_A40UserName ;
		private string[] BC00052_A41UserEMail ;
		private string[] BC00052_A42UserExtId ;
		private bool[] BC00052_n42UserExtId ;
		private string[] BC00052_A51UserPwd ;
		private bool[] BC00052_n51UserPwd ;
		private string[] BC00052_A43UserFirstName ;
		private bool[] BC00052_n43UserFirstName ;
		private string[] BC00052_A44UserLastName ;
		private bool[] BC00052_n44UserLastName ;
		private DateTime[] BC00052_A46UserBir ;
		private bool[] BC00052_n46UserBir ;
		private string[] BC00052_A45UserGen ;
		private string[] BC00052_A520UserPhone ;
		private bool[] BC00052_n520UserPhone ;
		private string[] BC00052_A521UserAddress ;
		private bool[] BC00052_n521UserAddress ;
		private string[] BC00052_A522UserAddress2 ;
		private bool[] BC00052_n522UserAddress2 ;
		private string[] BC00052_A523UserCity ;
		private bool[] BC00052_n523UserCity ;
		private string[] BC00052_A524UserState ;
		private bool[] BC00052_n524UserState ;
		private string[] BC00052_A517UserCountry ;
		private bool[] BC00052_n517UserCountry ;
		private string[] BC00052_A516UserPostCode ;
		private bool[] BC00052_n516UserPostCode ;
		private string[] BC00052_A525UserLng ;
		private bool[] BC00052_n525UserLng ;
		private string[] BC00052_A519UserTimeZone ;
		private bool[] BC00052_n519UserTimeZone ;
		private bool[] BC00052_A59UserIsBlk ;
		private bool[] BC00052_A53UserIsAct ;
		private string[] BC00052_A54UserActKey ;
		private bool[] BC00052_n54UserActKey ;
		private DateTime[] BC00052_A55UserActDate ;
		private bool[] BC00052_n55UserActDate ;
		private bool[] BC00052_A57UserNotChgPwd ;
		private bool[] BC00052_A56UserChgPwdNexLog ;
		private bool[] BC00052_A58UserPwdNevExp ;
		private string[] BC00052_A256UserRecPwdKey ;
		private bool[] BC00052_n256UserRecPwdKey ;
		private DateTime[] BC00052_A500UserRecPwdKeyExp ;
		private string[] BC00052_A348UserRecPwdQst ;
		private bool[] BC00052_n348UserRecPwdQst ;
		private string[] BC00052_A349UserRecPwdAns ;
		private bool[] BC00052_n349UserRecPwdAns ;
		private DateTime[] BC00052_A52UserDateLastChgPwd ;
		private bool[] BC00052_n52UserDateLastChgPwd ;
		private bool[] BC00052_A39UserIsDlt ;
		private DateTime[] BC00052_A359UserCreDate ;
		private bool[] BC00052_n359UserCreDate ;
		private string[] BC00052_A360UserCreUser ;
		private bool[] BC00052_n360UserCreUser ;
		private string[] BC00052_A289UserPhoto ;
		private bool[] BC00052_n289UserPhoto ;
		/// <summary>
		/// Receives the key the database assigns on insert through cursor index 4.
		/// </summary>
		private long[] BC00056_A38UserId ;
		/// <summary>
		/// Buffers for cursors 8 through 12. Only the status of those reads is used, to detect
		/// referencing rows.
		/// </summary>
		private int[] BC000510_A1RepId ;
		private int[] BC000511_A1RepId ;
		private string[] BC000511_A276SesToken ;
		private long[] BC000512_A38UserId ;
		private int[] BC000512_A1RepId ;
		private long[] BC000513_A38UserId ;
		private DateTime[] BC000513_A75UserHisPwdDate ;
		private long[] BC000514_A38UserId ;
		private string[] BC000514_A68UserAttId ;
		/// <summary>
		/// Buffers for the key scan on cursor index 13, shared by ScanKeyStart0577 and
		/// ScanKeyLoad0577.
		/// </summary>
		private long[] BC000515_A38UserId ;
		private string[] BC000515_A362UserUpdUser ;
		private bool[] BC000515_n362UserUpdUser ;
		private DateTime[] BC000515_A361UserUpdDate ;
		private bool[] BC000515_n361UserUpdDate ;
		private DateTime[] BC000515_A546UserBlkLastDate ;
		private string[] BC000515_A286UserGUID ;
		private string[] BC000515_A437UserNameSpace ;
		private string[] BC000515_A358UserAutTypeName ;
		private string[] BC000515_A40UserName ;
		private string[] BC000515_A41UserEMail ;
		private string[] BC000515_A42UserExtId ;
		private bool[] BC000515_n42UserExtId ;
		private string[] BC000515_A51UserPwd ;
		private bool[] BC000515_n51UserPwd ;
		private string[] BC000515_A43UserFirstName ;
		private bool[] BC000515_n43UserFirstName ;
		private string[] BC000515_A44UserLastName ;
		private bool[] BC000515_n44UserLastName ;
		private DateTime[] BC000515_A46UserBir ;
		private bool[] BC000515_n46UserBir ;
		private string[] BC000515_A45UserGen ;
		private string[] BC000515_A520UserPhone ;
		private bool[] BC000515_n520UserPhone ;
		private string[] BC000515_A521UserAddress ;
		private bool[] BC000515_n521UserAddress ;
		private string[] BC000515_A522UserAddress2 ;
		private bool[] BC000515_n522UserAddress2 ;
		private string[] BC000515_A523UserCity ;
		private bool[] BC000515_n523UserCity ;
		private string[] BC000515_A524UserState ;
		private bool[] BC000515_n524UserState ;
		private string[] BC000515_A517UserCountry ;
		private bool[] BC000515_n517UserCountry ;
		private string[] BC000515_A516UserPostCode ;
		private bool[] BC000515_n516UserPostCode ;
		private string[] BC000515_A525UserLng ;
		private bool[] BC000515_n525UserLng ;
		private string[] BC000515_A519UserTimeZone ;
		private bool[] BC000515_n519UserTimeZone ;
		private bool[] BC000515_A59UserIsBlk ;
		private bool[] BC000515_A53UserIsAct ;
		private string[] BC000515_A54UserActKey ;
		private bool[] BC000515_n54UserActKey ;
		private DateTime[] BC000515_A55UserActDate ;
		private bool[] BC000515_n55UserActDate ;
		private bool[] BC000515_A57UserNotChgPwd ;
		private bool[] BC000515_A56UserChgPwdNexLog ;
		private bool[] BC000515_A58UserPwdNevExp ;
		private string[] BC000515_A256UserRecPwdKey ;
		private bool[] BC000515_n256UserRecPwdKey ;
		private DateTime[] BC000515_A500UserRecPwdKeyExp ;
		private string[] BC000515_A348UserRecPwdQst ;
		private bool[] BC000515_n348UserRecPwdQst ;
		private string[] BC000515_A349UserRecPwdAns ;
		private bool[] BC000515_n349UserRecPwdAns ;
		private DateTime[] BC000515_A52UserDateLastChgPwd ;
		private bool[] BC000515_n52UserDateLastChgPwd ;
		private bool[] BC000515_A39UserIsDlt ;
		private DateTime[] BC000515_A359UserCreDate ;
		private bool[] BC000515_n359UserCreDate ;
		private string[] BC000515_A360UserCreUser ;
		private bool[] BC000515_n360UserCreUser ;
		private string[] BC000515_A289UserPhoto ;
		private bool[] BC000515_n289UserPhoto ;
		/// <summary>
		/// Holds the caller's message list while context.GX_msglist points at LclMsgLst, and is put
		/// back before each public call returns.
		/// </summary>
		private msglist BackMsgLst ;
		/// <summary>
		/// This component's own message list. It is cleared at the start of each public call and
		/// returned by GetMessages.
		/// </summary>
		private msglist LclMsgLst ;
	}

}
