/*
 * Loads, defaults and validates one repository row inside the repository_bc partial class, working
 * on the shared A fields and their Z copies. getEqualNoModal asks GetKey0J30 whether the key in
 * A1RepId exists, sets Gx_mode to "INS" or "UPD", then getByPrimaryKey reads the row and calls
 * Load0J30. Load0J30 re-reads the row, then derives the localized description in
 * OnLoadActions0J30. CheckExtendedTable0J30 first applies insert defaults through standaloneModal,
 * then runs reference, GUID, range and description checks. Each failed check adds a message to
 * GX_msglist and sets AnyError to 1. Gx_mode and Gx_BScreen decide whether the defaults apply at
 * all.
 */
using System;
using GeneXus.Utils;

namespace GAM.API
{
   public partial class repository_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
   /// <summary>
   /// Copies current A values into their Z copies, and the group copied depends on GX_JID. 0 runs
   /// every positive group, and 35 copies the full column set plus the property, numbering and
   /// localized-description fields. 37, 38 and 39 each copy only that smaller group. -35 copies the
   /// stored columns including Z1RepId, but not the smaller group. Load0J30 calls it with -35 right
   /// after a successful read. getByPrimaryKey calls it with 35 before it overwrites the A fields,
   /// so at that moment the Z fields take the values held before the fetch.
   /// </summary>
   protected void ZM0J30( short GX_JID )
{
if ( ( GX_JID == 35 ) || ( GX_JID == 0 ) )
{
Z407RepUpdUser = A407RepUpdUser ;
Z406RepUpdDate = A406RepUpdDate ;
Z285RepGUID = A285RepGUID ;
Z200RepVer = A200RepVer ;
Z201RepUpg = A201RepUpg ;
Z438RepNameSpace = A438RepNameSpace ;
Z206RepGenAud = A206RepGenAud ;
Z282RepGenSesSta = A282RepGenSesSta ;
Z204RepUserActType = A204RepUserActType ;
Z205RepUserActTimeOut = A205RepUserActTimeOut ;
Z308RepUserRemMeType = A308RepUserRemMeType ;
Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut ;
Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut ;
Z284RepUserChrMinLog = A284RepUserChrMinLog ;
Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser ;
Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession ;
Z288RepCanRegUser = A288RepCanRegUser ;
Z309RepGiveAnoSes = A309RepGiveAnoSes ;
Z526RepUserReqPwd = A526RepUserReqPwd ;
Z527RepUserReqEmail = A527RepUserReqEmail ;
Z528RepUserReqFirstName = A528RepUserReqFirstName ;
Z529RepUserReqLastName = A529RepUserReqLastName ;
Z530RepUserReqBir = A530RepUserReqBir ;
Z531RepUserReqGen = A531RepUserReqGen ;
Z532RepUserReqPhone = A532RepUserReqPhone ;
Z533RepUserReqAddress = A533RepUserReqAddress ;
Z534RepUserReqCity = A534RepUserReqCity ;
Z535RepUserReqState = A535RepUserReqState ;
Z536RepUserReqCountry = A536RepUserReqCountry ;
Z537RepUserReqPostCode = A537RepUserReqPostCode ;
Z538RepUserReqLng = A538RepUserReqLng ;
Z539RepUserReqTimeZone = A539RepUserReqTimeZone ;
Z540RepUserReqPhoto = A540RepUserReqPhoto ;
Z225RepDsc = A225RepDsc ;
Z404RepCreDate = A404RepCreDate ;
Z405RepCreUser = A405RepCreUser ;
Z367RepDefRoleId = A367RepDefRoleId ;
Z202RepDefAutTypeName = A202RepDefAutTypeName ;
Z208RepDefSecPolId = A208RepDefSecPolId ;
Z366RepAnoUserId = A366RepAnoUserId ;
Z226RepPropId = A226RepPropId ;
Z227RepPropVal = A227RepPropVal ;
Z363RepNumId = A363RepNumId ;
Z364RepNumLast = A364RepNumLast ;
Z365RepNumDate = A365RepNumDate ;
Z456RepDscLocalized = A456RepDscLocalized ;
}
if ( ( GX_JID == 37 ) || ( GX_JID == 0 ) )
{
Z226RepPropId = A226RepPropId ;
Z227RepPropVal = A227RepPropVal ;
Z363RepNumId = A363RepNumId ;
Z364RepNumLast = A364RepNumLast ;
Z365RepNumDate = A365RepNumDate ;
Z456RepDscLocalized = A456RepDscLocalized ;
}
if ( ( GX_JID == 38 ) || ( GX_JID == 0 ) )
{
Z226RepPropId = A226RepPropId ;
Z227RepPropVal = A227RepPropVal ;
Z363RepNumId = A363RepNumId ;
Z364RepNumLast = A364RepNumLast ;
Z365RepNumDate = A365RepNumDate ;
Z456RepDscLocalized = A456RepDscLocalized ;
}
if ( ( GX_JID == 39 ) || ( GX_JID == 0 ) )
{
Z226RepPropId = A226RepPropId ;
Z227RepPropVal = A227RepPropVal ;
Z363RepNumId = A363RepNumId ;
Z364RepNumLast = A364RepNumLast ;
Z365RepNumDate = A365RepNumDate ;
Z456RepDscLocalized = A456RepDscLocalized ;
}
// Unlike the positive branches, this snapshot also records the key Z1RepId, so the Z copies
// describe the row just read from cursor 9.
if ( GX_JID == -35 )
{
Z407RepUpdUser = A407RepUpdUser ;
Z406RepUpdDate = A406RepUpdDate ;
Z285RepGUID = A285RepGUID ;
Z200RepVer = A200RepVer ;
Z201RepUpg = A201RepUpg ;
Z438RepNameSpace = A438RepNameSpace ;
Z206RepGenAud = A206RepGenAud ;
Z282RepGenSesSta = A282RepGenSesSta ;
Z204RepUserActType = A204RepUserActType ;
Z205RepUserActTimeOut = A205RepUserActTimeOut ;
Z308RepUserRemMeType = A308RepUserRemMeType ;
Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut ;
Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut ;
Z284RepUserChrMinLog = A284RepUserChrMinLog ;
Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser ;
Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession ;
Z288RepCanRegUser = A288RepCanRegUser ;
Z309RepGiveAnoSes = A309RepGiveAnoSes ;
Z526RepUserReqPwd = A526RepUserReqPwd ;
Z527RepUserReqEmail = A527RepUserReqEmail ;
Z528RepUserReqFirstName = A528RepUserReqFirstName ;
Z529RepUserReqLastName = A529RepUserReqLastName ;
Z530RepUserReqBir = A530RepUserReqBir ;
Z531RepUserReqGen = A531RepUserReqGen ;
Z532RepUserReqPhone = A532RepUserReqPhone ;
Z533RepUserReqAddress = A533RepUserReqAddress ;
Z534RepUserReqCity = A534RepUserReqCity ;
Z535RepUserReqState = A535RepUserReqState ;
Z536RepUserReqCountry = A536RepUserReqCountry ;
Z537RepUserReqPostCode = A537RepUserReqPostCode ;
Z538RepUserReqLng = A538RepUserReqLng ;
Z539RepUserReqTimeZone = A539RepUserReqTimeZone ;
Z540RepUserReqPhoto = A540RepUserReqPhoto ;
Z225RepDsc = A225RepDsc ;
Z404RepCreDate = A404RepCreDate ;
Z405RepCreUser = A405RepCreUser ;
Z1RepId = A1RepId ;
Z367RepDefRoleId = A367RepDefRoleId ;
Z202RepDefAutTypeName = A202RepDefAutTypeName ;
Z208RepDefSecPolId = A208RepDefSecPolId ;
Z366RepAnoUserId = A366RepAnoUserId ;
}
}

/// <summary>
/// Resetting Gx_BScreen to 0 is what lets standaloneModal apply its defaults, since every default
/// there also requires Gx_BScreen == 0.
/// </summary>
protected void standaloneNotModal( )
{
Gx_BScreen = 0;
}
/// <summary>
/// Fills insert defaults only when Gx_mode is "INS" and Gx_BScreen is 0, and each one only replaces
/// a value that is still zero, blank, false or DateTime.MinValue. A value the caller already
/// supplied is therefore kept. For example, A284RepUserChrMinLog of 0 becomes 3, while 5 stays 5.
/// In "DSP" or "UPD" mode no branch fires.
/// </summary>
protected void standaloneModal( )
{
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A540RepUserReqPhoto && ( Gx_BScreen == 0 ) )
{
A540RepUserReqPhoto = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A539RepUserReqTimeZone && ( Gx_BScreen == 0 ) )
{
A539RepUserReqTimeZone = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A538RepUserReqLng && ( Gx_BScreen == 0 ) )
{
A538RepUserReqLng = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A537RepUserReqPostCode && ( Gx_BScreen == 0 ) )
{
A537RepUserReqPostCode = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A536RepUserReqCountry && ( Gx_BScreen == 0 ) )
{
A536RepUserReqCountry = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A535RepUserReqState && ( Gx_BScreen == 0 ) )
{
A535RepUserReqState = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A534RepUserReqCity && ( Gx_BScreen == 0 ) )
{
A534RepUserReqCity = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A533RepUserReqAddress && ( Gx_BScreen == 0 ) )
{
A533RepUserReqAddress = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A532RepUserReqPhone && ( Gx_BScreen == 0 ) )
{
A532RepUserReqPhone = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A531RepUserReqGen && ( Gx_BScreen == 0 ) )
{
A531RepUserReqGen = false;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A530RepUserReqBir && ( Gx_BScreen == 0 ) )
{
A530RepUserReqBir = false;
}
// An anonymous user id of 0 becomes 1, and the companion n flag is cleared so the value is passed
// to the cursors as set.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( 0 == A366RepAnoUserId ) && ( Gx_BScreen == 0 ) )
{
A366RepAnoUserId = 1;
n366RepAnoUserId = false;
}
// A creation user that is blank after trimming trailing spaces is filled from usergetlogin,
// through the GXt_char1 temporary as the out argument.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A405RepCreUser)) && ( Gx_BScreen == 0 ) )
{
GXt_char1 = A405RepCreUser;
new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
A405RepCreUser = GXt_char1;
n405RepCreUser = false;
}
// DateTime.MinValue counts as "no creation date", so the server's current time is stored in its
// place.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A404RepCreDate ) && ( Gx_BScreen == 0 ) )
{
A404RepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
n404RepCreDate = false;
}
// A blank GUID is replaced by one from gamgenerateguid. This runs before CheckExtendedTable0J30
// checks the GUID, so a new row is checked with its generated value.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A285RepGUID)) && ( Gx_BScreen == 0 ) )
{
GXt_char1 = A285RepGUID;
new GAM.API.gamgenerateguid(context ).execute( out  GXt_char1) ;
A285RepGUID = GXt_char1;
}
// Zero is read as unset for the minimum login length and the two attempt-lock counts, which get 3,
// 4 and 6. A caller that really wants zero cannot keep it on insert.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A284RepUserChrMinLog == 0 ) && ( Gx_BScreen == 0 ) )
{
A284RepUserChrMinLog = 3;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A547RepUserAttLogLockUser == 0 ) && ( Gx_BScreen == 0 ) )
{
A547RepUserAttLogLockUser = 4;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A548RepUserAttLogLockSession == 0 ) && ( Gx_BScreen == 0 ) )
{
A548RepUserAttLogLockSession = 6;
}
// These four required-field flags default to true on insert. Only a false value is changed, so an
// explicit true already passes through unchanged.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A526RepUserReqPwd && ( Gx_BScreen == 0 ) )
{
A526RepUserReqPwd = true;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A527RepUserReqEmail && ( Gx_BScreen == 0 ) )
{
A527RepUserReqEmail = true;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A528RepUserReqFirstName && ( Gx_BScreen == 0 ) )
{
A528RepUserReqFirstName = true;
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A529RepUserReqLastName && ( Gx_BScreen == 0 ) )
{
A529RepUserReqLastName = true;
}
// A blank audit setting becomes "None", one of the three values CheckExtendedTable0J30 accepts, so
// a new row with no audit value passes that range check.
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A206RepGenAud)) && ( Gx_BScreen == 0 ) )
{
A206RepGenAud = "None";
}
if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
{
}
}
/// <summary>
/// Reads the row for A1RepId through cursor 9. RcdFound30 becomes 1 for any status other than 101,
/// and the A fields and n flags are copied from element 0 of the result arrays.
/// </summary>
protected void Load0J30( )
{
   /* Using cursor BC000J11 */
   pr_default.execute(9, new Object[] {A1RepId});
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
      // Snapshots the loaded values into the Z fields so later steps have the values as read.
      ZM0J30( -35) ;
   }
   // The cursor is closed and OnLoadActions0J30 runs whether or not a row came back. With no row,
   // RcdFound30 is left as it was and the localized description is derived from whatever
   // A225RepDsc already holds.
   pr_default.close(9);
   OnLoadActions0J30( ) ;
}

/// <summary>
/// Derives A456RepDscLocalized from A225RepDsc with GetRepDscLocalized0. Both the load path and
/// CheckExtendedTable0J30 do this, so the derived value follows the description in either case.
/// </summary>
protected void OnLoadActions0J30( )
{
   A456RepDscLocalized = GetRepDscLocalized0( A225RepDsc);
}

/// <summary>
/// Runs standaloneModal first, so insert defaults such as the GUID and audit setting exist before
/// they are checked. The checks do not stop at the first failure: each sets AnyError to 1 and adds
/// its message, so one call can report several problems.
/// </summary>
protected void CheckExtendedTable0J30( )
{
   standaloneModal( ) ;
   // Cursors 6, 7 and 8 each look up a referenced row using the repository id and one nullable
   // value together with its n flag. A status of 101 is an error only when both A1RepId and the
   // value are set. For example, A367RepDefRoleId of 0 or A1RepId of 0 passes with no message.
   pr_default.execute(6, new Object[] {A1RepId, n367RepDefRoleId, A367RepDefRoleId});
   if ( (pr_default.getStatus(6) == 101) )
   {
      if ( ! ( ( A1RepId == 0 ) || ( A367RepDefRoleId == 0 ) ) )
      {
         GX_msglist.addItem("No matching 'Repository Default Role'.", "ForeignKeyNotFound", 1, "REPID");
         AnyError = 1;
      }
   }
   pr_default.close(6);
   pr_default.execute(7, new Object[] {A1RepId, n202RepDefAutTypeName, A202RepDefAutTypeName});
   if ( (pr_default.getStatus(7) == 101) )
   {
      if ( ! ( ( A1RepId == 0 ) || ( String.IsNullOrEmpty(StringUtil.RTrim( A202RepDefAutTypeName)) ) ) )
      {
         GX_msglist.addItem("No matching 'Repository Default Authentication Name'.", "ForeignKeyNotFound", 1, "REPID");
         AnyError = 1;
      }
   }
   pr_default.close(7);
   pr_default.execute(8, new Object[] {A1RepId, n208RepDefSecPolId, A208RepDefSecPolId});
   if ( (pr_default.getStatus(8) == 101) )
   {
      if ( ! ( ( A1RepId == 0 ) || ( 0 == A208RepDefSecPolId ) ) )
      {
         GX_msglist.addItem("No matching 'GAMRepSecPol'.", "ForeignKeyNotFound", 1, "REPID");
         AnyError = 1;
      }
   }
   pr_default.close(8);
   // Cursor 10 is given the GUID and the current repository id, and here any status other than 101
   // is the failing case. It raises GXM_1004 with "GUID", which is the reverse sense of the three
   // reference checks above.
   pr_default.execute(10, new Object[] {A285RepGUID, A1RepId});
   if ( (pr_default.getStatus(10) != 101) )
   {
      GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"GUID"}), 1, "");
      AnyError = 1;
   }
   pr_default.close(10);
   // The audit and session-statistics fields must equal "None", "Minimum" or "Detail". Any other
   // value, including blank, is reported as out of range.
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
   // Activation type accepts only "A", "C" or "D", and Remember Me type accepts only "None",
   // "Login", "Auth" or "Both".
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
   A456RepDscLocalized = GetRepDscLocalized0( A225RepDsc);
   // The description must be non-blank after trailing spaces are trimmed.
   // This check runs after the localized description is derived, so that value is refreshed
   // even when the check fails.
   if ( ! ( ! String.IsNullOrEmpty(StringUtil.RTrim( A225RepDsc)) ) )
   {
      GX_msglist.addItem("Description cannot be null", 1, "");
      AnyError = 1;
   }
}

/// <summary>
/// Closes only cursors 6, 7 and 8, the ones CheckExtendedTable0J30 opens for the reference checks.
/// Cursor 10 is already closed inline there.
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
/// Only tests whether cursor 11 has a row for A1RepId and sets RcdFound30 to 1 or 0. No field is
/// loaded here, which is why getEqualNoModal still calls getByPrimaryKey afterwards.
/// </summary>
protected void GetKey0J30( )
{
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
/// Fetches the full row for A1RepId through cursor 5. On a hit it fills every A field and n flag,
/// records the key in O1RepId and Z1RepId, then loads again through Load0J30. On a miss it sets
/// RcdFound30 to 0 and resets the non-key fields. Either way the cursor is closed at the end.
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
      // Switching Gx_mode to "DSP" while standaloneModal and Load0J30 run keeps the insert
      // defaults off a loaded row. sMode30 holds the caller's mode, and it is restored afterwards.
      sMode30 = Gx_mode;
      Gx_mode = "DSP";
      standaloneModal( ) ;
      Load0J30( ) ;
      // If loading raised an error, the record is treated as not found and its non-key fields are
      // reset. Callers then see RcdFound30 = 0, not a partly filled row.
      if ( AnyError == 1 )
      {
         RcdFound30 = 0;
         InitializeNonKey0J30( ) ;
      }
      Gx_mode = sMode30;
   }
   else
   {
      RcdFound30 = 0;
      InitializeNonKey0J30( ) ;
      // The same "DSP" swap on the not-found path means standaloneModal applies no defaults to the
      // reset fields here.
      sMode30 = Gx_mode;
      Gx_mode = "DSP";
      standaloneModal( ) ;
      Gx_mode = sMode30;
   }
   pr_default.close(5);
}

/// <summary>
/// Chooses the mode from whether the key exists, then loads. For example, if A1RepId is 7 and that
/// row exists, Gx_mode becomes "UPD" and the row is loaded. If it does not exist, Gx_mode becomes
/// "INS" and the non-key fields are reset, ready for the insert defaults.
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
/// Runs CONFIRM_0J0 and then sets IsConfirmed back to 0, so each call leaves the flag cleared
/// whatever the confirm step set.
/// </summary>
protected void insert_Check( )
{
   CONFIRM_0J0( ) ;
   IsConfirmed = 0;
}

/// <summary>
/// Update checking runs the same path as insert_Check.
/// </summary>
protected void update_Check( )
{
   insert_Check();
}

/// <summary>
/// Delete checking also goes through insert_Check, so all three operations share that confirm step
/// and flag reset.
/// </summary>
protected void delete_Check( )
{
   insert_Check();
}

   }
}
