/*
 * Loads, defaults and validates one repository row for a silent transaction handler, using
 * numbered cursors on pr_default and a set of A-fields that mirror the row's columns.
 * getEqualNoModal probes the key with GetKey0J30 to pick "INS" or "UPD" mode. getByPrimaryKey then
 * reads the row into the A-fields and, through Load0J30, reads it again and derives the localized
 * description. ZM0J30 copies A-fields into the matching Z-fields at set points, standaloneModal
 * fills insert-time defaults, and CheckExtendedTable0J30 runs the foreign-key, GUID, value-range
 * and required-field checks. Gx_mode, Gx_BScreen, RcdFound30 and AnyError are shared state, and
 * the order of these calls depends on them.
 */
using System;
using System.Web.Services;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Webservice;
using GeneXus.Http.Server;
namespace GAM.API
{
   public partial class repository_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies A-fields into Z-fields, and GX_JID selects which group. With 35, the repository
      /// columns and the six trailing fields (A226 to A456) are copied, but not Z1RepId. With 37,
      /// 38 or 39, only those six trailing fields are copied. With 0, every positive block runs, so
      /// the union is copied. With -35, the repository columns including Z1RepId are copied, but
      /// not the six trailing fields. getByPrimaryKey passes 35 before it overwrites the A-fields,
      /// and Load0J30 passes -35 after it fills them.
      /// </summary>
      protected void ZM0J30( short GX_JID )
      {
         if ( ( GX_JID == 35 ) || ( GX_JID == 0 ) )
         {
            Z407RepUpdUser = A407RepUpdUser;
            Z406RepUpdDate = A406RepUpdDate;
            Z285RepGUID = A285RepGUID;
            Z200RepVer = A200RepVer;
            Z201RepUpg = A201RepUpg;
            Z438RepNameSpace = A438RepNameSpace;
            Z206RepGenAud = A206RepGenAud;
            Z282RepGenSesSta = A282RepGenSesSta;
            Z204RepUserActType = A204RepUserActType;
            Z205RepUserActTimeOut = A205RepUserActTimeOut;
            Z308RepUserRemMeType = A308RepUserRemMeType;
            Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut;
            Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut;
            Z284RepUserChrMinLog = A284RepUserChrMinLog;
            Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser;
            Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession;
            Z288RepCanRegUser = A288RepCanRegUser;
            Z309RepGiveAnoSes = A309RepGiveAnoSes;
            Z526RepUserReqPwd = A526RepUserReqPwd;
            Z527RepUserReqEmail = A527RepUserReqEmail;
            Z528RepUserReqFirstName = A528RepUserReqFirstName;
            Z529RepUserReqLastName = A529RepUserReqLastName;
            Z530RepUserReqBir = A530RepUserReqBir;
            Z531RepUserReqGen = A531RepUserReqGen;
            Z532RepUserReqPhone = A532RepUserReqPhone;
            Z533RepUserReqAddress = A533RepUserReqAddress;
            Z534RepUserReqCity = A534RepUserReqCity;
            Z535RepUserReqState = A535RepUserReqState;
            Z536RepUserReqCountry = A536RepUserReqCountry;
            Z537RepUserReqPostCode = A537RepUserReqPostCode;
            Z538RepUserReqLng = A538RepUserReqLng;
            Z539RepUserReqTimeZone = A539RepUserReqTimeZone;
            Z540RepUserReqPhoto = A540RepUserReqPhoto;
            Z225RepDsc = A225RepDsc;
            Z404RepCreDate = A404RepCreDate;
            Z405RepCreUser = A405RepCreUser;
            Z367RepDefRoleId = A367RepDefRoleId;
            Z202RepDefAutTypeName = A202RepDefAutTypeName;
            Z208RepDefSecPolId = A208RepDefSecPolId;
            Z366RepAnoUserId = A366RepAnoUserId;
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z456RepDscLocalized = A456RepDscLocalized;
         }
         if ( ( GX_JID == 37 ) || ( GX_JID == 0 ) )
         {
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z456RepDscLocalized = A456RepDscLocalized;
         }
         if ( ( GX_JID == 38 ) || ( GX_JID == 0 ) )
         {
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z456RepDscLocalized = A456RepDscLocalized;
         }
         if ( ( GX_JID == 39 ) || ( GX_JID == 0 ) )
         {
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z456RepDscLocalized = A456RepDscLocalized;
         }
         // -35 is matched exactly, so a call with 0 never reaches this block; Z1RepId is set here
         // and in getByPrimaryKey, not by the positive codes.
         if ( GX_JID == -35 )
         {
            Z407RepUpdUser = A407RepUpdUser;
            Z406RepUpdDate = A406RepUpdDate;
            Z285RepGUID = A285RepGUID;
            Z200RepVer = A200RepVer;
            Z201RepUpg = A201RepUpg;
            Z438RepNameSpace = A438RepNameSpace;
            Z206RepGenAud = A206RepGenAud;
            Z282RepGenSesSta = A282RepGenSesSta;
            Z204RepUserActType = A204RepUserActType;
            Z205RepUserActTimeOut = A205RepUserActTimeOut;
            Z308RepUserRemMeType = A308RepUserRemMeType;
            Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut;
            Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut;
            Z284RepUserChrMinLog = A284RepUserChrMinLog;
            Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser;
            Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession;
            Z288RepCanRegUser = A288RepCanRegUser;
            Z309RepGiveAnoSes = A309RepGiveAnoSes;
            Z526RepUserReqPwd = A526RepUserReqPwd;
            Z527RepUserReqEmail = A527RepUserReqEmail;
            Z528RepUserReqFirstName = A528RepUserReqFirstName;
            Z529RepUserReqLastName = A529RepUserReqLastName;
            Z530RepUserReqBir = A530RepUserReqBir;
            Z531RepUserReqGen = A531RepUserReqGen;
            Z532RepUserReqPhone = A532RepUserReqPhone;
            Z533RepUserReqAddress = A533RepUserReqAddress;
            Z534RepUserReqCity = A534RepUserReqCity;
            Z535RepUserReqState = A535RepUserReqState;
            Z536RepUserReqCountry = A536RepUserReqCountry;
            Z537RepUserReqPostCode = A537RepUserReqPostCode;
            Z538RepUserReqLng = A538RepUserReqLng;
            Z539RepUserReqTimeZone = A539RepUserReqTimeZone;
            Z540RepUserReqPhoto = A540RepUserReqPhoto;
            Z225RepDsc = A225RepDsc;
            Z404RepCreDate = A404RepCreDate;
            Z405RepCreUser = A405RepCreUser;
            Z1RepId = A1RepId;
            Z367RepDefRoleId = A367RepDefRoleId;
            Z202RepDefAutTypeName = A202RepDefAutTypeName;
            Z208RepDefSecPolId = A208RepDefSecPolId;
            Z366RepAnoUserId = A366RepAnoUserId;
         }
      }

      /// <summary>
      /// Gx_BScreen must be 0 for any default in standaloneModal to apply, so calling this first
      /// re-enables those defaults.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Each default applies only when Gx_mode is "INS", Gx_BScreen is 0 and the field still holds
      /// its empty value (false, 0, DateTime.MinValue, or blank after RTrim). Values already set by
      /// the caller are kept, and a caller that switches to "DSP" skips every branch.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A540RepUserReqPhoto ) && ( 0 == Gx_BScreen ) )
         {
            A540RepUserReqPhoto = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A539RepUserReqTimeZone ) && ( 0 == Gx_BScreen ) )
         {
            A539RepUserReqTimeZone = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A538RepUserReqLng ) && ( 0 == Gx_BScreen ) )
         {
            A538RepUserReqLng = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A537RepUserReqPostCode ) && ( 0 == Gx_BScreen ) )
         {
            A537RepUserReqPostCode = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A536RepUserReqCountry ) && ( 0 == Gx_BScreen ) )
         {
            A536RepUserReqCountry = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A535RepUserReqState ) && ( 0 == Gx_BScreen ) )
         {
            A535RepUserReqState = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A534RepUserReqCity ) && ( 0 == Gx_BScreen ) )
         {
            A534RepUserReqCity = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A533RepUserReqAddress ) && ( 0 == Gx_BScreen ) )
         {
            A533RepUserReqAddress = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A532RepUserReqPhone ) && ( 0 == Gx_BScreen ) )
         {
            A532RepUserReqPhone = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A531RepUserReqGen ) && ( 0 == Gx_BScreen ) )
         {
            A531RepUserReqGen = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A530RepUserReqBir ) && ( 0 == Gx_BScreen ) )
         {
            A530RepUserReqBir = false;
         }
         // An A366RepAnoUserId of 0 becomes 1, and its n-flag is set false with it, as is done for
         // each defaulted column that has an n-flag.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( 0 == A366RepAnoUserId ) && ( 0 == Gx_BScreen ) )
         {
            A366RepAnoUserId = 1;
            n366RepAnoUserId = false;
         }
         // A creator that is blank after RTrim (all spaces counts as blank) is filled from
         // usergetlogin, passing the temporary GXt_char1 as the out argument.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( String.IsNullOrEmpty(StringUtil.RTrim( A405RepCreUser)) ) && ( 0 == Gx_BScreen ) )
         {
            GXt_char1 = A405RepCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A405RepCreUser = GXt_char1;
            n405RepCreUser = false;
         }
         // DateTime.MinValue marks an unset creation date, which is replaced with the server's
         // current time.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( DateTime.MinValue == A404RepCreDate ) && ( 0 == Gx_BScreen ) )
         {
            A404RepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n404RepCreDate = false;
         }
         // A blank A285RepGUID gets a new value from gamgenerateguid before CheckExtendedTable0J30
         // looks it up with cursor 10.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( String.IsNullOrEmpty(StringUtil.RTrim( A285RepGUID)) ) && ( 0 == Gx_BScreen ) )
         {
            GXt_char1 = A285RepGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A285RepGUID = GXt_char1;
         }
         // Zero counts are replaced here and in the next two branches: A284RepUserChrMinLog 0
         // becomes 3, A547RepUserAttLogLockUser 0 becomes 4, and A548RepUserAttLogLockSession 0
         // becomes 6.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( A284RepUserChrMinLog == 0 ) && ( 0 == Gx_BScreen ) )
         {
            A284RepUserChrMinLog = 3;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( A547RepUserAttLogLockUser == 0 ) && ( 0 == Gx_BScreen ) )
         {
            A547RepUserAttLogLockUser = 4;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( A548RepUserAttLogLockSession == 0 ) && ( 0 == Gx_BScreen ) )
         {
            A548RepUserAttLogLockSession = 6;
         }
         // The A526 to A529 flags default to true when false, so a new row starts with these four
         // set.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A526RepUserReqPwd ) && ( 0 == Gx_BScreen ) )
         {
            A526RepUserReqPwd = true;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A527RepUserReqEmail ) && ( 0 == Gx_BScreen ) )
         {
            A527RepUserReqEmail = true;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A528RepUserReqFirstName ) && ( 0 == Gx_BScreen ) )
         {
            A528RepUserReqFirstName = true;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( ! A529RepUserReqLastName ) && ( 0 == Gx_BScreen ) )
         {
            A529RepUserReqLastName = true;
         }
         // An empty A206RepGenAud becomes "None", one of the three values CheckExtendedTable0J30
         // accepts, so a new row left blank passes that range check.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( String.IsNullOrEmpty(StringUtil.RTrim( A206RepGenAud)) ) && ( 0 == Gx_BScreen ) )
         {
            A206RepGenAud = "None";
         }
      }

      /// <summary>
      /// Reads the row for A1RepId with cursor 9 into the A-fields and their n-flags, then copies
      /// them into the Z-fields with ZM0J30(-35). When no row is found, RcdFound30 is left as it
      /// was. OnLoadActions0J30 runs in both cases, so the localized description is recomputed from
      /// whatever A225RepDsc holds.
      /// </summary>
      protected void Load0J30( )
      {
         /* Using cursor BC000J11 */
         pr_default.execute(9, new Object[] {A1RepId});
         // Every cursor check in this code treats status 101 as no row; any other status counts as
         // a row found.
         if ( (pr_default.getStatus(9) != 101) )
         {
            RcdFound30 = 1;
            A407RepUpdUser = BC000J11_A407RepUpdUser[0];
            n407RepUpdUser = BC000J11_n407RepUpdUser[0];
            A406RepUpdDate = BC000J11_A406RepUpdDate[0];
            n406RepUpdDate = BC000J11_n406RepUpdDate[0];
            A285RepGUID = BC000J11_A285RepGUID[0];
            A200RepVer = BC000J11_A200RepVer[0];
            A201RepUpg = BC000J11_A201RepUpg[0];
            A438RepNameSpace = BC000J11_A438RepNameSpace[0];
            A206RepGenAud = BC000J11_A206RepGenAud[0];
            A282RepGenSesSta = BC000J11_A282RepGenSesSta[0];
            A204RepUserActType = BC000J11_A204RepUserActType[0];
            A205RepUserActTimeOut = BC000J11_A205RepUserActTimeOut[0];
            A308RepUserRemMeType = BC000J11_A308RepUserRemMeType[0];
            A280RepUserRemMeTimeOut = BC000J11_A280RepUserRemMeTimeOut[0];
            A501RepUserRecPwdKeyTimeOut = BC000J11_A501RepUserRecPwdKeyTimeOut[0];
            A284RepUserChrMinLog = BC000J11_A284RepUserChrMinLog[0];
            A547RepUserAttLogLockUser = BC000J11_A547RepUserAttLogLockUser[0];
            A548RepUserAttLogLockSession = BC000J11_A548RepUserAttLogLockSession[0];
            A288RepCanRegUser = BC000J11_A288RepCanRegUser[0];
            A309RepGiveAnoSes = BC000J11_A309RepGiveAnoSes[0];
            A526RepUserReqPwd = BC000J11_A526RepUserReqPwd[0];
            A527RepUserReqEmail = BC000J11_A527RepUserReqEmail[0];
            A528RepUserReqFirstName = BC000J11_A528RepUserReqFirstName[0];
            A529RepUserReqLastName = BC000J11_A529RepUserReqLastName[0];
            A530RepUserReqBir = BC000J11_A530RepUserReqBir[0];
            A531RepUserReqGen = BC000J11_A531RepUserReqGen[0];
            A532RepUserReqPhone = BC000J11_A532RepUserReqPhone[0];
            A533RepUserReqAddress = BC000J11_A533RepUserReqAddress[0];
            A534RepUserReqCity = BC000J11_A534RepUserReqCity[0];
            A535RepUserReqState = BC000J11_A535RepUserReqState[0];
            A536RepUserReqCountry = BC000J11_A536RepUserReqCountry[0];
            A537RepUserReqPostCode = BC000J11_A537RepUserReqPostCode[0];
            A538RepUserReqLng = BC000J11_A538RepUserReqLng[0];
            A539RepUserReqTimeZone = BC000J11_A539RepUserReqTimeZone[0];
            A540RepUserReqPhoto = BC000J11_A540RepUserReqPhoto[0];
            A225RepDsc = BC000J11_A225RepDsc[0];
            A404RepCreDate = BC000J11_A404RepCreDate[0];
            n404RepCreDate = BC000J11_n404RepCreDate[0];
            A405RepCreUser = BC000J11_A405RepCreUser[0];
            n405RepCreUser = BC000J11_n405RepCreUser[0];
            A367RepDefRoleId = BC000J11_A367RepDefRoleId[0];
            n367RepDefRoleId = BC000J11_n367RepDefRoleId[0];
            A202RepDefAutTypeName = BC000J11_A202RepDefAutTypeName[0];
            n202RepDefAutTypeName = BC000J11_n202RepDefAutTypeName[0];
            A208RepDefSecPolId = BC000J11_A208RepDefSecPolId[0];
            n208RepDefSecPolId = BC000J11_n208RepDefSecPolId[0];
            A366RepAnoUserId = BC000J11_A366RepAnoUserId[0];
            n366RepAnoUserId = BC000J11_n366RepAnoUserId[0];
            // Unlike the positive 35 call in getByPrimaryKey, -35 also copies A1RepId into
            // Z1RepId.
            ZM0J30( -35) ;
         }
         pr_default.close(9);
         OnLoadActions0J30( ) ;
      }

      /// <summary>
      /// A456RepDscLocalized is derived, not read from a cursor; both this method and
      /// CheckExtendedTable0J30 recompute it from A225RepDsc.
      /// </summary>
      protected void OnLoadActions0J30( )
      {
         A456RepDscLocalized = GetRepDscLocalized0( A225RepDsc) ;
      }

      /// <summary>
      /// standaloneModal runs first so insert defaults are in place before validation. For example,
      /// in "INS" mode a blank A206RepGenAud becomes "None" and then passes the range check. A
      /// failed check adds a message and sets AnyError to 1 but does not stop the method, so one
      /// call can queue several messages.
      /// </summary>
      protected void CheckExtendedTable0J30( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000J8 */
         pr_default.execute(6, new Object[] {A1RepId, n367RepDefRoleId, A367RepDefRoleId});
         if ( (pr_default.getStatus(6) == 101) )
         {
            // A missing row is an error only when both A1RepId and A367RepDefRoleId are nonzero.
            // For example, RepId 5 with role 0 passes even though cursor 6 finds nothing.
            if ( ! ( (A1RepId==0)||(0==A367RepDefRoleId) ) )
            {
               GX_msglist.addItem("No matching 'Repository Default Role'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
         }
         pr_default.close(6);
         /* Using cursor BC000J9 */
         pr_default.execute(7, new Object[] {A1RepId, n202RepDefAutTypeName, A202RepDefAutTypeName});
         if ( (pr_default.getStatus(7) == 101) )
         {
            // The same rule holds for A202RepDefAutTypeName, where a value that is blank after
            // RTrim counts as unset.
            if ( ! ( (A1RepId==0)||(String.IsNullOrEmpty(StringUtil.RTrim( A202RepDefAutTypeName))) ) )
            {
               GX_msglist.addItem("No matching 'Repository Default Authentication Name'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
         }
         pr_default.close(7);
         /* Using cursor BC000J10 */
         pr_default.execute(8, new Object[] {A1RepId, n208RepDefSecPolId, A208RepDefSecPolId});
         if ( (pr_default.getStatus(8) == 101) )
         {
            // The same rule again for A208RepDefSecPolId: an id of 0 or an A1RepId of 0 skips the
            // error.
            if ( ! ( (A1RepId==0)||(0==A208RepDefSecPolId) ) )
            {
               GX_msglist.addItem("No matching 'GAMRepSecPol'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
         }
         pr_default.close(8);
         /* Using cursor BC000J12 */
         pr_default.execute(10, new Object[] {A285RepGUID, A1RepId});
         // This check runs the other way from the foreign-key checks: a row returned for
         // A285RepGUID and A1RepId is the error, reported through message GXM_1004 with the
         // argument "GUID".
         if ( (pr_default.getStatus(10) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_1004", new Object[] {"GUID"}), 1, "");
            AnyError = 1;
         }
         pr_default.close(10);
         // Only the listed literals pass. Any other value is out of range, including an empty one
         // that standaloneModal did not default.
         if ( ! ( ( StringUtil.StrCmp(A206RepGenAud, "None") == 0 ) || ( StringUtil.StrCmp(A206RepGenAud, "Minimum") == 0 ) || ( StringUtil.StrCmp(A206RepGenAud, "Detail") == 0 ) ) )
         {
            GX_msglist.addItem("Field Generate auditory is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! ( ( StringUtil.StrCmp(A282RepGenSesSta, "None") == 0 ) || ( StringUtil.StrCmp(A282RepGenSesSta, "Minimum") == 0 ) || ( StringUtil.StrCmp(A282RepGenSesSta, "Detail") == 0 ) ) )
         {
            GX_msglist.addItem("Field Session Statistics is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // A204RepUserActType accepts only "A", "C" or "D", and A308RepUserRemMeType below accepts
         // "None", "Login", "Auth" or "Both".
         if ( ! ( ( StringUtil.StrCmp(A204RepUserActType, "A") == 0 ) || ( StringUtil.StrCmp(A204RepUserActType, "C") == 0 ) || ( StringUtil.StrCmp(A204RepUserActType, "D") == 0 ) ) )
         {
            GX_msglist.addItem("Field Activation type is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! ( ( StringUtil.StrCmp(A308RepUserRemMeType, "None") == 0 ) || ( StringUtil.StrCmp(A308RepUserRemMeType, "Login") == 0 ) || ( StringUtil.StrCmp(A308RepUserRemMeType, "Auth") == 0 ) || ( StringUtil.StrCmp(A308RepUserRemMeType, "Both") == 0 ) ) )
         {
            GX_msglist.addItem("Field Remember Me Type is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         A456RepDscLocalized = GetRepDscLocalized0( A225RepDsc) ;
         // The description is checked after the localized value is derived, so the derivation runs
         // even on a blank description.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A225RepDsc)) )
         {
            GX_msglist.addItem("Description cannot be null", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Closes only the three foreign-key cursors 6, 7 and 8; cursor 10 is closed inside
      /// CheckExtendedTable0J30.
      /// </summary>
      protected void CloseExtendedTableCursors0J30( )
      {
         pr_default.close(6);
         pr_default.close(7);
         pr_default.close(8);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Checks only whether the key exists: it sets RcdFound30 to 1 or 0 from cursor 11 without
      /// loading any field, and getEqualNoModal uses that to choose the mode.
      /// </summary>
      protected void GetKey0J30( )
      {
         /* Using cursor BC000J13 */
         pr_default.execute(11, new Object[] {A1RepId});
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound30 = 1;
         }
         else
         {
            RcdFound30 = 0;
         }
         pr_default.close(11);
      }

      /// <summary>
      /// Reads the row for A1RepId with cursor 5. On a hit it first calls ZM0J30(35), copying the
      /// A-fields as they stood before this read, then overwrites them and sets O1RepId and Z1RepId
      /// to the key. It then runs standaloneModal and Load0J30 under a temporary "DSP" mode, so no
      /// insert default is filled over loaded values. On a miss it calls InitializeNonKey0J30 and
      /// also runs standaloneModal under "DSP".
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000J7 */
         pr_default.execute(5, new Object[] {A1RepId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            ZM0J30( 35) ;
            RcdFound30 = 1;
            A407RepUpdUser = BC000J7_A407RepUpdUser[0];
            n407RepUpdUser = BC000J7_n407RepUpdUser[0];
            A406RepUpdDate = BC000J7_A406RepUpdDate[0];
            n406RepUpdDate = BC000J7_n406RepUpdDate[0];
            A285RepGUID = BC000J7_A285RepGUID[0];
            A200RepVer = BC000J7_A200RepVer[0];
            A201RepUpg = BC000J7_A201RepUpg[0];
            A438RepNameSpace = BC000J7_A438RepNameSpace[0];
            A206RepGenAud = BC000J7_A206RepGenAud[0];
            A282RepGenSesSta = BC000J7_A282RepGenSesSta[0];
            A204RepUserActType = BC000J7_A204RepUserActType[0];
            A205RepUserActTimeOut = BC000J7_A205RepUserActTimeOut[0];
            A308RepUserRemMeType = BC000J7_A308RepUserRemMeType[0];
            A280RepUserRemMeTimeOut = BC000J7_A280RepUserRemMeTimeOut[0];
            A501RepUserRecPwdKeyTimeOut = BC000J7_A501RepUserRecPwdKeyTimeOut[0];
            A284RepUserChrMinLog = BC000J7_A284RepUserChrMinLog[0];
            A547RepUserAttLogLockUser = BC000J7_A547RepUserAttLogLockUser[0];
            A548RepUserAttLogLockSession = BC000J7_A548RepUserAttLogLockSession[0];
            A288RepCanRegUser = BC000J7_A288RepCanRegUser[0];
            A309RepGiveAnoSes = BC000J7_A309RepGiveAnoSes[0];
            A526RepUserReqPwd = BC000J7_A526RepUserReqPwd[0];
            A527RepUserReqEmail = BC000J7_A527RepUserReqEmail[0];
            A528RepUserReqFirstName = BC000J7_A528RepUserReqFirstName[0];
            A529RepUserReqLastName = BC000J7_A529RepUserReqLastName[0];
            A530RepUserReqBir = BC000J7_A530RepUserReqBir[0];
            A531RepUserReqGen = BC000J7_A531RepUserReqGen[0];
            A532RepUserReqPhone = BC000J7_A532RepUserReqPhone[0];
            A533RepUserReqAddress = BC000J7_A533RepUserReqAddress[0];
            A534RepUserReqCity = BC000J7_A534RepUserReqCity[0];
            A535RepUserReqState = BC000J7_A535RepUserReqState[0];
            A536RepUserReqCountry = BC000J7_A536RepUserReqCountry[0];
            A537RepUserReqPostCode = BC000J7_A537RepUserReqPostCode[0];
            A538RepUserReqLng = BC000J7_A538RepUserReqLng[0];
            A539RepUserReqTimeZone = BC000J7_A539RepUserReqTimeZone[0];
            A540RepUserReqPhoto = BC000J7_A540RepUserReqPhoto[0];
            A225RepDsc = BC000J7_A225RepDsc[0];
            A404RepCreDate = BC000J7_A404RepCreDate[0];
            n404RepCreDate = BC000J7_n404RepCreDate[0];
            A405RepCreUser = BC000J7_A405RepCreUser[0];
            n405RepCreUser = BC000J7_n405RepCreUser[0];
            A1RepId = BC000J7_A1RepId[0];
            A367RepDefRoleId = BC000J7_A367RepDefRoleId[0];
            n367RepDefRoleId = BC000J7_n367RepDefRoleId[0];
            A202RepDefAutTypeName = BC000J7_A202RepDefAutTypeName[0];
            n202RepDefAutTypeName = BC000J7_n202RepDefAutTypeName[0];
            A208RepDefSecPolId = BC000J7_A208RepDefSecPolId[0];
            n208RepDefSecPolId = BC000J7_n208RepDefSecPolId[0];
            A366RepAnoUserId = BC000J7_A366RepAnoUserId[0];
            n366RepAnoUserId = BC000J7_n366RepAnoUserId[0];
            O1RepId = A1RepId;
            Z1RepId = A1RepId;
            sMode30 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0J30( ) ;
            // An AnyError of 1 at this point, including one set before this call, makes the row
            // count as not found and runs InitializeNonKey0J30 on the loaded values.
            if ( AnyError == 1 )
            {
               RcdFound30 = 0;
               InitializeNonKey0J30( ) ;
            }
            // Restores the caller's mode, saved in sMode30; without this step the handler would
            // stay in "DSP".
            Gx_mode = sMode30;
         }
         else
         {
            RcdFound30 = 0;
            InitializeNonKey0J30( ) ;
            sMode30 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode30;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Chooses "INS" when the key is absent and "UPD" when it is present, then loads. For
      /// example, an A1RepId with no row yields "INS" and takes the miss branch of getByPrimaryKey.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0J30( ) ;
         if ( RcdFound30 == 0 )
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
      /// update_Check and delete_Check both delegate here, so all three operations run the same
      /// CONFIRM_0J0 step and then set IsConfirmed to 0.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0J0( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }
   }

}
