using System;
using System.Web.UI;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Web;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.WebControls;
using GeneXus.Encryption;
using GeneXus.Reorg;
namespace GAM.API
{
	public partial class repository_bc : GXHttpHandler , IGxSilentTrn
	{
			/// <summary>
			/// Gx_mode is switched to "DSP" only while the numerator row is read and is then
			/// restored, so the caller's mode survives the read. Any status other than 101 counts
			/// as a row found. RcdFound76 is never reset to 0 here, so the caller must clear it
			/// before each read.
			/// </summary>
			protected void ScanKeyLoad0J76( )
			{
				this.sMode76 = Gx_mode;
				Gx_mode = "DSP";
				if ( (pr_default.getStatus(37) != 101) )
				{
					RcdFound76 = 1;
					A363RepNumId = BC000J39_A363RepNumId[0];
					A364RepNumLast = BC000J39_A364RepNumLast[0];
					A365RepNumDate = BC000J39_A365RepNumDate[0];
				}
				Gx_mode = this.sMode76;
			}

			protected void ScanKeyEnd0J76( )
			{
				pr_default.close(37);
			}

			protected void AfterConfirm0J76( )
			{
			}

			protected void BeforeInsert0J76( )
			{
			}

			protected void BeforeUpdate0J76( )
			{
			}

			protected void BeforeDelete0J76( )
			{
			}

			protected void BeforeComplete0J76( )
			{
			}

			protected void BeforeValidate0J76( )
			{
			}

			protected void DisableAttributes0J76( )
			{
			}

			protected void AddRow0J30( )
			{
				VarsToRow30( bcRepository) ;
			}

			protected void ReadRow0J30( )
			{
				RowToVars30( bcRepository, 1) ;
			}

			protected void AddRow0J32( )
			{
				SdtRepository_RepositoryProperties obj32;
				obj32 = new SdtRepository_RepositoryProperties(context);
				VarsToRow32( obj32) ;
				// The row is added to the Num... no, to the Prop collection with 0 as the second
				// argument.
				bcRepository.gxTpr_Prop.Add(obj32, 0);
				// VarsToRow32 copied Gx_mode and nIsMod_32 into the row. These two lines overwrite
				// them, so a row just loaded from the database reads as an existing, unchanged row
				// ("UPD", Modified 0).
				obj32.gxTpr_Mode = "UPD";
				obj32.gxTpr_Modified = 0;
			}

			protected void ReadRow0J32( )
			{
				// The index is raised before the item is read, so with nGXsfl_32_idx at 0 the
				// first call reads item 1. The loops in Load and LoadKey start this index at 1 for
				// their own AddRow pass, so reset it before a ReadRow pass.
				nGXsfl_32_idx = (short)(nGXsfl_32_idx+1);
				RowToVars32( ((SdtRepository_RepositoryProperties)bcRepository.gxTpr_Prop.Item(nGXsfl_32_idx)), 1) ;
			}

			protected void AddRow0J76( )
			{
				SdtRepository_RepositoryNumerators obj76;
				obj76 = new SdtRepository_RepositoryNumerators(context);
				VarsToRow76( obj76) ;
				bcRepository.gxTpr_Num.Add(obj76, 0);
				// Same as the property rows: after the copy, the numerator row is forced to "UPD"
				// with Modified 0, whatever the current mode was.
				obj76.gxTpr_Mode = "UPD";
				obj76.gxTpr_Modified = 0;
			}

			protected void ReadRow0J76( )
			{
				// This index is also raised before the read; the item read is the one after the
				// current index value.
				nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
				RowToVars76( ((SdtRepository_RepositoryNumerators)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx)), 1) ;
			}

			/// <summary>
			/// Resets every non-key column of the repository row to its insert default. The old
			/// values (Z*) are cleared to empty, zero or false, not to the defaults. As a result, a
			/// defaulted field such as RepGenAud "None" never equals its old value on a new row.
			/// </summary>
			protected void InitializeNonKey0J30( )
			{
				A407RepUpdUser = "";
				n407RepUpdUser = false;
				A406RepUpdDate = (DateTime)(DateTime.MinValue);
				n406RepUpdDate = false;
				A456RepDscLocalized = "";
				A200RepVer = "";
				A201RepUpg = "";
				A438RepNameSpace = "";
				A202RepDefAutTypeName = "";
				n202RepDefAutTypeName = false;
				A282RepGenSesSta = "";
				A204RepUserActType = "";
				A205RepUserActTimeOut = 0;
				A308RepUserRemMeType = "";
				A280RepUserRemMeTimeOut = 0;
				A501RepUserRecPwdKeyTimeOut = 0;
				A288RepCanRegUser = false;
				A309RepGiveAnoSes = false;
				A367RepDefRoleId = 0;
				n367RepDefRoleId = false;
				A208RepDefSecPolId = 0;
				n208RepDefSecPolId = false;
				A225RepDsc = "";
				// A new GUID and the current server time are produced on every call. Two calls on
				// the same object therefore give different RepGUID and RepCreDate values.
				A285RepGUID = new gamgenerateguid(context).executeUdp( );
				A206RepGenAud = "None";
				// Sign-up and lockout defaults: login of at least 3 characters, user lockout after
				// 4 attempts, session lockout after 6.
				A284RepUserChrMinLog = 3;
				A547RepUserAttLogLockUser = 4;
				A548RepUserAttLogLockSession = 6;
				// The anonymous user id defaults to 1 and is marked not null.
				A366RepAnoUserId = 1;
				n366RepAnoUserId = false;
				// By default only password, email, first name and last name are required at
				// sign-up. All other profile fields are optional.
				A526RepUserReqPwd = true;
				A527RepUserReqEmail = true;
				A528RepUserReqFirstName = true;
				A529RepUserReqLastName = true;
				A530RepUserReqBir = false;
				A531RepUserReqGen = false;
				A532RepUserReqPhone = false;
				A533RepUserReqAddress = false;
				A534RepUserReqCity = false;
				A535RepUserReqState = false;
				A536RepUserReqCountry = false;
				A537RepUserReqPostCode = false;
				A538RepUserReqLng = false;
				A539RepUserReqTimeZone = false;
				A540RepUserReqPhoto = false;
				A404RepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n404RepCreDate = false;
				A405RepCreUser = new usergetlogin(context).executeUdp( );
				n405RepCreUser = false;
				Z407RepUpdUser = "";
				Z406RepUpdDate = (DateTime)(DateTime.MinValue);
				Z285RepGUID = "";
				Z200RepVer = "";
				Z201RepUpg = "";
				Z438RepNameSpace = "";
				Z206RepGenAud = "";
				Z282RepGenSesSta = "";
				Z204RepUserActType = "";
				Z205RepUserActTimeOut = 0;
				Z308RepUserRemMeType = "";
				Z280RepUserRemMeTimeOut = 0;
				Z501RepUserRecPwdKeyTimeOut = 0;
				Z284RepUserChrMinLog = 0;
				Z547RepUserAttLogLockUser = 0;
				Z548RepUserAttLogLockSession = 0;
				Z288RepCanRegUser = false;
				Z309RepGiveAnoSes = false;
				Z526RepUserReqPwd = false;
				Z527RepUserReqEmail = false;
				Z528RepUserReqFirstName = false;
				Z529RepUserReqLastName = false;
				Z530RepUserReqBir = false;
				Z531RepUserReqGen = false;
				Z532RepUserReqPhone = false;
				Z533RepUserReqAddress = false;
				Z534RepUserReqCity = false;
				Z535RepUserReqState = false;
				Z536RepUserReqCountry = false;
				Z537RepUserReqPostCode = false;
				Z538RepUserReqLng = false;
				Z539RepUserReqTimeZone = false;
				Z540RepUserReqPhoto = false;
				Z225RepDsc = "";
				Z404RepCreDate = (DateTime)(DateTime.MinValue);
				Z405RepCreUser = "";
				Z367RepDefRoleId = 0;
				Z202RepDefAutTypeName = "";
				Z208RepDefSecPolId = 0;
				Z366RepAnoUserId = 0;
			}

			/// <summary>
			/// Clears the key to 0 and then applies the non-key defaults.
			/// </summary>
			protected void InitAll0J30( )
			{
				A1RepId = 0;
				InitializeNonKey0J30( ) ;
			}

			/// <summary>
			/// On insert, the i* values are copied back over the row. This restores the defaults
			/// captured earlier, so values set in between are replaced for these columns only.
			/// Columns not listed keep their current values.
			/// </summary>
			protected void StandaloneModalInsert( )
			{
				A540RepUserReqPhoto = i540RepUserReqPhoto;
				A539RepUserReqTimeZone = i539RepUserReqTimeZone;
				A538RepUserReqLng = i538RepUserReqLng;
				A537RepUserReqPostCode = i537RepUserReqPostCode;
				A536RepUserReqCountry = i536RepUserReqCountry;
				A535RepUserReqState = i535RepUserReqState;
				A534RepUserReqCity = i534RepUserReqCity;
				A533RepUserReqAddress = i533RepUserReqAddress;
				A532RepUserReqPhone = i532RepUserReqPhone;
				A531RepUserReqGen = i531RepUserReqGen;
				A530RepUserReqBir = i530RepUserReqBir;
				A366RepAnoUserId = i366RepAnoUserId;
				n366RepAnoUserId = false;
				A405RepCreUser = i405RepCreUser;
				n405RepCreUser = false;
				A404RepCreDate = i404RepCreDate;
				n404RepCreDate = false;
				A285RepGUID = i285RepGUID;
				A284RepUserChrMinLog = i284RepUserChrMinLog;
				A547RepUserAttLogLockUser = i547RepUserAttLogLockUser;
				A548RepUserAttLogLockSession = i548RepUserAttLogLockSession;
				A526RepUserReqPwd = i526RepUserReqPwd;
				A527RepUserReqEmail = i527RepUserReqEmail;
				A528RepUserReqFirstName = i528RepUserReqFirstName;
				A529RepUserReqLastName = i529RepUserReqLastName;
				A206RepGenAud = i206RepGenAud;
			}

			protected void InitializeNonKey0J32( )
			{
				A227RepPropVal = "";
				Z227RepPropVal = "";
			}

			protected void InitAll0J32( )
			{
				A226RepPropId = "";
				InitializeNonKey0J32( ) ;
			}

			protected void StandaloneModalInsert0J32( )
			{
			}

			protected void InitializeNonKey0J76( )
			{
				A364RepNumLast = 0;
				A365RepNumDate = (DateTime)(DateTime.MinValue);
				Z364RepNumLast = 0;
				Z365RepNumDate = (DateTime)(DateTime.MinValue);
			}

			protected void InitAll0J76( )
			{
				A363RepNumId = "";
				InitializeNonKey0J76( ) ;
			}

			protected void StandaloneModalInsert0J76( )
			{
			}

			/// <summary>
			/// Copies the working fields into the data object. Current values go to the plain
			/// properties, old values to the _Z properties, and null flags to the _N properties as
			/// 0 or 1.
			/// </summary>
			public void VarsToRow30( SdtRepository obj30 )
			{
				obj30.gxTpr_Mode = Gx_mode;
				obj30.gxTpr_Repupduser = A407RepUpdUser;
				obj30.gxTpr_Repupddate = A406RepUpdDate;
				obj30.gxTpr_Repdsclocalized = A456RepDscLocalized;
				obj30.gxTpr_Repver = A200RepVer;
				obj30.gxTpr_Repupg = A201RepUpg;
				obj30.gxTpr_Repnamespace = A438RepNameSpace;
				obj30.gxTpr_Repdefauttypename = A202RepDefAutTypeName;
				obj30.gxTpr_Repgensessta = A282RepGenSesSta;
				obj30.gxTpr_Repuseracttype = A204RepUserActType;
				obj30.gxTpr_Repuseracttimeout = A205RepUserActTimeOut;
				obj30.gxTpr_Repuserremmetype = A308RepUserRemMeType;
				obj30.gxTpr_Repuserremmetimeout = A280RepUserRemMeTimeOut;
				obj30.gxTpr_Repuserrecpwdkeytimeout = A501RepUserRecPwdKeyTimeOut;
				obj30.gxTpr_Repcanreguser = A288RepCanRegUser;
				obj30.gxTpr_Repgiveanoses = A309RepGiveAnoSes;
				obj30.gxTpr_Repdefroleid = A367RepDefRoleId;
				obj30.gxTpr_Repdefsecpolid = A208RepDefSecPolId;
				obj30.gxTpr_Repdsc = A225RepDsc;
				obj30.gxTpr_Repguid = A285RepGUID;
				obj30.gxTpr_Repgenaud = A206RepGenAud;
				obj30.gxTpr_Repuserchrminlog = A284RepUserChrMinLog;
				obj30.gxTpr_Repuserattloglockuser = A547RepUserAttLogLockUser;
				obj30.gxTpr_Repuserattloglocksession = A548RepUserAttLogLockSession;
				obj30.gxTpr_Repanouserid = A366RepAnoUserId;
				obj30.gxTpr_Repuserreqpwd = A526RepUserReqPwd;
				obj30.gxTpr_Repuserreqemail = A527RepUserReqEmail;
				obj30.gxTpr_Repuserreqfirstname = A528RepUserReqFirstName;
				obj30.gxTpr_Repuserreqlastname = A529RepUserReqLastName;
				obj30.gxTpr_Repuserreqbir = A530RepUserReqBir;
				obj30.gxTpr_Repuserreqgen = A531RepUserReqGen;
				obj30.gxTpr_Repuserreqphone = A532RepUserReqPhone;
				obj30.gxTpr_Repuserreqaddress = A533RepUserReqAddress;
				obj30.gxTpr_Repuserreqcity = A534RepUserReqCity;
				obj30.gxTpr_Repuserreqstate = A535RepUserReqState;
				obj30.gxTpr_Repuserreqcountry = A536RepUserReqCountry;
				obj30.gxTpr_Repuserreqpostcode = A537RepUserReqPostCode;
				obj30.gxTpr_Repuserreqlng = A538RepUserReqLng;
				obj30.gxTpr_Repuserreqtimezone = A539RepUserReqTimeZone;
				obj30.gxTpr_Repuserreqphoto = A540RepUserReqPhoto;
				obj30.gxTpr_Repcredate = A404RepCreDate;
				obj30.gxTpr_Repcreuser = A405RepCreUser;
				obj30.gxTpr_Repid = A1RepId;
				obj30.gxTpr_Repid_Z = Z1RepId;
				obj30.gxTpr_Repguid_Z = Z285RepGUID;
				obj30.gxTpr_Repver_Z = Z200RepVer;
				obj30.gxTpr_Repupg_Z = Z201RepUpg;
				obj30.gxTpr_Repnamespace_Z = Z438RepNameSpace;
				obj30.gxTpr_Repdefauttypename_Z = Z202RepDefAutTypeName;
				obj30.gxTpr_Repgenaud_Z = Z206RepGenAud;
				obj30.gxTpr_Repgensessta_Z = Z282RepGenSesSta;
				obj30.gxTpr_Repuseracttype_Z = Z204RepUserActType;
				obj30.gxTpr_Repuseracttimeout_Z = Z205RepUserActTimeOut;
				obj30.gxTpr_Repuserremmetype_Z = Z308RepUserRemMeType;
				obj30.gxTpr_Repuserremmetimeout_Z = Z280RepUserRemMeTimeOut;
				obj30.gxTpr_Repuserrecpwdkeytimeout_Z = Z501RepUserRecPwdKeyTimeOut;
				obj30.gxTpr_Repuserchrminlog_Z = Z284RepUserChrMinLog;
				obj30.gxTpr_Repuserattloglockuser_Z = Z547RepUserAttLogLockUser;
				obj30.gxTpr_Repuserattloglocksession_Z = Z548RepUserAttLogLockSession;
				obj30.gxTpr_Repcanreguser_Z = Z288RepCanRegUser;
				obj30.gxTpr_Repgiveanoses_Z = Z309RepGiveAnoSes;
				obj30.gxTpr_Repanouserid_Z = Z366RepAnoUserId;
				obj30.gxTpr_Repdefroleid_Z = Z367RepDefRoleId;
				obj30.gxTpr_Repdefsecpolid_Z = Z208RepDefSecPolId;
				obj30.gxTpr_Repuserreqpwd_Z = Z526RepUserReqPwd;
				obj30.gxTpr_Repuserreqemail_Z = Z527RepUserReqEmail;
				obj30.gxTpr_Repuserreqfirstname_Z = Z528RepUserReqFirstName;
				obj30.gxTpr_Repuserreqlastname_Z = Z529RepUserReqLastName;
				obj30.gxTpr_Repuserreqbir_Z = Z530RepUserReqBir;
				obj30.gxTpr_Repuserreqgen_Z = Z531RepUserReqGen;
				obj30.gxTpr_Repuserreqphone_Z = Z532RepUserReqPhone;
				obj30.gxTpr_Repuserreqaddress_Z = Z533RepUserReqAddress;
				obj30.gxTpr_Repuserreqcity_Z = Z534RepUserReqCity;
				obj30.gxTpr_Repuserreqstate_Z = Z535RepUserReqState;
				obj30.gxTpr_Repuserreqcountry_Z = Z536RepUserReqCountry;
				obj30.gxTpr_Repuserreqpostcode_Z = Z537RepUserReqPostCode;
				obj30.gxTpr_Repuserreqlng_Z = Z538RepUserReqLng;
				obj30.gxTpr_Repuserreqtimezone_Z = Z539RepUserReqTimeZone;
				obj30.gxTpr_Repuserreqphoto_Z = Z540RepUserReqPhoto;
				obj30.gxTpr_Repdsc_Z = Z225RepDsc;
				obj30.gxTpr_Repdsclocalized_Z = Z456RepDscLocalized;
				obj30.gxTpr_Repcredate_Z = Z404RepCreDate;
				obj30.gxTpr_Repcreuser_Z = Z405RepCreUser;
				obj30.gxTpr_Repupddate_Z = Z406RepUpdDate;
				obj30.gxTpr_Repupduser_Z = Z407RepUpdUser;
				// Each null flag is stored as a short: 1 for true and 0 for false.
				obj30.gxTpr_Repdefauttypename_N = (short)(Convert.ToInt16(n202RepDefAutTypeName));
				obj30.gxTpr_Repanouserid_N = (short)(Convert.ToInt16(n366RepAnoUserId));
				obj30.gxTpr_Repdefroleid_N = (short)(Convert.ToInt16(n367RepDefRoleId));
				obj30.gxTpr_Repdefsecpolid_N = (short)(Convert.ToInt16(n208RepDefSecPolId));
				obj30.gxTpr_Repcredate_N = (short)(Convert.ToInt16(n404RepCreDate));
				obj30.gxTpr_Repcreuser_N = (short)(Convert.ToInt16(n405RepCreUser));
				obj30.gxTpr_Repupddate_N = (short)(Convert.ToInt16(n406RepUpdDate));
				obj30.gxTpr_Repupduser_N = (short)(Convert.ToInt16(n407RepUpdUser));
				// Mode is written at both the start and the end of the copy, so the object always
				// leaves with the current Gx_mode.
				obj30.gxTpr_Mode = Gx_mode;
			}

			public void KeyVarsToRow30( SdtRepository obj30 )
			{
				obj30.gxTpr_Repid = A1RepId;
			}

			/// <summary>
			/// Inverse of VarsToRow30. When forceLoad is not 1, the key and the creation and update
			/// audit fields keep their current values, and only the rest is taken from the object.
			/// </summary>
			public void RowToVars30( SdtRepository obj30 ,
									 int forceLoad )
			{
				// Mode is taken from the object both first and last, so the mode always comes from
				// the object, whatever happens in between.
				Gx_mode = obj30.gxTpr_Mode;
				if ( ( forceLoad == 1 ) )
				{
					A407RepUpdUser = obj30.gxTpr_Repupduser;
					n407RepUpdUser = false;
				}
				if ( ( forceLoad == 1 ) )
				{
					A406RepUpdDate = obj30.gxTpr_Repupddate;
					n406RepUpdDate = false;
				}
				A456RepDscLocalized = obj30.gxTpr_Repdsclocalized;
				A200RepVer = obj30.gxTpr_Repver;
				A201RepUpg = obj30.gxTpr_Repupg;
				A438RepNameSpace = obj30.gxTpr_Repnamespace;
				A202RepDefAutTypeName = obj30.gxTpr_Repdefauttypename;
				// The n* flags cleared in this section are overwritten by the object's _N values
				// further down. The null state that ends up in effect is always the object's.
				n202RepDefAutTypeName = false;
				A282RepGenSesSta = obj30.gxTpr_Repgensessta;
				A204RepUserActType = obj30.gxTpr_Repuseracttype;
				A205RepUserActTimeOut = obj30.gxTpr_Repuseracttimeout;
				A308RepUserRemMeType = obj30.gxTpr_Repuserremmetype;
				A280RepUserRemMeTimeOut = obj30.gxTpr_Repuserremmetimeout;
				A501RepUserRecPwdKeyTimeOut = obj30.gxTpr_Repuserrecpwdkeytimeout;
				A288RepCanRegUser = obj30.gxTpr_Repcanreguser;
				A309RepGiveAnoSes = obj30.gxTpr_Repgiveanoses;
				A367RepDefRoleId = obj30.gxTpr_Repdefroleid;
				n367RepDefRoleId = false;
				A208RepDefSecPolId = obj30.gxTpr_Repdefsecpolid;
				n208RepDefSecPolId = false;
				A225RepDsc = obj30.gxTpr_Repdsc;
				A285RepGUID = obj30.gxTpr_Repguid;
				A206RepGenAud = obj30.gxTpr_Repgenaud;
				A284RepUserChrMinLog = obj30.gxTpr_Repuserchrminlog;
				A547RepUserAttLogLockUser = obj30.gxTpr_Repuserattloglockuser;
				A548RepUserAttLogLockSession = obj30.gxTpr_Repuserattloglocksession;
				A366RepAnoUserId = obj30.gxTpr_Repanouserid;
				n366RepAnoUserId = false;
				A526RepUserReqPwd = obj30.gxTpr_Repuserreqpwd;
				A527RepUserReqEmail = obj30.gxTpr_Repuserreqemail;
				A528RepUserReqFirstName = obj30.gxTpr_Repuserreqfirstname;
				A529RepUserReqLastName = obj30.gxTpr_Repuserreqlastname;
				A530RepUserReqBir = obj30.gxTpr_Repuserreqbir;
				A531RepUserReqGen = obj30.gxTpr_Repuserreqgen;
				A532RepUserReqPhone = obj30.gxTpr_Repuserreqphone;
				A533RepUserReqAddress = obj30.gxTpr_Repuserreqaddress;
				A534RepUserReqCity = obj30.gxTpr_Repuserreqcity;
				A535RepUserReqState = obj30.gxTpr_Repuserreqstate;
				A536RepUserReqCountry = obj30.gxTpr_Repuserreqcountry;
				A537RepUserReqPostCode = obj30.gxTpr_Repuserreqpostcode;
				A538RepUserReqLng = obj30.gxTpr_Repuserreqlng;
				A539RepUserReqTimeZone = obj30.gxTpr_Repuserreqtimezone;
				A540RepUserReqPhoto = obj30.gxTpr_Repuserreqphoto;
				if ( ( forceLoad == 1 ) )
				{
					A404RepCreDate = obj30.gxTpr_Repcredate;
					n404RepCreDate = false;
				}
				if ( ( forceLoad == 1 ) )
				{
					A405RepCreUser = obj30.gxTpr_Repcreuser;
					n405RepCreUser = false;
				}
				if ( ( forceLoad == 1 ) )
				{
					A1RepId = obj30.gxTpr_Repid;
				}
				Z1RepId = obj30.gxTpr_Repid_Z;
				// O1RepId is set from the object's old key, like Z1RepId, even when forceLoad
				// leaves A1RepId unchanged.
				O1RepId = obj30.gxTpr_Repid_Z;
				Z285RepGUID = obj30.gxTpr_Repguid_Z;
				Z200RepVer = obj30.gxTpr_Repver_Z;
				Z201RepUpg = obj30.gxTpr_Repupg_Z;
				Z438RepNameSpace = obj30.gxTpr_Repnamespace_Z;
				Z202RepDefAutTypeName = obj30.gxTpr_Repdefauttypename_Z;
				Z206RepGenAud = obj30.gxTpr_Repgenaud_Z;
				Z282RepGenSesSta = obj30.gxTpr_Repgensessta_Z;
				Z204RepUserActType = obj30.gxTpr_Repuseracttype_Z;
				Z205RepUserActTimeOut = obj30.gxTpr_Repuseracttimeout_Z;
				Z308RepUserRemMeType = obj30.gxTpr_Repuserremmetype_Z;
				Z280RepUserRemMeTimeOut = obj30.gxTpr_Repuserremmetimeout_Z;
				Z501RepUserRecPwdKeyTimeOut = obj30.gxTpr_Repuserrecpwdkeytimeout_Z;
				Z284RepUserChrMinLog = obj30.gxTpr_Repuserchrminlog_Z;
				Z547RepUserAttLogLockUser = obj30.gxTpr_Repuserattloglockuser_Z;
				Z548RepUserAttLogLockSession = obj30.gxTpr_Repuserattloglocksession_Z;
				Z288RepCanRegUser = obj30.gxTpr_Repcanreguser_Z;
				Z309RepGiveAnoSes = obj30.gxTpr_Repgiveanoses_Z;
				Z366RepAnoUserId = obj30.gxTpr_Repanouserid_Z;
				Z367RepDefRoleId = obj30.gxTpr_Repdefroleid_Z;
				Z208RepDefSecPolId = obj30.gxTpr_Repdefsecpolid_Z;
				Z526RepUserReqPwd = obj30.gxTpr_Repuserreqpwd_Z;
				Z527RepUserReqEmail = obj30.gxTpr_Repuserreqemail_Z;
				Z528RepUserReqFirstName = obj30.gxTpr_Repuserreqfirstname_Z;
				Z529RepUserReqLastName = obj30.gxTpr_Repuserreqlastname_Z;
				Z530RepUserReqBir = obj30.gxTpr_Repuserreqbir_Z;
				Z531RepUserReqGen = obj30.gxTpr_Repuserreqgen_Z;
				Z532RepUserReqPhone = obj30.gxTpr_Repuserreqphone_Z;
				Z533RepUserReqAddress = obj30.gxTpr_Repuserreqaddress_Z;
				Z534RepUserReqCity = obj30.gxTpr_Repuserreqcity_Z;
				Z535RepUserReqState = obj30.gxTpr_Repuserreqstate_Z;
				Z536RepUserReqCountry = obj30.gxTpr_Repuserreqcountry_Z;
				Z537RepUserReqPostCode = obj30.gxTpr_Repuserreqpostcode_Z;
				Z538RepUserReqLng = obj30.gxTpr_Repuserreqlng_Z;
				Z539RepUserReqTimeZone = obj30.gxTpr_Repuserreqtimezone_Z;
				Z540RepUserReqPhoto = obj30.gxTpr_Repuserreqphoto_Z;
				Z225RepDsc = obj30.gxTpr_Repdsc_Z;
				Z456RepDscLocalized = obj30.gxTpr_Repdsclocalized_Z;
				Z404RepCreDate = obj30.gxTpr_Repcredate_Z;
				Z405RepCreUser = obj30.gxTpr_Repcreuser_Z;
				Z406RepUpdDate = obj30.gxTpr_Repupddate_Z;
				Z407RepUpdUser = obj30.gxTpr_Repupduser_Z;
				// Any non-zero _N value reads as null.
				n202RepDefAutTypeName = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefauttypename_N));
				n366RepAnoUserId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repanouserid_N));
				n367RepDefRoleId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefroleid_N));
				n208RepDefSecPolId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefsecpolid_N));
				n404RepCreDate = (bool)(Convert.ToBoolean(obj30.gxTpr_Repcredate_N));
				n405RepCreUser = (bool)(Convert.ToBoolean(obj30.gxTpr_Repcreuser_N));
				n406RepUpdDate = (bool)(Convert.ToBoolean(obj30.gxTpr_Repupddate_N));
				n407RepUpdUser = (bool)(Convert.ToBoolean(obj30.gxTpr_Repupduser_N));
				Gx_mode = obj30.gxTpr_Mode;
			}

			public void VarsToRow32( SdtRepository_RepositoryProperties obj32 )
			{
				obj32.gxTpr_Mode = Gx_mode;
				obj32.gxTpr_Reppropval = A227RepPropVal;
				obj32.gxTpr_Reppropid = A226RepPropId;
				obj32.gxTpr_Reppropid_Z = Z226RepPropId;
				obj32.gxTpr_Reppropval_Z = Z227RepPropVal;
				obj32.gxTpr_Modified = nIsMod_32;
			}

			public void KeyVarsToRow32( SdtRepository_RepositoryProperties obj32 )
			{
				obj32.gxTpr_Reppropid = A226RepPropId;
			}

			// RowToVars32 to Load stand in 003_GAMAPI/src/REPOSITORY_BC.LoadSave.cs as well; that copy is built.
#if REPOSITORY_BC_162_ROWS
			public void RowToVars32( SdtRepository_RepositoryProperties obj32 ,
									 int forceLoad )
			{
				Gx_mode = obj32.gxTpr_Mode;
				A227RepPropVal = obj32.gxTpr_Reppropval;
				A226RepPropId = obj32.gxTpr_Reppropid;
				Z226RepPropId = obj32.gxTpr_Reppropid_Z;
				Z227RepPropVal = obj32.gxTpr_Reppropval_Z;
				nIsMod_32 = obj32.gxTpr_Modified;
			}

			public void VarsToRow76( SdtRepository_RepositoryNumerators obj76 )
			{
				obj76.gxTpr_Mode = Gx_mode;
				obj76.gxTpr_Repnumlast = A364RepNumLast;
				obj76.gxTpr_Repnumdate = A365RepNumDate;
				obj76.gxTpr_Repnumid = A363RepNumId;
				obj76.gxTpr_Repnumid_Z = Z363RepNumId;
				obj76.gxTpr_Repnumlast_Z = Z364RepNumLast;
				obj76.gxTpr_Repnumdate_Z = Z365RepNumDate;
				obj76.gxTpr_Modified = nIsMod_76;
			}

			public void KeyVarsToRow76( SdtRepository_RepositoryNumerators obj76 )
			{
				obj76.gxTpr_Repnumid = A363RepNumId;
			}

			public void RowToVars76( SdtRepository_RepositoryNumerators obj76 ,
									 int forceLoad )
			{
				Gx_mode = obj76.gxTpr_Mode;
				A364RepNumLast = obj76.gxTpr_Repnumlast;
				A365RepNumDate = obj76.gxTpr_Repnumdate;
				A363RepNumId = obj76.gxTpr_Repnumid;
				Z363RepNumId = obj76.gxTpr_Repnumid_Z;
				Z364RepNumLast = obj76.gxTpr_Repnumlast_Z;
				Z365RepNumDate = obj76.gxTpr_Repnumdate_Z;
				nIsMod_76 = obj76.gxTpr_Modified;
			}

			/// <summary>
			/// Loads the repository with the given key, together with its property and numerator
			/// rows, into bcRepository. Messages go to the local list while loading, and the
			/// caller's list is restored at the end.
			/// </summary>
			public void LoadKey( Object[] obj )
			{
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				A1RepId = (int)getParm(obj,0);
				AnyError = 0;
				// Only the local message list is cleared here. The caller's list was swapped out
				// just before this and is not touched.
				context.GX_msglist.removeAllItems();
				InitializeNonKey0J30( ) ;
				ScanKeyStart0J30( ) ;
				// If no row is found, the object is returned in "INS" mode with defaults and a
				// key-not-found error. If a row is found, the mode is "UPD" and the old key is set
				// to the loaded key.
				if ( RcdFound30 == 0 )
				{
					Gx_mode = "INS";
				}
				else
				{
					Gx_mode = "UPD";
					Z1RepId = A1RepId;
					O1RepId = A1RepId;
				}
				ZM0J30( -35) ;
				OnLoadActions0J30( ) ;
				AddRow0J30( ) ;
				// Both sublists are always cleared, and they are refilled only when the parent row
				// exists, so a missing key leaves both lists empty.
				bcRepository.gxTpr_Prop.ClearCollection();
				if ( RcdFound30 == 1 )
				{
					ScanKeyStart0J32( ) ;
					// The row index starts at 1 and is raised once per row read. With 3 properties
					// it ends at 4.
					nGXsfl_32_idx = 1;
					while ( RcdFound32 != 0 )
					{
						Z1RepId = A1RepId;
						Z226RepPropId = A226RepPropId;
						ZM0J32( -40) ;
						OnLoadActions0J32( ) ;
						nRcdExists_32 = 1;
						// Every row is marked as existing and unmodified, so a save that follows
						// without changes does not write these rows.
						nIsMod_32 = 0;
						AddRow0J32( ) ;
						nGXsfl_32_idx = (short)(nGXsfl_32_idx+1);
						ScanKeyNext0J32( ) ;
					}
					ScanKeyEnd0J32( ) ;
				}
				bcRepository.gxTpr_Num.ClearCollection();
				if ( RcdFound30 == 1 )
				{
					ScanKeyStart0J76( ) ;
					nGXsfl_76_idx = 1;
					while ( RcdFound76 != 0 )
					{
						Z1RepId = A1RepId;
						Z363RepNumId = A363RepNumId;
						ZM0J76( -41) ;
						OnLoadActions0J76( ) ;
						nRcdExists_76 = 1;
						nIsMod_76 = 0;
						AddRow0J76( ) ;
						nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
						ScanKeyNext0J76( ) ;
					}
					ScanKeyEnd0J76( ) ;
				}
				// The parent scan is closed only after both child scans are done.
				ScanKeyEnd0J30( ) ;
				if ( RcdFound30 == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
					AnyError = 1;
				}
				context.GX_msglist = BackMsgLst;
			}

			/// <summary>
			/// Same as LoadKey, except that the key comes from bcRepository itself. RowToVars30 is
			/// called with forceLoad 0, so A1RepId keeps its current field value, while Z1RepId and
			/// O1RepId are taken from the object.
			/// </summary>
			public void Load( )
			{
				AnyError = 0;
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				context.GX_msglist.removeAllItems();
				RowToVars30( bcRepository, 0) ;
				ScanKeyStart0J30( ) ;
				if ( RcdFound30 == 0 )
				{
					Gx_mode = "INS";
				}
				else
				{
					Gx_mode = "UPD";
					Z1RepId = A1RepId;
					O1RepId = A1RepId;
				}
				ZM0J30( -35) ;
				OnLoadActions0J30( ) ;
				AddRow0J30( ) ;
				bcRepository.gxTpr_Prop.ClearCollection();
				if ( RcdFound30 == 1 )
				{
					ScanKeyStart0J32( ) ;
					nGXsfl_32_idx = 1;
					while ( RcdFound32 != 0 )
					{
						Z1RepId = A1RepId;
						Z226RepPropId = A226RepPropId;
						ZM0J32( -40) ;
						OnLoadActions0J32( ) ;
						nRcdExists_32 = 1;
						nIsMod_32 = 0;
						AddRow0J32( ) ;
						nGXsfl_32_idx = (short)(nGXsfl_32_idx+1);
						ScanKeyNext0J32( ) ;
					}
					ScanKeyEnd0J32( ) ;
				}
				bcRepository.gxTpr_Num.ClearCollection();
				if ( RcdFound30 == 1 )
				{
					ScanKeyStart0J76( ) ;
					nGXsfl_76_idx = 1;
					while ( RcdFound76 != 0 )
					{
						Z1RepId = A1RepId;
						Z363RepNumId = A363RepNumId;
						ZM0J76( -41) ;
						OnLoadActions0J76( ) ;
						nRcdExists_76 = 1;
						nIsMod_76 = 0;
						AddRow0J76( ) ;
						nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
						ScanKeyNext0J76( ) ;
					}
					ScanKeyEnd0J76( ) ;
				}
				ScanKeyEnd0J30( ) ;
				if ( RcdFound30 == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
					AnyError = 1;
				}
				// Restoring the list leaves any key-not-found error on the local list, not on the
				// caller's.
				context.GX_msglist = BackMsgLst;
			}
#endif

	}
}
