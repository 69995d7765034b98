/*
 * Exposes the values of a repository record as properties that XML and SOAP serializers read and
 * write under fixed element names, each backed by a field of this class. Changing the key through
 * the RepId setter is the one place with side effects: it puts the record back into insert mode,
 * clears the stored _Z values and marks every line of the three line collections as inserted and
 * modified. Several optional values keep a separate _N flag: their setter clears it, SetNull sets
 * it to 1 and blanks the value, and IsNull reads it back. The three line collections are created
 * empty on first read, and the two date values each have a string form for serializers and a
 * DateTime form for code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
	{
		/// <summary>
		/// Key of the record. The getter hands back the stored field. The setter compares the
		/// incoming key with the stored one before anything is assigned, so the reset below only
		/// runs on a real change. For example, setting 5 when the key is already 5 leaves the mode
		/// and every _Z value untouched, while setting 7 runs the whole reset first and then stores
		/// 7.
		/// </summary>
		[SoapElement(ElementName="RepId" )]
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid
		{
			get { 
				return gxTv_SdtRepository_Repid ;
			}
			set { 
				// Another key is another record: the mode drops back to insert, the old values go
				// and the lines follow into insert mode.
				if ( gxTv_SdtRepository_Repid != value )
				{
					// The mode is overwritten whatever it held before, including a mode read from
					// the database, so the next save of this object is treated as an insert.
					gxTv_SdtRepository_Mode = "INS";
					// Every _Z value is cleared, one call per value, and none of them is skipped.
					// The _Z SetNull methods shown further down reset numbers to 0 and strings to
					// "", and their IsNull always returns false, so afterwards a cleared snapshot
					// looks the same as a stored 0 or empty string.
					this.gxTv_SdtRepository_Repid_Z_SetNull();
					this.gxTv_SdtRepository_Repguid_Z_SetNull();
					this.gxTv_SdtRepository_Repver_Z_SetNull();
					this.gxTv_SdtRepository_Repupg_Z_SetNull();
					this.gxTv_SdtRepository_Repnamespace_Z_SetNull();
					this.gxTv_SdtRepository_Repname_Z_SetNull();
					this.gxTv_SdtRepository_Repdsc_Z_SetNull();
					this.gxTv_SdtRepository_Repdefauttypename_Z_SetNull();
					this.gxTv_SdtRepository_Repuseridentification_Z_SetNull();
					this.gxTv_SdtRepository_Repallowoauthaccess_Z_SetNull();
					this.gxTv_SdtRepository_Repgenaud_Z_SetNull();
					this.gxTv_SdtRepository_Repgensessta_Z_SetNull();
					this.gxTv_SdtRepository_Repuseremailunique_Z_SetNull();
					this.gxTv_SdtRepository_Repkeepsesonlyoriip_Z_SetNull();
					this.gxTv_SdtRepository_Repuseracttype_Z_SetNull();
					this.gxTv_SdtRepository_Repuseracttimeout_Z_SetNull();
					this.gxTv_SdtRepository_Repuserremmetype_Z_SetNull();
					this.gxTv_SdtRepository_Repuserremmetimeout_Z_SetNull();
					this.gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z_SetNull();
					this.gxTv_SdtRepository_Repuserchrminlog_Z_SetNull();
					this.gxTv_SdtRepository_Repuserattloglockuser_Z_SetNull();
					this.gxTv_SdtRepository_Repuserattloglocksession_Z_SetNull();
					this.gxTv_SdtRepository_Repusersessioncachetimeout_Z_SetNull();
					this.gxTv_SdtRepository_Repuseremailsecadm_Z_SetNull();
					this.gxTv_SdtRepository_Repusertimetounblock_Z_SetNull();
					this.gxTv_SdtRepository_Repcanreguser_Z_SetNull();
					this.gxTv_SdtRepository_Repgiveanoses_Z_SetNull();
					this.gxTv_SdtRepository_Repanouserguid_Z_SetNull();
					this.gxTv_SdtRepository_Repanousersdroleid_Z_SetNull();
					this.gxTv_SdtRepository_Repdefroleid_Z_SetNull();
					this.gxTv_SdtRepository_Repdefsecpolid_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqpwd_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqemail_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqfirstname_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqlastname_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqbir_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqgen_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqphone_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqaddress_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqcity_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqstate_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqcountry_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqpostcode_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqlng_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqtimezone_Z_SetNull();
					this.gxTv_SdtRepository_Repuserreqphoto_Z_SetNull();
					this.gxTv_SdtRepository_Repcredate_Z_SetNull();
					this.gxTv_SdtRepository_Repcreuser_Z_SetNull();
					this.gxTv_SdtRepository_Repupddate_Z_SetNull();
					this.gxTv_SdtRepository_Repupduser_Z_SetNull();
					// The line collections are only created when one of their getters is read, so
					// any of them can still be null here. Without this check the loop would throw
					// on Count; when the field is null there are simply no lines to mark.
					if ( gxTv_SdtRepository_Lng != null )
					{
						// The collection is indexed from 1, so the loop runs from 1 up to and
						// including Count. With three lines, Item(1), Item(2) and Item(3) are
						// visited and none is skipped. An empty collection runs the loop zero
						// times.
						for ( short i = 1 ; i <= gxTv_SdtRepository_Lng.Count ; i++ )
						{
							SdtRepository_Language line = (SdtRepository_Language)gxTv_SdtRepository_Lng.Item(i);
							// Each line gets mode INS and Modified set to 1, so the lines are
							// written again under the new key together with the header, not left
							// pointing at the old one.
							line.gxTpr_Mode = "INS";
							line.gxTpr_Modified = 1;
						}
					}
					// Same treatment for the property lines: skipped while the collection is still
					// null, otherwise each line is switched to insert and flagged as modified.
					if ( gxTv_SdtRepository_Prop != null )
					{
						for ( short i = 1 ; i <= gxTv_SdtRepository_Prop.Count ; i++ )
						{
							SdtRepository_Property line = (SdtRepository_Property)gxTv_SdtRepository_Prop.Item(i);
							line.gxTpr_Mode = "INS";
							line.gxTpr_Modified = 1;
						}
					}
					// Same treatment for the numerator lines, with the same null check and the
					// same 1-based loop.
					if ( gxTv_SdtRepository_Num != null )
					{
						for ( short i = 1 ; i <= gxTv_SdtRepository_Num.Count ; i++ )
						{
							SdtRepository_Numerator line = (SdtRepository_Numerator)gxTv_SdtRepository_Num.Item(i);
							line.gxTpr_Mode = "INS";
							line.gxTpr_Modified = 1;
						}
					}
				}
				// The new key is stored in every case, whether or not the reset above ran.
				gxTv_SdtRepository_Repid = value;
			}
		}

		/// <summary>
		/// Plain pass-through property. Unlike RepId, changing it has no effect on the mode, the _Z
		/// values or any lines.
		/// </summary>
		[SoapElement(ElementName="RepGUID" )]
		[XmlElement(ElementName="RepGUID")]
		public string gxTpr_Repguid
		{
			get { 
				return gxTv_SdtRepository_Repguid ;
			}
			set { 
				gxTv_SdtRepository_Repguid = value;
			}
		}

		[SoapElement(ElementName="RepVer" )]
		[XmlElement(ElementName="RepVer")]
		public string gxTpr_Repver
		{
			get { 
				return gxTv_SdtRepository_Repver ;
			}
			set { 
				gxTv_SdtRepository_Repver = value;
			}
		}

		[SoapElement(ElementName="RepUpg" )]
		[XmlElement(ElementName="RepUpg")]
		public string gxTpr_Repupg
		{
			get { 
				return gxTv_SdtRepository_Repupg ;
			}
			set { 
				gxTv_SdtRepository_Repupg = value;
			}
		}

		[SoapElement(ElementName="RepNameSpace" )]
		[XmlElement(ElementName="RepNameSpace")]
		public string gxTpr_Repnamespace
		{
			get { 
				return gxTv_SdtRepository_Repnamespace ;
			}
			set { 
				gxTv_SdtRepository_Repnamespace = value;
			}
		}

		[SoapElement(ElementName="RepName" )]
		[XmlElement(ElementName="RepName")]
		public string gxTpr_Repname
		{
			get { 
				return gxTv_SdtRepository_Repname ;
			}
			set { 
				gxTv_SdtRepository_Repname = value;
			}
		}

		[SoapElement(ElementName="RepDsc" )]
		[XmlElement(ElementName="RepDsc")]
		public string gxTpr_Repdsc
		{
			// Text value with a separate null flag. The getter returns only the text and never
			// looks at the flag.
			get { 
				return gxTv_SdtRepository_Repdsc ;
			}
			set { 
				// The flag is cleared before the value is stored, so any assignment, even of an
				// empty string, counts as not null.
				gxTv_SdtRepository_Repdsc_N = 0;
				gxTv_SdtRepository_Repdsc = value;
			}
		}

		/// <summary>
		/// Marks the value as null by setting the flag to 1 and storing "". The getter therefore
		/// returns "", not null; callers who need to know whether the value is null must call
		/// IsNull.
		/// </summary>
		public void gxTv_SdtRepository_Repdsc_SetNull()
		{
			gxTv_SdtRepository_Repdsc_N = 1;
			gxTv_SdtRepository_Repdsc = "";
			return  ;
		}

		/// <summary>
		/// True only when the flag is exactly 1. That is the case after SetNull, until the setter
		/// is used again.
		/// </summary>
		public bool gxTv_SdtRepository_Repdsc_IsNull()
		{
			return (gxTv_SdtRepository_Repdsc_N==1) ;
		}

		/// <summary>
		/// Follows the same flag pattern as RepDsc: the setter clears the flag, SetNull sets it to
		/// 1 and stores "", and IsNull reads the flag.
		/// </summary>
		[SoapElement(ElementName="RepDefAutTypeName" )]
		[XmlElement(ElementName="RepDefAutTypeName")]
		public string gxTpr_Repdefauttypename
		{
			get { 
				return gxTv_SdtRepository_Repdefauttypename ;
			}
			set { 
				gxTv_SdtRepository_Repdefauttypename_N = 0;
				gxTv_SdtRepository_Repdefauttypename = value;
			}
		}

		public void gxTv_SdtRepository_Repdefauttypename_SetNull()
		{
			gxTv_SdtRepository_Repdefauttypename_N = 1;
			gxTv_SdtRepository_Repdefauttypename = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefauttypename_IsNull()
		{
			return (gxTv_SdtRepository_Repdefauttypename_N==1) ;
		}

		[SoapElement(ElementName="RepUserIdentification" )]
		[XmlElement(ElementName="RepUserIdentification")]
		public string gxTpr_Repuseridentification
		{
			get { 
				return gxTv_SdtRepository_Repuseridentification ;
			}
			set { 
				gxTv_SdtRepository_Repuseridentification = value;
			}
		}

		/// <summary>
		/// Boolean settings like this one have no null flag; a value that was never set reads as
		/// false.
		/// </summary>
		[SoapElement(ElementName="RepAllowOauthAccess" )]
		[XmlElement(ElementName="RepAllowOauthAccess")]
		public bool gxTpr_Repallowoauthaccess
		{
			get { 
				return gxTv_SdtRepository_Repallowoauthaccess ;
			}
			set { 
				gxTv_SdtRepository_Repallowoauthaccess = value;
			}
		}

		[SoapElement(ElementName="RepGenAud" )]
		[XmlElement(ElementName="RepGenAud")]
		public string gxTpr_Repgenaud
		{
			get { 
				return gxTv_SdtRepository_Repgenaud ;
			}
			set { 
				gxTv_SdtRepository_Repgenaud = value;
			}
		}

		[SoapElement(ElementName="RepGenSesSta" )]
		[XmlElement(ElementName="RepGenSesSta")]
		public string gxTpr_Repgensessta
		{
			get { 
				return gxTv_SdtRepository_Repgensessta ;
			}
			set { 
				gxTv_SdtRepository_Repgensessta = value;
			}
		}

		[SoapElement(ElementName="RepUserEmailUnique" )]
		[XmlElement(ElementName="RepUserEmailUnique")]
		public bool gxTpr_Repuseremailunique
		{
			get { 
				return gxTv_SdtRepository_Repuseremailunique ;
			}
			set { 
				gxTv_SdtRepository_Repuseremailunique = value;
			}
		}

		[SoapElement(ElementName="RepKeepSesOnlyOriIP" )]
		[XmlElement(ElementName="RepKeepSesOnlyOriIP")]
		public bool gxTpr_Repkeepsesonlyoriip
		{
			get { 
				return gxTv_SdtRepository_Repkeepsesonlyoriip ;
			}
			set { 
				gxTv_SdtRepository_Repkeepsesonlyoriip = value;
			}
		}

		[SoapElement(ElementName="RepUserActType" )]
		[XmlElement(ElementName="RepUserActType")]
		public string gxTpr_Repuseracttype
		{
			get { 
				return gxTv_SdtRepository_Repuseracttype ;
			}
			set { 
				gxTv_SdtRepository_Repuseracttype = value;
			}
		}

		/// <summary>
		/// Numeric settings are stored as short with no range check in the setter, so any value
		/// from -32768 to 32767 is accepted as given, including 0 and negative numbers.
		/// </summary>
		[SoapElement(ElementName="RepUserActTimeOut" )]
		[XmlElement(ElementName="RepUserActTimeOut")]
		public short gxTpr_Repuseracttimeout
		{
			get { 
				return gxTv_SdtRepository_Repuseracttimeout ;
			}
			set { 
				gxTv_SdtRepository_Repuseracttimeout = value;
			}
		}

		[SoapElement(ElementName="RepUserRemMeType" )]
		[XmlElement(ElementName="RepUserRemMeType")]
		public string gxTpr_Repuserremmetype
		{
			get { 
				return gxTv_SdtRepository_Repuserremmetype ;
			}
			set { 
				gxTv_SdtRepository_Repuserremmetype = value;
			}
		}

		[SoapElement(ElementName="RepUserRemMeTimeOut" )]
		[XmlElement(ElementName="RepUserRemMeTimeOut")]
		public short gxTpr_Repuserremmetimeout
		{
			get { 
				return gxTv_SdtRepository_Repuserremmetimeout ;
			}
			set { 
				gxTv_SdtRepository_Repuserremmetimeout = value;
			}
		}

		[SoapElement(ElementName="RepUserRecPwdKeyTimeOut" )]
		[XmlElement(ElementName="RepUserRecPwdKeyTimeOut")]
		public short gxTpr_Repuserrecpwdkeytimeout
		{
			get { 
				return gxTv_SdtRepository_Repuserrecpwdkeytimeout ;
			}
			set { 
				gxTv_SdtRepository_Repuserrecpwdkeytimeout = value;
			}
		}

		[SoapElement(ElementName="RepUserChrMinLog" )]
		[XmlElement(ElementName="RepUserChrMinLog")]
		public short gxTpr_Repuserchrminlog
		{
			get { 
				return gxTv_SdtRepository_Repuserchrminlog ;
			}
			set { 
				gxTv_SdtRepository_Repuserchrminlog = value;
			}
		}

		[SoapElement(ElementName="RepUserAttLogLockUser" )]
		[XmlElement(ElementName="RepUserAttLogLockUser")]
		public short gxTpr_Repuserattloglockuser
		{
			get { 
				return gxTv_SdtRepository_Repuserattloglockuser ;
			}
			set { 
				gxTv_SdtRepository_Repuserattloglockuser = value;
			}
		}

		[SoapElement(ElementName="RepUserAttLogLockSession" )]
		[XmlElement(ElementName="RepUserAttLogLockSession")]
		public short gxTpr_Repuserattloglocksession
		{
			get { 
				return gxTv_SdtRepository_Repuserattloglocksession ;
			}
			set { 
				gxTv_SdtRepository_Repuserattloglocksession = value;
			}
		}

		[SoapElement(ElementName="RepUserSessionCacheTimeout" )]
		[XmlElement(ElementName="RepUserSessionCacheTimeout")]
		public short gxTpr_Repusersessioncachetimeout
		{
			get { 
				return gxTv_SdtRepository_Repusersessioncachetimeout ;
			}
			set { 
				gxTv_SdtRepository_Repusersessioncachetimeout = value;
			}
		}

		/// <summary>
		/// Optional text value with the same null-flag pattern as RepDsc.
		/// </summary>
		[SoapElement(ElementName="RepUserEmailSecAdm" )]
		[XmlElement(ElementName="RepUserEmailSecAdm")]
		public string gxTpr_Repuseremailsecadm
		{
			get { 
				return gxTv_SdtRepository_Repuseremailsecadm ;
			}
			set { 
				gxTv_SdtRepository_Repuseremailsecadm_N = 0;
				gxTv_SdtRepository_Repuseremailsecadm = value;
			}
		}

		public void gxTv_SdtRepository_Repuseremailsecadm_SetNull()
		{
			gxTv_SdtRepository_Repuseremailsecadm_N = 1;
			gxTv_SdtRepository_Repuseremailsecadm = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repuseremailsecadm_IsNull()
		{
			return (gxTv_SdtRepository_Repuseremailsecadm_N==1) ;
		}

		[SoapElement(ElementName="RepUserTimeToUnblock" )]
		[XmlElement(ElementName="RepUserTimeToUnblock")]
		public short gxTpr_Repusertimetounblock
		{
			get { 
				return gxTv_SdtRepository_Repusertimetounblock ;
			}
			set { 
				gxTv_SdtRepository_Repusertimetounblock = value;
			}
		}

		[SoapElement(ElementName="RepCanRegUser" )]
		[XmlElement(ElementName="RepCanRegUser")]
		public bool gxTpr_Repcanreguser
		{
			get { 
				return gxTv_SdtRepository_Repcanreguser ;
			}
			set { 
				gxTv_SdtRepository_Repcanreguser = value;
			}
		}

		[SoapElement(ElementName="RepGiveAnoSes" )]
		[XmlElement(ElementName="RepGiveAnoSes")]
		public bool gxTpr_Repgiveanoses
		{
			get { 
				return gxTv_SdtRepository_Repgiveanoses ;
			}
			set { 
				gxTv_SdtRepository_Repgiveanoses = value;
			}
		}

		/// <summary>
		/// Optional text value with a null flag: the setter clears it, and SetNull sets it to 1 and
		/// stores "".
		/// </summary>
		[SoapElement(ElementName="RepAnoUserGUID" )]
		[XmlElement(ElementName="RepAnoUserGUID")]
		public string gxTpr_Repanouserguid
		{
			get { 
				return gxTv_SdtRepository_Repanouserguid ;
			}
			set { 
				gxTv_SdtRepository_Repanouserguid_N = 0;
				gxTv_SdtRepository_Repanouserguid = value;
			}
		}

		public void gxTv_SdtRepository_Repanouserguid_SetNull()
		{
			gxTv_SdtRepository_Repanouserguid_N = 1;
			gxTv_SdtRepository_Repanouserguid = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repanouserguid_IsNull()
		{
			return (gxTv_SdtRepository_Repanouserguid_N==1) ;
		}

		/// <summary>
		/// Optional long value. SetNull stores 0 and sets the flag, so the getter alone cannot tell
		/// a null from a real 0. Calling SetNull gives IsNull true, while setting 0 through the
		/// setter gives IsNull false.
		/// </summary>
		[SoapElement(ElementName="RepAnoUserSDRoleId" )]
		[XmlElement(ElementName="RepAnoUserSDRoleId")]
		public long gxTpr_Repanousersdroleid
		{
			get { 
				return gxTv_SdtRepository_Repanousersdroleid ;
			}
			set { 
				gxTv_SdtRepository_Repanousersdroleid_N = 0;
				gxTv_SdtRepository_Repanousersdroleid = value;
			}
		}

		public void gxTv_SdtRepository_Repanousersdroleid_SetNull()
		{
			gxTv_SdtRepository_Repanousersdroleid_N = 1;
			gxTv_SdtRepository_Repanousersdroleid = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repanousersdroleid_IsNull()
		{
			return (gxTv_SdtRepository_Repanousersdroleid_N==1) ;
		}

		/// <summary>
		/// Same pattern for a long value: SetNull stores 0 and sets the flag; the setter clears the
		/// flag before storing.
		/// </summary>
		[SoapElement(ElementName="RepDefRoleId" )]
		[XmlElement(ElementName="RepDefRoleId")]
		public long gxTpr_Repdefroleid
		{
			get { 
				return gxTv_SdtRepository_Repdefroleid ;
			}
			set { 
				gxTv_SdtRepository_Repdefroleid_N = 0;
				gxTv_SdtRepository_Repdefroleid = value;
			}
		}

		public void gxTv_SdtRepository_Repdefroleid_SetNull()
		{
			gxTv_SdtRepository_Repdefroleid_N = 1;
			gxTv_SdtRepository_Repdefroleid = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefroleid_IsNull()
		{
			return (gxTv_SdtRepository_Repdefroleid_N==1) ;
		}

		/// <summary>
		/// Same pattern for an int value: SetNull resets it to 0 and sets the flag.
		/// </summary>
		[SoapElement(ElementName="RepDefSecPolId" )]
		[XmlElement(ElementName="RepDefSecPolId")]
		public int gxTpr_Repdefsecpolid
		{
			get { 
				return gxTv_SdtRepository_Repdefsecpolid ;
			}
			set { 
				gxTv_SdtRepository_Repdefsecpolid_N = 0;
				gxTv_SdtRepository_Repdefsecpolid = value;
			}
		}

		public void gxTv_SdtRepository_Repdefsecpolid_SetNull()
		{
			gxTv_SdtRepository_Repdefsecpolid_N = 1;
			gxTv_SdtRepository_Repdefsecpolid = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefsecpolid_IsNull()
		{
			return (gxTv_SdtRepository_Repdefsecpolid_N==1) ;
		}

		/// <summary>
		/// The following boolean values are plain pass-throughs with no null flag, no side effects
		/// and no checks.
		/// </summary>
		[SoapElement(ElementName="RepUserReqPwd" )]
		[XmlElement(ElementName="RepUserReqPwd")]
		public bool gxTpr_Repuserreqpwd
		{
			get { 
				return gxTv_SdtRepository_Repuserreqpwd ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqpwd = value;
			}
		}

		[SoapElement(ElementName="RepUserReqEmail" )]
		[XmlElement(ElementName="RepUserReqEmail")]
		public bool gxTpr_Repuserreqemail
		{
			get { 
				return gxTv_SdtRepository_Repuserreqemail ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqemail = value;
			}
		}

		[SoapElement(ElementName="RepUserReqFirstName" )]
		[XmlElement(ElementName="RepUserReqFirstName")]
		public bool gxTpr_Repuserreqfirstname
		{
			get { 
				return gxTv_SdtRepository_Repuserreqfirstname ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqfirstname = value;
			}
		}

		[SoapElement(ElementName="RepUserReqLastName" )]
		[XmlElement(ElementName="RepUserReqLastName")]
		public bool gxTpr_Repuserreqlastname
		{
			get { 
				return gxTv_SdtRepository_Repuserreqlastname ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqlastname = value;
			}
		}

		[SoapElement(ElementName="RepUserReqBir" )]
		[XmlElement(ElementName="RepUserReqBir")]
		public bool gxTpr_Repuserreqbir
		{
			get { 
				return gxTv_SdtRepository_Repuserreqbir ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqbir = value;
			}
		}

		[SoapElement(ElementName="RepUserReqGen" )]
		[XmlElement(ElementName="RepUserReqGen")]
		public bool gxTpr_Repuserreqgen
		{
			get { 
				return gxTv_SdtRepository_Repuserreqgen ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqgen = value;
			}
		}

		[SoapElement(ElementName="RepUserReqPhone" )]
		[XmlElement(ElementName="RepUserReqPhone")]
		public bool gxTpr_Repuserreqphone
		{
			get { 
				return gxTv_SdtRepository_Repuserreqphone ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqphone = value;
			}
		}

		[SoapElement(ElementName="RepUserReqAddress" )]
		[XmlElement(ElementName="RepUserReqAddress")]
		public bool gxTpr_Repuserreqaddress
		{
			get { 
				return gxTv_SdtRepository_Repuserreqaddress ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqaddress = value;
			}
		}

		[SoapElement(ElementName="RepUserReqCity" )]
		[XmlElement(ElementName="RepUserReqCity")]
		public bool gxTpr_Repuserreqcity
		{
			get { 
				return gxTv_SdtRepository_Repuserreqcity ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqcity = value;
			}
		}

		[SoapElement(ElementName="RepUserReqState" )]
		[XmlElement(ElementName="RepUserReqState")]
		public bool gxTpr_Repuserreqstate
		{
			get { 
				return gxTv_SdtRepository_Repuserreqstate ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqstate = value;
			}
		}

		[SoapElement(ElementName="RepUserReqCountry" )]
		[XmlElement(ElementName="RepUserReqCountry")]
		public bool gxTpr_Repuserreqcountry
		{
			get { 
				return gxTv_SdtRepository_Repuserreqcountry ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqcountry = value;
			}
		}

		[SoapElement(ElementName="RepUserReqPostCode" )]
		[XmlElement(ElementName="RepUserReqPostCode")]
		public bool gxTpr_Repuserreqpostcode
		{
			get { 
				return gxTv_SdtRepository_Repuserreqpostcode ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqpostcode = value;
			}
		}

		[SoapElement(ElementName="RepUserReqLng" )]
		[XmlElement(ElementName="RepUserReqLng")]
		public bool gxTpr_Repuserreqlng
		{
			get { 
				return gxTv_SdtRepository_Repuserreqlng ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqlng = value;
			}
		}

		[SoapElement(ElementName="RepUserReqTimeZone" )]
		[XmlElement(ElementName="RepUserReqTimeZone")]
		public bool gxTpr_Repuserreqtimezone
		{
			get { 
				return gxTv_SdtRepository_Repuserreqtimezone ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqtimezone = value;
			}
		}

		[SoapElement(ElementName="RepUserReqPhoto" )]
		[XmlElement(ElementName="RepUserReqPhoto")]
		public bool gxTpr_Repuserreqphoto
		{
			get { 
				return gxTv_SdtRepository_Repuserreqphoto ;
			}
			set { 
				gxTv_SdtRepository_Repuserreqphoto = value;
			}
		}

		/// <summary>
		/// Serialized form of the language lines: an XML array named Lng whose items are written as
		/// Repository.Language elements. The getter creates an empty collection when the field is
		/// still null, so serializing never meets a null array.
		/// </summary>
		[SoapElement(ElementName="Lng" )]
		[XmlArray(ElementName="Lng"  )]
		[XmlArrayItem(Type= typeof( SdtRepository_Language ), ElementName= "Repository.Language"   , IsNullable=false)]
		public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtRepository_Lng == null )
				{
					gxTv_SdtRepository_Lng = new GxSilentTrnGridCollection( context, "Repository.Language", "jalnora.security", "SdtRepository_Language", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Lng ;
			}
			// The collection created here is replaced on the next line by the assigned value, so
			// after the setter the field holds exactly what was passed in, null included.
			set {
				if ( gxTv_SdtRepository_Lng == null )
				{
					gxTv_SdtRepository_Lng = new GxSilentTrnGridCollection( context, "Repository.Language", "jalnora.security", "SdtRepository_Language", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtRepository_Lng = value;
			}
		}

		/// <summary>
		/// Same field as the serialized form above, but hidden from both serializers, for use from
		/// code. Reading it also creates the empty collection on demand.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Lng
		{
			get {
				if ( gxTv_SdtRepository_Lng == null )
				{
					gxTv_SdtRepository_Lng = new GxSilentTrnGridCollection( context, "Repository.Language", "jalnora.security", "SdtRepository_Language", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Lng ;
			}
			// Stores the given collection as is; a null value is allowed and is replaced by a new
			// empty collection on the next read.
			set {
				gxTv_SdtRepository_Lng = value;
			}
		}

		/// <summary>
		/// Drops the whole collection. The next read through either getter creates a new, empty
		/// one, so all lines are gone after this call.
		/// </summary>
		public void gxTv_SdtRepository_Lng_SetNull()
		{
			gxTv_SdtRepository_Lng = null;
			return  ;
		}

		/// <summary>
		/// True only while the field is null. Reading either getter of this collection creates it
		/// and makes this return false, even if nothing is added.
		/// </summary>
		public bool gxTv_SdtRepository_Lng_IsNull()
		{
			if ( gxTv_SdtRepository_Lng == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serialized form of the property lines: an XML array named Prop with Repository.Property
		/// items, created empty on first read. Its setter, like the one for Lng, ends by storing
		/// the assigned value.
		/// </summary>
		[SoapElement(ElementName="Prop" )]
		[XmlArray(ElementName="Prop"  )]
		[XmlArrayItem(Type= typeof( SdtRepository_Property ), ElementName= "Repository.Property"   , IsNullable=false)]
		public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.Property", "jalnora.security", "SdtRepository_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Prop ;
			}
			set {
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.Property", "jalnora.security", "SdtRepository_Property", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtRepository_Prop = value;
			}
		}

		/// <summary>
		/// Code-facing access to the same property lines, hidden from the serializers and lazily
		/// created on read.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Prop
		{
			get {
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.Property", "jalnora.security", "SdtRepository_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Prop ;
			}
			set {
				gxTv_SdtRepository_Prop = value;
			}
		}

		/// <summary>
		/// Dropping the property lines works as for Lng: the field becomes null, and the next read
		/// recreates it empty.
		/// </summary>
		public void gxTv_SdtRepository_Prop_SetNull()
		{
			gxTv_SdtRepository_Prop = null;
			return  ;
		}

		/// <summary>
		/// IsNull for the property lines is true only until a getter recreates the collection.
		/// </summary>
		public bool gxTv_SdtRepository_Prop_IsNull()
		{
			if ( gxTv_SdtRepository_Prop == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serialized form of the numerator lines: an XML array named Num with Repository.Numerator
		/// items, created empty on first read.
		/// </summary>
		[SoapElement(ElementName="Num" )]
		[XmlArray(ElementName="Num"  )]
		[XmlArrayItem(Type= typeof( SdtRepository_Numerator ), ElementName= "Repository.Numerator"   , IsNullable=false)]
		public GxSilentTrnGridCollection gxTpr_Num_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.Numerator", "jalnora.security", "SdtRepository_Numerator", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Num ;
			}
			set {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.Numerator", "jalnora.security", "SdtRepository_Numerator", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtRepository_Num = value;
			}
		}

		/// <summary>
		/// Code-facing access to the numerator lines, sharing the same field and the same lazy
		/// creation.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Num
		{
			get {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.Numerator", "jalnora.security", "SdtRepository_Numerator", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepository_Num ;
			}
			set {
				gxTv_SdtRepository_Num = value;
			}
		}

		/// <summary>
		/// Setting the numerator field to null means the next read recreates it empty, as with the
		/// other two collections.
		/// </summary>
		public void gxTv_SdtRepository_Num_SetNull()
		{
			gxTv_SdtRepository_Num = null;
			return  ;
		}

		/// <summary>
		/// IsNull for the numerator lines returns true only while the field is null.
		/// </summary>
		public bool gxTv_SdtRepository_Num_IsNull()
		{
			if ( gxTv_SdtRepository_Num == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// String form of the creation date for serializers. DateTime.MinValue stands for an empty
		/// date and is written as null; any other value is formatted through GxDatetimeString.
		/// </summary>
		[SoapElement(ElementName="RepCreDate" )]
		[XmlElement(IsNullable=true, ElementName="RepCreDate"  )]
		public string gxTpr_Repcredate_Nullable
		{
			get {
				if ( gxTv_SdtRepository_Repcredate == DateTime.MinValue)
					return null;
				else
					return new GxDatetimeString(gxTv_SdtRepository_Repcredate).value ;
			}
			// Null and GxDatetimeString.NullValue both map back to DateTime.MinValue. Any other
			// text goes through DateTime.Parse, which throws a FormatException on text it cannot
			// read, so a malformed date fails deserialization instead of being stored as empty.
			set {
				if (value == null || value == GxDatetimeString.NullValue)
					gxTv_SdtRepository_Repcredate = DateTime.MinValue;
				else
				gxTv_SdtRepository_Repcredate = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Same creation-date field as a DateTime, hidden from serializers. Storing
		/// DateTime.MinValue here makes the serialized form come out as null.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Repcredate
		{
			get {
				return gxTv_SdtRepository_Repcredate ;
			}
			set {
				gxTv_SdtRepository_Repcredate = value;
			}
		}

		[SoapElement(ElementName="RepCreUser" )]
		[XmlElement(ElementName="RepCreUser")]
		public string gxTpr_Repcreuser
		{
			get { 
				return gxTv_SdtRepository_Repcreuser ;
			}
			set { 
				gxTv_SdtRepository_Repcreuser = value;
			}
		}

		/// <summary>
		/// String form of the update date. It follows the same rules as the creation date: MinValue
		/// is written as null, and on input null or NullValue become MinValue.
		/// </summary>
		[SoapElement(ElementName="RepUpdDate" )]
		[XmlElement(IsNullable=true, ElementName="RepUpdDate"  )]
		public string gxTpr_Repupddate_Nullable
		{
			get {
				if ( gxTv_SdtRepository_Repupddate == DateTime.MinValue)
					return null;
				else
					return new GxDatetimeString(gxTv_SdtRepository_Repupddate).value ;
			}
			set {
				if (value == null || value == GxDatetimeString.NullValue)
					gxTv_SdtRepository_Repupddate = DateTime.MinValue;
				else
				gxTv_SdtRepository_Repupddate = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Update date as a DateTime for code, hidden from serializers and sharing the field above.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Repupddate
		{
			get {
				return gxTv_SdtRepository_Repupddate ;
			}
			set {
				gxTv_SdtRepository_Repupddate = value;
			}
		}

		[SoapElement(ElementName="RepUpdUser" )]
		[XmlElement(ElementName="RepUpdUser")]
		public string gxTpr_Repupduser
		{
			get { 
				return gxTv_SdtRepository_Repupduser ;
			}
			set { 
				gxTv_SdtRepository_Repupduser = value;
			}
		}

		/// <summary>
		/// Mode string read by the save logic. The RepId setter writes "INS" into it whenever the
		/// key changes, so any mode set here before a key change is lost.
		/// </summary>
		[SoapElement(ElementName="Mode" )]
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtRepository_Mode ;
			}
			set { 
				gxTv_SdtRepository_Mode = value;
			}
		}

		/// <summary>
		/// SetNull stores an empty string, and IsNull always returns false, so the mode is never
		/// reported as null.
		/// </summary>
		public void gxTv_SdtRepository_Mode_SetNull()
		{
			gxTv_SdtRepository_Mode = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Mode_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Initialized flag stored as a short with no range check.
		/// </summary>
		[SoapElement(ElementName="Initialized" )]
		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtRepository_Initialized ;
			}
			set { 
				gxTv_SdtRepository_Initialized = value;
			}
		}

		/// <summary>
		/// SetNull resets the flag to 0, and IsNull always returns false.
		/// </summary>
		public void gxTv_SdtRepository_Initialized_SetNull()
		{
			gxTv_SdtRepository_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Initialized_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Stored key from before the current edits. The RepId setter resets it to 0 when the key
		/// changes.
		/// </summary>
		[SoapElement(ElementName="RepId_Z" )]
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z
		{
			get { 
				return gxTv_SdtRepository_Repid_Z ;
			}
			set { 
				gxTv_SdtRepository_Repid_Z = value;
			}
		}

		/// <summary>
		/// Clearing stores 0. Because IsNull below always returns false, a cleared key cannot be
		/// told apart from a stored key of 0.
		/// </summary>
		public void gxTv_SdtRepository_Repid_Z_SetNull()
		{
			gxTv_SdtRepository_Repid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repid_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Stored GUID from before the current edits. The RepId setter clears it to "" when the key
		/// changes.
		/// </summary>
		[SoapElement(ElementName="RepGUID_Z" )]
		[XmlElement(ElementName="RepGUID_Z")]
		public string gxTpr_Repguid_Z
		{
			get { 
				return gxTv_SdtRepository_Repguid_Z ;
			}
			set { 
				gxTv_SdtRepository_Repguid_Z = value;
			}
		}

		/// <summary>
		/// SetNull for this snapshot stores an empty string; there is no null flag to record that
		/// it was cleared.
		/// </summary>
		public void gxTv_SdtRepository_Repguid_Z_SetNull()
		{
			gxTv_SdtRepository_Repguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repguid_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Stored version text from before the current edits, cleared to "" by the RepId setter on
		/// a key change. Its IsNull always returns false.
		/// </summary>
		[SoapElement(ElementName="RepVer_Z" )]
		[XmlElement(ElementName="RepVer_Z")]
		public string gxTpr_Repver_Z
		{
			get { 
				return gxTv_SdtRepository_Repver_Z ;
			}
			set { 
				gxTv_SdtRepository_Repver_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repver_Z_SetNull()
		{
			gxTv_SdtRepository_Repver_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repver_Z_IsNull()
		{
			return false ;
		}
	}
}
