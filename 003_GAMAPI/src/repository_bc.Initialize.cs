/*
 * Puts a repository_bc instance into its starting state before any request work runs, and turns
 * off the nullable-reference warnings 8600, 8601, 8603 and 8625 for the file. initialize first
 * clears the scalar working fields, then allocates one-slot arrays for the columns each BC000J
 * statement returns. It hands those arrays, grouped by statement, to a new DataStoreProvider
 * stored in pr_default. It then writes default values into the Z, A and i copies of many
 * attributes, some computed by gamgenerateguid, usergetlogin and DateTimeUtil.ServerNow. Only
 * after all of that does it call INITTRN, E120J2 and standaloneNotModal, in that order.
 */
#pragma warning disable 8600, 8601, 8603, 8625
namespace GAM.API
{
   using System;
   using System.Web;
   using GeneXus.Http;
   using GeneXus.Utils;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;

   public partial class repository_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Overrides the GXHttpHandler initialize hook with a fixed order: clear fields, allocate
      /// buffers, build the provider, apply defaults, then run the startup calls; moving a step
      /// ahead of the fields it reads would leave it working on null or unset values.
      /// </summary>
      public override void initialize( )
      {
         // Strings are set to the empty string rather than left null, so later string work on
         // scmdbuf, PreviousTooltip and PreviousCaption starts from an empty value, not a null
         // reference.
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         // Gx_mode and sMode30 start as empty strings here, before any mode value is assigned.
         Gx_mode = "";
         sMode30 = "";
         // Each attribute exists as a Z field and an A field, and both copies are cleared together
         // so they hold equal values when initialize returns; code that compares the two would
         // otherwise see a difference nobody made.
         Z407RepUpdUser = "";
         A407RepUpdUser = "";
         // Dates use DateTime.MinValue as their empty value because DateTime is a value type and
         // cannot be null; the cast is to DateTime itself and changes nothing.
         Z406RepUpdDate = (DateTime)(DateTime.MinValue);
         A406RepUpdDate = (DateTime)(DateTime.MinValue);
         // RepGUID is cleared here and overwritten further down by a generated value, so the empty
         // string lasts only until the defaults step of this same method.
         Z285RepGUID = "";
         A285RepGUID = "";
         Z200RepVer = "";
         A200RepVer = "";
         Z201RepUpg = "";
         A201RepUpg = "";
         Z438RepNameSpace = "";
         A438RepNameSpace = "";
         // RepGenAud is also cleared first and later set to "None"; the empty state is never what
         // initialize leaves behind for the Z and A copies.
         Z206RepGenAud = "";
         A206RepGenAud = "";
         Z282RepGenSesSta = "";
         A282RepGenSesSta = "";
         Z204RepUserActType = "";
         A204RepUserActType = "";
         Z308RepUserRemMeType = "";
         A308RepUserRemMeType = "";
         Z225RepDsc = "";
         A225RepDsc = "";
         // The creation date and user pairs get empty values now and are replaced in the defaults
         // step by the server time and the login name.
         Z404RepCreDate = (DateTime)(DateTime.MinValue);
         A404RepCreDate = (DateTime)(DateTime.MinValue);
         Z405RepCreUser = "";
         A405RepCreUser = "";
         Z202RepDefAutTypeName = "";
         A202RepDefAutTypeName = "";
         // RepPropId, RepPropVal and the RepNum fields belong to the property and numbering rows
         // whose receive buffers are allocated further down; they get the same empty Z and A
         // treatment.
         Z226RepPropId = "";
         A226RepPropId = "";
         Z227RepPropVal = "";
         A227RepPropVal = "";
         Z363RepNumId = "";
         A363RepNumId = "";
         Z365RepNumDate = (DateTime)(DateTime.MinValue);
         A365RepNumDate = (DateTime)(DateTime.MinValue);
         // RepDscLocalized is cleared in both copies like the other strings; no default is applied
         // to it later in this method.
         Z456RepDscLocalized = "";
         A456RepDscLocalized = "";
         // Each BC000J11 field is a one-element array used as a receive slot for a single column;
         // reference-type slots are filled explicitly with "", false or DateTime.MinValue, while
         // numeric slots such as new short[1] hold the default 0.
         BC000J11_A407RepUpdUser = new string[] {""} ;
         // Each n-prefixed bool array sits beside the A array of the same attribute and is listed
         // directly after it in the provider entry, so such a pair has to be added or removed
         // together.
         BC000J11_n407RepUpdUser = new bool[] {false} ;
         BC000J11_A406RepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000J11_n406RepUpdDate = new bool[] {false} ;
         BC000J11_A285RepGUID = new string[] {""} ;
         BC000J11_A200RepVer = new string[] {""} ;
         BC000J11_A201RepUpg = new string[] {""} ;
         BC000J11_A438RepNameSpace = new string[] {""} ;
         BC000J11_A206RepGenAud = new string[] {""} ;
         BC000J11_A282RepGenSesSta = new string[] {""} ;
         BC000J11_A204RepUserActType = new string[] {""} ;
         // The timeout, minimum-character and lock-count columns are short slots, matching the
         // short defaults 6, 4 and 3 applied later to three of them.
         BC000J11_A205RepUserActTimeOut = new short[1] ;
         BC000J11_A308RepUserRemMeType = new string[] {""} ;
         BC000J11_A280RepUserRemMeTimeOut = new short[1] ;
         BC000J11_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         BC000J11_A284RepUserChrMinLog = new short[1] ;
         BC000J11_A547RepUserAttLogLockUser = new short[1] ;
         BC000J11_A548RepUserAttLogLockSession = new short[1] ;
         // The many Req and Can flags are bool slots, each starting false like the other bool
         // buffers.
         BC000J11_A288RepCanRegUser = new bool[] {false} ;
         BC000J11_A309RepGiveAnoSes = new bool[] {false} ;
         BC000J11_A526RepUserReqPwd = new bool[] {false} ;
         BC000J11_A527RepUserReqEmail = new bool[] {false} ;
         BC000J11_A528RepUserReqFirstName = new bool[] {false} ;
         BC000J11_A529RepUserReqLastName = new bool[] {false} ;
         BC000J11_A530RepUserReqBir = new bool[] {false} ;
         BC000J11_A531RepUserReqGen = new bool[] {false} ;
         BC000J11_A532RepUserReqPhone = new bool[] {false} ;
         BC000J11_A533RepUserReqAddress = new bool[] {false} ;
         BC000J11_A534RepUserReqCity = new bool[] {false} ;
         BC000J11_A535RepUserReqState = new bool[] {false} ;
         BC000J11_A536RepUserReqCountry = new bool[] {false} ;
         BC000J11_A537RepUserReqPostCode = new bool[] {false} ;
         BC000J11_A538RepUserReqLng = new bool[] {false} ;
         BC000J11_A539RepUserReqTimeZone = new bool[] {false} ;
         BC000J11_A540RepUserReqPhoto = new bool[] {false} ;
         BC000J11_A225RepDsc = new string[] {""} ;
         BC000J11_A404RepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000J11_n404RepCreDate = new bool[] {false} ;
         BC000J11_A405RepCreUser = new string[] {""} ;
         BC000J11_n405RepCreUser = new bool[] {false} ;
         // A1RepId is an int slot while A367RepDefRoleId and A366RepAnoUserId are long slots;
         // changing a column's type means changing its slot type here as well.
         BC000J11_A1RepId = new int[1] ;
         BC000J11_A367RepDefRoleId = new long[1] ;
         BC000J11_n367RepDefRoleId = new bool[] {false} ;
         BC000J11_A202RepDefAutTypeName = new string[] {""} ;
         BC000J11_n202RepDefAutTypeName = new bool[] {false} ;
         BC000J11_A208RepDefSecPolId = new int[1] ;
         BC000J11_n208RepDefSecPolId = new bool[] {false} ;
         BC000J11_A366RepAnoUserId = new long[1] ;
         BC000J11_n366RepAnoUserId = new bool[] {false} ;
         // BC000J8, BC000J9 and BC000J10 each return only A1RepId, so their provider entries hold
         // a single slot.
         BC000J8_A1RepId = new int[1] ;
         BC000J9_A1RepId = new int[1] ;
         BC000J10_A1RepId = new int[1] ;
         // BC000J12 holds just the GUID column and BC000J13 just A1RepId, again one slot per
         // entry.
         BC000J12_A285RepGUID = new string[] {""} ;
         BC000J7_n225RepDsc = new bool[] {false} ;
         BC000J13_A1RepId = new int[1] ;
         // BC000J7, BC000J6, BC000J11 and BC000J27 each list the same 49 slots in the provider, in
         // the same order from A407RepUpdUser to n366RepAnoUserId: four rows of ten plus a last
         // row of nine.
         BC000J7_A407RepUpdUser = new string[] {""} ;
         BC000J7_n407RepUpdUser = new bool[] {false} ;
         BC000J7_A406RepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000J7_n406RepUpdDate = new bool[] {false} ;
         BC000J7_A285RepGUID = new string[] {""} ;
         BC000J7_A200RepVer = new string[] {""} ;
         BC000J7_A201RepUpg = new string[] {""} ;
         BC000J7_A438RepNameSpace = new string[] {""} ;
         BC000J7_A206RepGenAud = new string[] {""} ;
         BC000J7_A282RepGenSesSta = new string[] {""} ;
         BC000J7_A204RepUserActType = new string[] {""} ;
         BC000J7_A205RepUserActTimeOut = new short[1] ;
         BC000J7_A308RepUserRemMeType = new string[] {""} ;
         BC000J7_A280RepUserRemMeTimeOut = new short[1] ;
         BC000J7_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         BC000J7_A284RepUserChrMinLog = new short[1] ;
         BC000J7_A547RepUserAttLogLockUser = new short[1] ;
         BC000J7_A548RepUserAttLogLockSession = new short[1] ;
         BC000J7_A288RepCanRegUser = new bool[] {false} ;
         BC000J7_A309RepGiveAnoSes = new bool[] {false} ;
         BC000J7_A526RepUserReqPwd = new bool[] {false} ;
         BC000J7_A527RepUserReqEmail = new bool[] {false} ;
         BC000J7_A528RepUserReqFirstName = new bool[] {false} ;
         BC000J7_A529RepUserReqLastName = new bool[] {false} ;
         BC000J7_A530RepUserReqBir = new bool[] {false} ;
         BC000J7_A531RepUserReqGen = new bool[] {false} ;
         BC000J7_A532RepUserReqPhone = new bool[] {false} ;
         BC000J7_A533RepUserReqAddress = new bool[] {false} ;
         BC000J7_A534RepUserReqCity = new bool[] {false} ;
         BC000J7_A535RepUserReqState = new bool[] {false} ;
         BC000J7_A536RepUserReqCountry = new bool[] {false} ;
         BC000J7_A537RepUserReqPostCode = new bool[] {false} ;
         BC000J7_A538RepUserReqLng = new bool[] {false} ;
         BC000J7_A539RepUserReqTimeZone = new bool[] {false} ;
         BC000J7_A540RepUserReqPhoto = new bool[] {false} ;
         BC000J7_A225RepDsc = new string[] {""} ;
         BC000J7_A404RepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000J7_n404RepCreDate = new bool[] {false} ;
         BC000J7_A405RepCreUser = new string[] {""} ;
         BC000J7_n405RepCreUser = new bool[] {false} ;
         BC000J7_A1RepId = new int[1] ;
         BC000J7_A367RepDefRoleId = new long[1] ;
         BC000J7_n367RepDefRoleId = new bool[] {false} ;
         BC000J7_A202RepDefAutTypeName = new string[] {""} ;
         BC000J7_n202RepDefAutTypeName = new bool[] {false} ;
         BC000J7_A208RepDefSecPolId = new int[1] ;
         BC000J7_n208RepDefSecPolId = new bool[] {false} ;
         BC000J7_A366RepAnoUserId = new long[1] ;
         BC000J7_n366RepAnoUserId = new bool[] {false} ;
         // The BC000J6 set repeats the BC000J7 layout slot for slot; a new column would have to be
         // added to all four full-row sets and to each matching provider entry, in the same
         // position.
         BC000J6_A407RepUpdUser = new string[] {""} ;
         BC000J6_n407RepUpdUser = new bool[] {false} ;
         BC000J6_A406RepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000J6_n406RepUpdDate = new bool[] {false} ;
         BC000J6_A285RepGUID = new string[] {""} ;
         BC000J6_A200RepVer = new string[] {""} ;
         BC000J6_A201RepUpg = new string[] {""} ;
         BC000J6_A438RepNameSpace = new string[] {""} ;
         BC000J6_A206RepGenAud = new string[] {""} ;
         BC000J6_A282RepGenSesSta = new string[] {""} ;
         BC000J6_A204RepUserActType = new string[] {""} ;
         BC000J6_A205RepUserActTimeOut = new short[1] ;
         BC000J6_A308RepUserRemMeType = new string[] {""} ;
         BC000J6_A280RepUserRemMeTimeOut = new short[1] ;
         BC000J6_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         BC000J6_A284RepUserChrMinLog = new short[1] ;
         BC000J6_A547RepUserAttLogLockUser = new short[1] ;
         BC000J6_A548RepUserAttLogLockSession = new short[1] ;
         BC000J6_A288RepCanRegUser = new bool[] {false} ;
         BC000J6_A309RepGiveAnoSes = new bool[] {false} ;
         BC000J6_A526RepUserReqPwd = new bool[] {false} ;
         BC000J6_A527RepUserReqEmail = new bool[] {false} ;
         BC000J6_A528RepUserReqFirstName = new bool[] {false} ;
         BC000J6_A529RepUserReqLastName = new bool[] {false} ;
         BC000J6_A530RepUserReqBir = new bool[] {false} ;
         BC000J6_A531RepUserReqGen = new bool[] {false} ;
         BC000J6_A532RepUserReqPhone = new bool[] {false} ;
         BC000J6_A533RepUserReqAddress = new bool[] {false} ;
         BC000J6_A534RepUserReqCity = new bool[] {false} ;
         BC000J6_A535RepUserReqState = new bool[] {false} ;
         BC000J6_A536RepUserReqCountry = new bool[] {false} ;
         BC000J6_A537RepUserReqPostCode = new bool[] {false} ;
         BC000J6_A538RepUserReqLng = new bool[] {false} ;
         BC000J6_A539RepUserReqTimeZone = new bool[] {false} ;
         BC000J6_A540RepUserReqPhoto = new bool[] {false} ;
         BC000J6_A225RepDsc = new string[] {""} ;
         BC000J6_A404RepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000J6_n404RepCreDate = new bool[] {false} ;
         BC000J6_A405RepCreUser = new string[] {""} ;
         BC000J6_n405RepCreUser = new bool[] {false} ;
         BC000J6_A1RepId = new int[1] ;
         BC000J6_A367RepDefRoleId = new long[1] ;
         BC000J6_n367RepDefRoleId = new bool[] {false} ;
         BC000J6_A202RepDefAutTypeName = new string[] {""} ;
         BC000J6_n202RepDefAutTypeName = new bool[] {false} ;
         BC000J6_A208RepDefSecPolId = new int[1] ;
         BC000J6_n208RepDefSecPolId = new bool[] {false} ;
         BC000J6_A366RepAnoUserId = new long[1] ;
         BC000J6_n366RepAnoUserId = new bool[] {false} ;
         // BC000J17 through BC000J26 each combine A1RepId with one or two key columns of other
         // attributes, such as A487AppRoleAppId with A488AppRoleRoleId; every entry lists A1RepId
         // first except BC000J19, which lists A38UserId before it.
         BC000J17_A1RepId = new int[1] ;
         BC000J17_A487AppRoleAppId = new long[1] ;
         BC000J17_A488AppRoleRoleId = new long[1] ;
         BC000J18_A1RepId = new int[1] ;
         BC000J18_A16SecPolId = new int[1] ;
         // BC000J19 pairs a long A38UserId with the int A1RepId, and its provider entry keeps that
         // order.
         BC000J19_A38UserId = new long[1] ;
         BC000J19_A1RepId = new int[1] ;
         BC000J20_A1RepId = new int[1] ;
         BC000J20_A344RepAutTypeName = new string[] {""} ;
         // BC000J21 carries three slots, A1RepId, a long A131AppId and a string A345AppPropId,
         // listed in that order.
         BC000J21_A1RepId = new int[1] ;
         BC000J21_A131AppId = new long[1] ;
         BC000J21_A345AppPropId = new string[] {""} ;
         BC000J22_A1RepId = new int[1] ;
         BC000J22_A328AppTypeId = new long[1] ;
         BC000J23_A1RepId = new int[1] ;
         BC000J23_A307LogUser = new string[] {""} ;
         BC000J24_A1RepId = new int[1] ;
         BC000J24_A276SesToken = new string[] {""} ;
         BC000J25_A1RepId = new int[1] ;
         // BC000J25 holds two int role slots next to A1RepId, unlike BC000J26 whose A2RoleId slot
         // is long.
         BC000J25_A18RoleMemRoleParRoleId = new int[1] ;
         BC000J25_A19RoleMemRoleChlRoleId = new int[1] ;
         BC000J26_A1RepId = new int[1] ;
         BC000J26_A2RoleId = new long[1] ;
         // BC000J27 is the fourth copy of the full 49-slot row layout, with its own arrays so
         // reading through it does not disturb the values held in the BC000J6, BC000J7 or BC000J11
         // slots.
         BC000J27_A407RepUpdUser = new string[] {""} ;
         BC000J27_n407RepUpdUser = new bool[] {false} ;
         BC000J27_A406RepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000J27_n406RepUpdDate = new bool[] {false} ;
         BC000J27_A285RepGUID = new string[] {""} ;
         BC000J27_A200RepVer = new string[] {""} ;
         BC000J27_A201RepUpg = new string[] {""} ;
         BC000J27_A438RepNameSpace = new string[] {""} ;
         BC000J27_A206RepGenAud = new string[] {""} ;
         BC000J27_A282RepGenSesSta = new string[] {""} ;
         BC000J27_A204RepUserActType = new string[] {""} ;
         BC000J27_A205RepUserActTimeOut = new short[1] ;
         BC000J27_A308RepUserRemMeType = new string[] {""} ;
         BC000J27_A280RepUserRemMeTimeOut = new short[1] ;
         BC000J27_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         BC000J27_A284RepUserChrMinLog = new short[1] ;
         BC000J27_A547RepUserAttLogLockUser = new short[1] ;
         BC000J27_A548RepUserAttLogLockSession = new short[1] ;
         BC000J27_A288RepCanRegUser = new bool[] {false} ;
         BC000J27_A309RepGiveAnoSes = new bool[] {false} ;
         BC000J27_A526RepUserReqPwd = new bool[] {false} ;
         BC000J27_A527RepUserReqEmail = new bool[] {false} ;
         BC000J27_A528RepUserReqFirstName = new bool[] {false} ;
         BC000J27_A529RepUserReqLastName = new bool[] {false} ;
         BC000J27_A530RepUserReqBir = new bool[] {false} ;
         BC000J27_A531RepUserReqGen = new bool[] {false} ;
         BC000J27_A532RepUserReqPhone = new bool[] {false} ;
         BC000J27_A533RepUserReqAddress = new bool[] {false} ;
         BC000J27_A534RepUserReqCity = new bool[] {false} ;
         BC000J27_A535RepUserReqState = new bool[] {false} ;
         BC000J27_A536RepUserReqCountry = new bool[] {false} ;
         BC000J27_A537RepUserReqPostCode = new bool[] {false} ;
         BC000J27_A538RepUserReqLng = new bool[] {false} ;
         BC000J27_A539RepUserReqTimeZone = new bool[] {false} ;
         BC000J27_A540RepUserReqPhoto = new bool[] {false} ;
         BC000J27_A225RepDsc = new string[] {""} ;
         BC000J27_A404RepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000J27_n404RepCreDate = new bool[] {false} ;
         BC000J27_A405RepCreUser = new string[] {""} ;
         BC000J27_n405RepCreUser = new bool[] {false} ;
         BC000J27_A1RepId = new int[1] ;
         BC000J27_A367RepDefRoleId = new long[1] ;
         BC000J27_n367RepDefRoleId = new bool[] {false} ;
         BC000J27_A202RepDefAutTypeName = new string[] {""} ;
         BC000J27_n202RepDefAutTypeName = new bool[] {false} ;
         BC000J27_A208RepDefSecPolId = new int[1] ;
         BC000J27_n208RepDefSecPolId = new bool[] {false} ;
         BC000J27_A366RepAnoUserId = new long[1] ;
         BC000J27_n366RepAnoUserId = new bool[] {false} ;
         // GXt_char1 starts as an empty string like the other scalar strings.
         GXt_char1 = "";
         // The property sets BC000J28, BC000J5, BC000J4 and BC000J33 hold three slots in the order
         // A226RepPropId, A227RepPropVal, A1RepId, while BC000J29 carries only A1RepId and
         // A226RepPropId.
         BC000J28_A226RepPropId = new string[] {""} ;
         BC000J28_A227RepPropVal = new string[] {""} ;
         BC000J28_A1RepId = new int[1] ;
         BC000J29_A1RepId = new int[1] ;
         BC000J29_A226RepPropId = new string[] {""} ;
         BC000J5_A226RepPropId = new string[] {""} ;
         BC000J5_A227RepPropVal = new string[] {""} ;
         BC000J5_A1RepId = new int[1] ;
         // sMode32 is cleared alongside the property buffers, and sMode76 alongside the numbering
         // buffers, both starting empty like sMode30.
         sMode32 = "";
         BC000J4_A226RepPropId = new string[] {""} ;
         BC000J4_A227RepPropVal = new string[] {""} ;
         BC000J4_A1RepId = new int[1] ;
         BC000J33_A226RepPropId = new string[] {""} ;
         BC000J33_A227RepPropVal = new string[] {""} ;
         BC000J33_A1RepId = new int[1] ;
         // The numbering sets BC000J34, BC000J3, BC000J2 and BC000J39 hold four slots:
         // A363RepNumId, A364RepNumLast as long, A365RepNumDate and A1RepId; BC000J35 holds only
         // A1RepId and A363RepNumId.
         BC000J34_A363RepNumId = new string[] {""} ;
         BC000J34_A364RepNumLast = new long[1] ;
         BC000J34_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         BC000J34_A1RepId = new int[1] ;
         BC000J35_A1RepId = new int[1] ;
         BC000J35_A363RepNumId = new string[] {""} ;
         BC000J3_A363RepNumId = new string[] {""} ;
         BC000J3_A364RepNumLast = new long[1] ;
         BC000J3_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         BC000J3_A1RepId = new int[1] ;
         sMode76 = "";
         BC000J2_A363RepNumId = new string[] {""} ;
         BC000J2_A364RepNumLast = new long[1] ;
         BC000J2_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         BC000J2_A1RepId = new int[1] ;
         BC000J39_A363RepNumId = new string[] {""} ;
         BC000J39_A364RepNumLast = new long[1] ;
         BC000J39_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         BC000J39_A1RepId = new int[1] ;
         // The i copies of these four attributes are cleared here and overwritten by the defaults
         // applied after the provider is built; for example i206RepGenAud goes from "" to "None"
         // and i285RepGUID from "" to a generated value.
         i405RepCreUser = "";
         i404RepCreDate = (DateTime)(DateTime.MinValue);
         i285RepGUID = "";
         i206RepGenAud = "";
         // Two separate msglist instances are created, so BackMsgLst and LclMsgLst start as
         // distinct list objects rather than one shared list.
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // X444LiteralLocalized and E225RepDsc start empty; they sit next to the BC000J40 slots
         // that read literal text by language.
         X444LiteralLocalized = "";
         E225RepDsc = "";
         // BC000J40 returns three string columns, A443Literal, A97LanguageId and
         // A444LiteralLocalized, and is the last entry in the provider list.
         BC000J40_A443Literal = new string[] {""} ;
         BC000J40_A97LanguageId = new string[] {""} ;
         BC000J40_A444LiteralLocalized = new string[] {""} ;
         // The provider is built only after every BC000J array exists: C# passes each field's
         // current reference, so an array assigned after this call would leave a null in that
         // slot. The outer array has one entry per statement number from BC000J2 to BC000J40, 39
         // in all, with empty arrays at numbers 14 to 16, 30 to 32 and 36 to 38 keeping later
         // entries in place.
         pr_default = new DataStoreProvider(context, new repository_bc__default(),
            new Object[][]
            {
                new Object[] {
               BC000J2_A363RepNumId, BC000J2_A364RepNumLast, BC000J2_A365RepNumDate, BC000J2_A1RepId
               }
               , new Object[] {
               BC000J3_A363RepNumId, BC000J3_A364RepNumLast, BC000J3_A365RepNumDate, BC000J3_A1RepId
               }
               , new Object[] {
               BC000J4_A226RepPropId, BC000J4_A227RepPropVal, BC000J4_A1RepId
               }
               , new Object[] {
               BC000J5_A226RepPropId, BC000J5_A227RepPropVal, BC000J5_A1RepId
               }
               , new Object[] {
               BC000J6_A407RepUpdUser, BC000J6_n407RepUpdUser, BC000J6_A406RepUpdDate, BC000J6_n406RepUpdDate, BC000J6_A285RepGUID, BC000J6_A200RepVer, BC000J6_A201RepUpg, BC000J6_A438RepNameSpace, BC000J6_A206RepGenAud, BC000J6_A282RepGenSesSta,
               BC000J6_A204RepUserActType, BC000J6_A205RepUserActTimeOut, BC000J6_A308RepUserRemMeType, BC000J6_A280RepUserRemMeTimeOut, BC000J6_A501RepUserRecPwdKeyTimeOut, BC000J6_A284RepUserChrMinLog, BC000J6_A547RepUserAttLogLockUser, BC000J6_A548RepUserAttLogLockSession, BC000J6_A288RepCanRegUser, BC000J6_A309RepGiveAnoSes,
               BC000J6_A526RepUserReqPwd, BC000J6_A527RepUserReqEmail, BC000J6_A528RepUserReqFirstName, BC000J6_A529RepUserReqLastName, BC000J6_A530RepUserReqBir, BC000J6_A531RepUserReqGen, BC000J6_A532RepUserReqPhone, BC000J6_A533RepUserReqAddress, BC000J6_A534RepUserReqCity, BC000J6_A535RepUserReqState,
               BC000J6_A536RepUserReqCountry, BC000J6_A537RepUserReqPostCode, BC000J6_A538RepUserReqLng, BC000J6_A539RepUserReqTimeZone, BC000J6_A540RepUserReqPhoto, BC000J6_A225RepDsc, BC000J6_A404RepCreDate, BC000J6_n404RepCreDate, BC000J6_A405RepCreUser, BC000J6_n405RepCreUser,
               BC000J6_A1RepId, BC000J6_A367RepDefRoleId, BC000J6_n367RepDefRoleId, BC000J6_A202RepDefAutTypeName, BC000J6_n202RepDefAutTypeName, BC000J6_A208RepDefSecPolId, BC000J6_n208RepDefSecPolId, BC000J6_A366RepAnoUserId, BC000J6_n366RepAnoUserId
               }
               , new Object[] {
               BC000J7_A407RepUpdUser, BC000J7_n407RepUpdUser, BC000J7_A406RepUpdDate, BC000J7_n406RepUpdDate, BC000J7_A285RepGUID, BC000J7_A200RepVer, BC000J7_A201RepUpg, BC000J7_A438RepNameSpace, BC000J7_A206RepGenAud, BC000J7_A282RepGenSesSta,
               BC000J7_A204RepUserActType, BC000J7_A205RepUserActTimeOut, BC000J7_A308RepUserRemMeType, BC000J7_A280RepUserRemMeTimeOut, BC000J7_A501RepUserRecPwdKeyTimeOut, BC000J7_A284RepUserChrMinLog, BC000J7_A547RepUserAttLogLockUser, BC000J7_A548RepUserAttLogLockSession, BC000J7_A288RepCanRegUser, BC000J7_A309RepGiveAnoSes,
               BC000J7_A526RepUserReqPwd, BC000J7_A527RepUserReqEmail, BC000J7_A528RepUserReqFirstName, BC000J7_A529RepUserReqLastName, BC000J7_A530RepUserReqBir, BC000J7_A531RepUserReqGen, BC000J7_A532RepUserReqPhone, BC000J7_A533RepUserReqAddress, BC000J7_A534RepUserReqCity, BC000J7_A535RepUserReqState,
               BC000J7_A536RepUserReqCountry, BC000J7_A537RepUserReqPostCode, BC000J7_A538RepUserReqLng, BC000J7_A539RepUserReqTimeZone, BC000J7_A540RepUserReqPhoto, BC000J7_A225RepDsc, BC000J7_A404RepCreDate, BC000J7_n404RepCreDate, BC000J7_A405RepCreUser, BC000J7_n405RepCreUser,
               BC000J7_A1RepId, BC000J7_A367RepDefRoleId, BC000J7_n367RepDefRoleId, BC000J7_A202RepDefAutTypeName, BC000J7_n202RepDefAutTypeName, BC000J7_A208RepDefSecPolId, BC000J7_n208RepDefSecPolId, BC000J7_A366RepAnoUserId, BC000J7_n366RepAnoUserId
               }
               , new Object[] {
               BC000J8_A1RepId
               }
               , new Object[] {
               BC000J9_A1RepId
               }
               , new Object[] {
               BC000J10_A1RepId
               }
               , new Object[] {
               BC000J11_A407RepUpdUser, BC000J11_n407RepUpdUser, BC000J11_A406RepUpdDate, BC000J11_n406RepUpdDate, BC000J11_A285RepGUID, BC000J11_A200RepVer, BC000J11_A201RepUpg, BC000J11_A438RepNameSpace, BC000J11_A206RepGenAud, BC000J11_A282RepGenSesSta,
               BC000J11_A204RepUserActType, BC000J11_A205RepUserActTimeOut, BC000J11_A308RepUserRemMeType, BC000J11_A280RepUserRemMeTimeOut, BC000J11_A501RepUserRecPwdKeyTimeOut, BC000J11_A284RepUserChrMinLog, BC000J11_A547RepUserAttLogLockUser, BC000J11_A548RepUserAttLogLockSession, BC000J11_A288RepCanRegUser, BC000J11_A309RepGiveAnoSes,
               BC000J11_A526RepUserReqPwd, BC000J11_A527RepUserReqEmail, BC000J11_A528RepUserReqFirstName, BC000J11_A529RepUserReqLastName, BC000J11_A530RepUserReqBir, BC000J11_A531RepUserReqGen, BC000J11_A532RepUserReqPhone, BC000J11_A533RepUserReqAddress, BC000J11_A534RepUserReqCity, BC000J11_A535RepUserReqState,
               BC000J11_A536RepUserReqCountry, BC000J11_A537RepUserReqPostCode, BC000J11_A538RepUserReqLng, BC000J11_A539RepUserReqTimeZone, BC000J11_A540RepUserReqPhoto, BC000J11_A225RepDsc, BC000J11_A404RepCreDate, BC000J11_n404RepCreDate, BC000J11_A405RepCreUser, BC000J11_n405RepCreUser,
               BC000J11_A1RepId, BC000J11_A367RepDefRoleId, BC000J11_n367RepDefRoleId, BC000J11_A202RepDefAutTypeName, BC000J11_n202RepDefAutTypeName, BC000J11_A208RepDefSecPolId, BC000J11_n208RepDefSecPolId, BC000J11_A366RepAnoUserId, BC000J11_n366RepAnoUserId
               }
               , new Object[] {
               BC000J12_A285RepGUID
               }
               , new Object[] {
               BC000J13_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000J17_A1RepId, BC000J17_A487AppRoleAppId, BC000J17_A488AppRoleRoleId
               }
               , new Object[] {
               BC000J18_A1RepId, BC000J18_A16SecPolId
               }
               , new Object[] {
               BC000J19_A38UserId, BC000J19_A1RepId
               }
               , new Object[] {
               BC000J20_A1RepId, BC000J20_A344RepAutTypeName
               }
               , new Object[] {
               BC000J21_A1RepId, BC000J21_A131AppId, BC000J21_A345AppPropId
               }
               , new Object[] {
               BC000J22_A1RepId, BC000J22_A328AppTypeId
               }
               , new Object[] {
               BC000J23_A1RepId, BC000J23_A307LogUser
               }
               , new Object[] {
               BC000J24_A1RepId, BC000J24_A276SesToken
               }
               , new Object[] {
               BC000J25_A1RepId, BC000J25_A18RoleMemRoleParRoleId, BC000J25_A19RoleMemRoleChlRoleId
               }
               , new Object[] {
               BC000J26_A1RepId, BC000J26_A2RoleId
               }
               , new Object[] {
               BC000J27_A407RepUpdUser, BC000J27_n407RepUpdUser, BC000J27_A406RepUpdDate, BC000J27_n406RepUpdDate, BC000J27_A285RepGUID, BC000J27_A200RepVer, BC000J27_A201RepUpg, BC000J27_A438RepNameSpace, BC000J27_A206RepGenAud, BC000J27_A282RepGenSesSta,
               BC000J27_A204RepUserActType, BC000J27_A205RepUserActTimeOut, BC000J27_A308RepUserRemMeType, BC000J27_A280RepUserRemMeTimeOut, BC000J27_A501RepUserRecPwdKeyTimeOut, BC000J27_A284RepUserChrMinLog, BC000J27_A547RepUserAttLogLockUser, BC000J27_A548RepUserAttLogLockSession, BC000J27_A288RepCanRegUser, BC000J27_A309RepGiveAnoSes,
               BC000J27_A526RepUserReqPwd, BC000J27_A527RepUserReqEmail, BC000J27_A528RepUserReqFirstName, BC000J27_A529RepUserReqLastName, BC000J27_A530RepUserReqBir, BC000J27_A531RepUserReqGen, BC000J27_A532RepUserReqPhone, BC000J27_A533RepUserReqAddress, BC000J27_A534RepUserReqCity, BC000J27_A535RepUserReqState,
               BC000J27_A536RepUserReqCountry, BC000J27_A537RepUserReqPostCode, BC000J27_A538RepUserReqLng, BC000J27_A539RepUserReqTimeZone, BC000J27_A540RepUserReqPhoto, BC000J27_A225RepDsc, BC000J27_A404RepCreDate, BC000J27_n404RepCreDate, BC000J27_A405RepCreUser, BC000J27_n405RepCreUser,
               BC000J27_A1RepId, BC000J27_A367RepDefRoleId, BC000J27_n367RepDefRoleId, BC000J27_A202RepDefAutTypeName, BC000J27_n202RepDefAutTypeName, BC000J27_A208RepDefSecPolId, BC000J27_n208RepDefSecPolId, BC000J27_A366RepAnoUserId, BC000J27_n366RepAnoUserId
               }
               , new Object[] {
               BC000J28_A226RepPropId, BC000J28_A227RepPropVal, BC000J28_A1RepId
               }
               , new Object[] {
               BC000J29_A1RepId, BC000J29_A226RepPropId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000J33_A226RepPropId, BC000J33_A227RepPropVal, BC000J33_A1RepId
               }
               , new Object[] {
               BC000J34_A363RepNumId, BC000J34_A364RepNumLast, BC000J34_A365RepNumDate, BC000J34_A1RepId
               }
               , new Object[] {
               BC000J35_A1RepId, BC000J35_A363RepNumId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000J39_A363RepNumId, BC000J39_A364RepNumLast, BC000J39_A365RepNumDate, BC000J39_A1RepId
               }
               , new Object[] {
               BC000J40_A443Literal, BC000J40_A97LanguageId, BC000J40_A444LiteralLocalized
               }
            }
         );
         // Defaults go into all three copies Z, A and i of each attribute; the flags from
         // A530RepUserReqBir through A540RepUserReqPhoto start false, while the group from
         // A526RepUserReqPwd to A529RepUserReqLastName starts true further down.
         Z540RepUserReqPhoto = false;
         A540RepUserReqPhoto = false;
         i540RepUserReqPhoto = false;
         Z539RepUserReqTimeZone = false;
         A539RepUserReqTimeZone = false;
         i539RepUserReqTimeZone = false;
         Z538RepUserReqLng = false;
         A538RepUserReqLng = false;
         i538RepUserReqLng = false;
         Z537RepUserReqPostCode = false;
         A537RepUserReqPostCode = false;
         i537RepUserReqPostCode = false;
         Z536RepUserReqCountry = false;
         A536RepUserReqCountry = false;
         i536RepUserReqCountry = false;
         Z535RepUserReqState = false;
         A535RepUserReqState = false;
         i535RepUserReqState = false;
         Z534RepUserReqCity = false;
         A534RepUserReqCity = false;
         i534RepUserReqCity = false;
         Z533RepUserReqAddress = false;
         A533RepUserReqAddress = false;
         i533RepUserReqAddress = false;
         Z532RepUserReqPhone = false;
         A532RepUserReqPhone = false;
         i532RepUserReqPhone = false;
         Z531RepUserReqGen = false;
         A531RepUserReqGen = false;
         i531RepUserReqGen = false;
         Z530RepUserReqBir = false;
         A530RepUserReqBir = false;
         i530RepUserReqBir = false;
         // A366RepAnoUserId defaults to 1 in all three copies; there is a single n366RepAnoUserId
         // field, so its three assignments all target the same field and it ends false.
         Z366RepAnoUserId = 1;
         n366RepAnoUserId = false;
         A366RepAnoUserId = 1;
         n366RepAnoUserId = false;
         i366RepAnoUserId = 1;
         n366RepAnoUserId = false;
         // RepGenAud becomes the string "None" in the Z, A and i copies; the second group of three
         // assignments writes the same values, so each copy ends as "None".
         Z206RepGenAud = "None";
         A206RepGenAud = "None";
         i206RepGenAud = "None";
         Z206RepGenAud = "None";
         A206RepGenAud = "None";
         i206RepGenAud = "None";
         // The last-name, first-name, email and password requirement flags default to true in
         // every copy, the opposite of the flags set false above.
         Z529RepUserReqLastName = true;
         A529RepUserReqLastName = true;
         i529RepUserReqLastName = true;
         Z528RepUserReqFirstName = true;
         A528RepUserReqFirstName = true;
         i528RepUserReqFirstName = true;
         Z527RepUserReqEmail = true;
         A527RepUserReqEmail = true;
         i527RepUserReqEmail = true;
         Z526RepUserReqPwd = true;
         A526RepUserReqPwd = true;
         i526RepUserReqPwd = true;
         // Numeric defaults are 6 for A548RepUserAttLogLockSession, 4 for
         // A547RepUserAttLogLockUser and 3 for A284RepUserChrMinLog, each written identically to
         // the Z, A and i copies.
         Z548RepUserAttLogLockSession = 6;
         A548RepUserAttLogLockSession = 6;
         i548RepUserAttLogLockSession = 6;
         Z547RepUserAttLogLockUser = 4;
         A547RepUserAttLogLockUser = 4;
         i547RepUserAttLogLockUser = 4;
         Z284RepUserChrMinLog = 3;
         A284RepUserChrMinLog = 3;
         i284RepUserChrMinLog = 3;
         // Each of the three GUID copies gets the result of its own gamgenerateguid call made with
         // the handler's context, rather than one result copied into all three.
         Z285RepGUID = new gamgenerateguid(context).executeUdp( );
         A285RepGUID = new gamgenerateguid(context).executeUdp( );
         i285RepGUID = new gamgenerateguid(context).executeUdp( );
         // The creation date copies come from three separate DateTimeUtil.ServerNow calls with the
         // "DEFAULT" argument, and n404RepCreDate is set false after each, ending false.
         Z404RepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT");
         n404RepCreDate = false;
         A404RepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT");
         n404RepCreDate = false;
         i404RepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT");
         n404RepCreDate = false;
         // The creation user copies come from three separate usergetlogin calls, each with the
         // handler's context, and n405RepCreUser is set false after each.
         Z405RepCreUser = new usergetlogin(context).executeUdp( );
         n405RepCreUser = false;
         A405RepCreUser = new usergetlogin(context).executeUdp( );
         n405RepCreUser = false;
         i405RepCreUser = new usergetlogin(context).executeUdp( );
         n405RepCreUser = false;
         // INITTRN runs only after every default is in place, so anything it reads from the Z, A
         // or i fields or from pr_default already holds its starting value; E120J2 follows it
         // under the user event marker.
         INITTRN();
         /* Execute Start event if defined. */

         /* Execute user event: e120J2 */
         E120J2 ();
         // standaloneNotModal is the final step and runs only once INITTRN and E120J2 have
         // returned.
         standaloneNotModal( ) ;
      }
   }
}
