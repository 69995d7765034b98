/*
 * Exposes the "_Z" values of SdtRepository as public properties. Each property reads and writes
 * its own private backing field directly, and only the string form of the creation date does any
 * conversion. XmlElement and SoapElement attributes make XmlSerializer and SOAP serialization use
 * the fixed element name shown rather than the C# property name. Each value also has a SetNull
 * method, which writes the type's default (empty string, false, zero or DateTime.MinValue), and an
 * IsNull method, which returns false whatever the field holds. The creation date has two views of
 * one field: a DateTime property hidden from serialization, and a string property that carries it
 * in XML and turns DateTime.MinValue into a nil element.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
    public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
    {
        /// <summary>
        /// XmlSerializer matches this property by the element name RepUpg_Z, not by its C# name.
        /// The property can be renamed without touching the XML and SOAP contract, but changing the
        /// ElementName string stops documents written under the old name from filling this value.
        /// </summary>
        [XmlElement(ElementName = "RepUpg_Z")]
        [SoapElement(ElementName = "RepUpg_Z")]
        public string gxTpr_Repupg_Z
        {
            get
            {
                // Returns the field exactly as stored, so if null was assigned through the setter,
                // null comes back here rather than an empty string.
                return gxTv_SdtRepository_Repupg_Z;
            }
            set
            {
                // Stores the value as given with no trimming, length check or null replacement, so
                // a null assignment stays null while SetNull stores an empty string.
                gxTv_SdtRepository_Repupg_Z = value;
                return;
            }
        }
        /// <summary>
        /// Resetting writes an empty string, not null, so after this call the getter yields "" and
        /// XmlSerializer still writes a RepUpg_Z element, only with empty content.
        /// </summary>
        public void gxTv_SdtRepository_Repupg_Z_SetNull()
        {
            gxTv_SdtRepository_Repupg_Z = "";
            return;
        }
        /// <summary>
        /// Returns false in every case, even right after SetNull, so it cannot tell a reset value
        /// from one that was set. Comparing with "" gives the same answer for a reset and for an
        /// explicit empty assignment.
        /// </summary>
        public bool gxTv_SdtRepository_Repupg_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Same pattern as RepUpg_Z. The element name keeps the capital S of RepNameSpace_Z while
        /// the property name lowercases it, so one name cannot be derived mechanically from the
        /// other when mapping XML to code.
        /// </summary>
        [XmlElement(ElementName = "RepNameSpace_Z")]
        [SoapElement(ElementName = "RepNameSpace_Z")]
        public string gxTpr_Repnamespace_Z
        {
            get
            {
                return gxTv_SdtRepository_Repnamespace_Z;
            }
            set
            {
                // Any string is accepted here, empty or null included; whatever rules apply to
                // this value are not enforced by the property itself.
                gxTv_SdtRepository_Repnamespace_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repnamespace_Z_SetNull()
        {
            // As with the other string values, the reset state is the empty string, which the
            // getter then returns.
            gxTv_SdtRepository_Repnamespace_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repnamespace_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// The element name RepName_Z is the key XmlSerializer uses on both read and write, so it
        /// must stay identical in every document exchanged with this type.
        /// </summary>
        [XmlElement(ElementName = "RepName_Z")]
        [SoapElement(ElementName = "RepName_Z")]
        public string gxTpr_Repname_Z
        {
            get
            {
                return gxTv_SdtRepository_Repname_Z;
            }
            set
            {
                gxTv_SdtRepository_Repname_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repname_Z_SetNull()
        {
            // After this reset, gxTpr_Repname_Z returns "", the same value as an explicit
            // assignment of "".
            gxTv_SdtRepository_Repname_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repname_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Pass-through string value serialized as RepDsc_Z; no conversion happens between the
        /// element text and the field.
        /// </summary>
        [XmlElement(ElementName = "RepDsc_Z")]
        [SoapElement(ElementName = "RepDsc_Z")]
        public string gxTpr_Repdsc_Z
        {
            get
            {
                return gxTv_SdtRepository_Repdsc_Z;
            }
            set
            {
                gxTv_SdtRepository_Repdsc_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repdsc_Z_SetNull()
        {
            gxTv_SdtRepository_Repdsc_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repdsc_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Serialized as RepDefAutTypeName_Z; the property stores text only and does no lookup or
        /// check against any other value of this object.
        /// </summary>
        [XmlElement(ElementName = "RepDefAutTypeName_Z")]
        [SoapElement(ElementName = "RepDefAutTypeName_Z")]
        public string gxTpr_Repdefauttypename_Z
        {
            get
            {
                return gxTv_SdtRepository_Repdefauttypename_Z;
            }
            set
            {
                gxTv_SdtRepository_Repdefauttypename_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repdefauttypename_Z_SetNull()
        {
            gxTv_SdtRepository_Repdefauttypename_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repdefauttypename_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Serialized as RepUserIdentification_Z; any text is stored unchanged.
        /// </summary>
        [XmlElement(ElementName = "RepUserIdentification_Z")]
        [SoapElement(ElementName = "RepUserIdentification_Z")]
        public string gxTpr_Repuseridentification_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuseridentification_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuseridentification_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuseridentification_Z_SetNull()
        {
            gxTv_SdtRepository_Repuseridentification_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repuseridentification_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// A non-nullable bool, so the field has no null state of its own. Before any assignment it
        /// holds whatever its field initializer gives, which for a bool field without an
        /// initializer is false.
        /// </summary>
        [XmlElement(ElementName = "RepAllowOauthAccess_Z")]
        [SoapElement(ElementName = "RepAllowOauthAccess_Z")]
        public bool gxTpr_Repallowoauthaccess_Z
        {
            get
            {
                return gxTv_SdtRepository_Repallowoauthaccess_Z;
            }
            set
            {
                gxTv_SdtRepository_Repallowoauthaccess_Z = value;
                return;
            }
        }
        /// <summary>
        /// For a bool the reset and an explicit false are the same state. For example, set
        /// gxTpr_Repallowoauthaccess_Z to true, then call this method, and the getter returns false
        /// exactly as if false had been assigned.
        /// </summary>
        public void gxTv_SdtRepository_Repallowoauthaccess_Z_SetNull()
        {
            gxTv_SdtRepository_Repallowoauthaccess_Z = false;
            return;
        }
        /// <summary>
        /// Returns false whether the field is true, false or just reset, so it carries no
        /// information about the value.
        /// </summary>
        public bool gxTv_SdtRepository_Repallowoauthaccess_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// String value serialized as RepGenAud_Z; like the other strings, a null assignment is
        /// kept as null until SetNull replaces it with "".
        /// </summary>
        [XmlElement(ElementName = "RepGenAud_Z")]
        [SoapElement(ElementName = "RepGenAud_Z")]
        public string gxTpr_Repgenaud_Z
        {
            get
            {
                return gxTv_SdtRepository_Repgenaud_Z;
            }
            set
            {
                gxTv_SdtRepository_Repgenaud_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repgenaud_Z_SetNull()
        {
            gxTv_SdtRepository_Repgenaud_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repgenaud_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// String value serialized as RepGenSesSta_Z, passed through without conversion.
        /// </summary>
        [XmlElement(ElementName = "RepGenSesSta_Z")]
        [SoapElement(ElementName = "RepGenSesSta_Z")]
        public string gxTpr_Repgensessta_Z
        {
            get
            {
                return gxTv_SdtRepository_Repgensessta_Z;
            }
            set
            {
                gxTv_SdtRepository_Repgensessta_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repgensessta_Z_SetNull()
        {
            gxTv_SdtRepository_Repgensessta_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repgensessta_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserEmailUnique_Z. Setting it only changes this field; no
        /// other value of the object is checked or updated here.
        /// </summary>
        [XmlElement(ElementName = "RepUserEmailUnique_Z")]
        [SoapElement(ElementName = "RepUserEmailUnique_Z")]
        public bool gxTpr_Repuseremailunique_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuseremailunique_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuseremailunique_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuseremailunique_Z_SetNull()
        {
            // The reset gives false, so a reset and an explicit false cannot be told apart
            // afterwards.
            gxTv_SdtRepository_Repuseremailunique_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuseremailunique_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepKeepSesOnlyOriIP_Z. The element name mixes upper and lower
        /// case differently from the lowercased property name and must be matched exactly in XML.
        /// </summary>
        [XmlElement(ElementName = "RepKeepSesOnlyOriIP_Z")]
        [SoapElement(ElementName = "RepKeepSesOnlyOriIP_Z")]
        public bool gxTpr_Repkeepsesonlyoriip_Z
        {
            get
            {
                return gxTv_SdtRepository_Repkeepsesonlyoriip_Z;
            }
            set
            {
                gxTv_SdtRepository_Repkeepsesonlyoriip_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repkeepsesonlyoriip_Z_SetNull()
        {
            gxTv_SdtRepository_Repkeepsesonlyoriip_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repkeepsesonlyoriip_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// String value serialized as RepUserActType_Z; no list of allowed values is checked, so
        /// any text is stored.
        /// </summary>
        [XmlElement(ElementName = "RepUserActType_Z")]
        [SoapElement(ElementName = "RepUserActType_Z")]
        public string gxTpr_Repuseracttype_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuseracttype_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuseracttype_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuseracttype_Z_SetNull()
        {
            gxTv_SdtRepository_Repuseracttype_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repuseracttype_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Held as a short, so it covers -32768 through 32767. The setter has no range check, so a
        /// negative value such as -5 is stored as -5.
        /// </summary>
        [XmlElement(ElementName = "RepUserActTimeOut_Z")]
        [SoapElement(ElementName = "RepUserActTimeOut_Z")]
        public short gxTpr_Repuseracttimeout_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuseracttimeout_Z;
            }
            set
            {
                // A value outside the short range cannot reach this setter from C# code without an
                // explicit cast. Such a cast wraps, so (short)40000 arrives here as -25536.
                gxTv_SdtRepository_Repuseracttimeout_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuseracttimeout_Z_SetNull()
        {
            // Resets to 0, which the getter cannot distinguish from an explicit 0; IsNull below
            // still returns false.
            gxTv_SdtRepository_Repuseracttimeout_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuseracttimeout_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// String value serialized as RepUserRemMeType_Z, passed through unchanged.
        /// </summary>
        [XmlElement(ElementName = "RepUserRemMeType_Z")]
        [SoapElement(ElementName = "RepUserRemMeType_Z")]
        public string gxTpr_Repuserremmetype_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserremmetype_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserremmetype_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserremmetype_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserremmetype_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repuserremmetype_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserRemMeTimeOut_Z, with the same -32768 through 32767
        /// range and no validation as the other short values.
        /// </summary>
        [XmlElement(ElementName = "RepUserRemMeTimeOut_Z")]
        [SoapElement(ElementName = "RepUserRemMeTimeOut_Z")]
        public short gxTpr_Repuserremmetimeout_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserremmetimeout_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserremmetimeout_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserremmetimeout_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserremmetimeout_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuserremmetimeout_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserRecPwdKeyTimeOut_Z; the property applies no unit,
        /// minimum or maximum.
        /// </summary>
        [XmlElement(ElementName = "RepUserRecPwdKeyTimeOut_Z")]
        [SoapElement(ElementName = "RepUserRecPwdKeyTimeOut_Z")]
        public short gxTpr_Repuserrecpwdkeytimeout_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserChrMinLog_Z. Nothing here stops it from being zero or
        /// negative.
        /// </summary>
        [XmlElement(ElementName = "RepUserChrMinLog_Z")]
        [SoapElement(ElementName = "RepUserChrMinLog_Z")]
        public short gxTpr_Repuserchrminlog_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserchrminlog_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserchrminlog_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserchrminlog_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserchrminlog_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuserchrminlog_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserAttLogLockUser_Z; stored as given.
        /// </summary>
        [XmlElement(ElementName = "RepUserAttLogLockUser_Z")]
        [SoapElement(ElementName = "RepUserAttLogLockUser_Z")]
        public short gxTpr_Repuserattloglockuser_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserattloglockuser_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserattloglockuser_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserattloglockuser_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserattloglockuser_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuserattloglockuser_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserAttLogLockSession_Z. Its reset value is 0, the same as
        /// every other short value in this group.
        /// </summary>
        [XmlElement(ElementName = "RepUserAttLogLockSession_Z")]
        [SoapElement(ElementName = "RepUserAttLogLockSession_Z")]
        public short gxTpr_Repuserattloglocksession_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserattloglocksession_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserattloglocksession_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserattloglocksession_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserattloglocksession_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repuserattloglocksession_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserSessionCacheTimeout_Z; like the others, there is no
        /// conversion between the XML number and the field.
        /// </summary>
        [XmlElement(ElementName = "RepUserSessionCacheTimeout_Z")]
        [SoapElement(ElementName = "RepUserSessionCacheTimeout_Z")]
        public short gxTpr_Repusersessioncachetimeout_Z
        {
            get
            {
                return gxTv_SdtRepository_Repusersessioncachetimeout_Z;
            }
            set
            {
                gxTv_SdtRepository_Repusersessioncachetimeout_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repusersessioncachetimeout_Z_SetNull()
        {
            gxTv_SdtRepository_Repusersessioncachetimeout_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repusersessioncachetimeout_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// String value serialized as RepUserEmailSecAdm_Z. No address format is checked, so any
        /// text, including an empty string, is stored.
        /// </summary>
        [XmlElement(ElementName = "RepUserEmailSecAdm_Z")]
        [SoapElement(ElementName = "RepUserEmailSecAdm_Z")]
        public string gxTpr_Repuseremailsecadm_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuseremailsecadm_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuseremailsecadm_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuseremailsecadm_Z_SetNull()
        {
            gxTv_SdtRepository_Repuseremailsecadm_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repuseremailsecadm_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Short value serialized as RepUserTimeToUnblock_Z; stored unchanged, with 0 as the reset
        /// value.
        /// </summary>
        [XmlElement(ElementName = "RepUserTimeToUnblock_Z")]
        [SoapElement(ElementName = "RepUserTimeToUnblock_Z")]
        public short gxTpr_Repusertimetounblock_Z
        {
            get
            {
                return gxTv_SdtRepository_Repusertimetounblock_Z;
            }
            set
            {
                gxTv_SdtRepository_Repusertimetounblock_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repusertimetounblock_Z_SetNull()
        {
            gxTv_SdtRepository_Repusertimetounblock_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repusertimetounblock_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepCanRegUser_Z, with false as both its reset value and the
        /// only other state besides true.
        /// </summary>
        [XmlElement(ElementName = "RepCanRegUser_Z")]
        [SoapElement(ElementName = "RepCanRegUser_Z")]
        public bool gxTpr_Repcanreguser_Z
        {
            get
            {
                return gxTv_SdtRepository_Repcanreguser_Z;
            }
            set
            {
                gxTv_SdtRepository_Repcanreguser_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repcanreguser_Z_SetNull()
        {
            gxTv_SdtRepository_Repcanreguser_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repcanreguser_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepGiveAnoSes_Z; setting it has no effect on the related
        /// RepAnoUser values below.
        /// </summary>
        [XmlElement(ElementName = "RepGiveAnoSes_Z")]
        [SoapElement(ElementName = "RepGiveAnoSes_Z")]
        public bool gxTpr_Repgiveanoses_Z
        {
            get
            {
                return gxTv_SdtRepository_Repgiveanoses_Z;
            }
            set
            {
                gxTv_SdtRepository_Repgiveanoses_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repgiveanoses_Z_SetNull()
        {
            gxTv_SdtRepository_Repgiveanoses_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repgiveanoses_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Held as a plain string with no format check. Any text is accepted, and SetNull leaves it
        /// as the empty string.
        /// </summary>
        [XmlElement(ElementName = "RepAnoUserGUID_Z")]
        [SoapElement(ElementName = "RepAnoUserGUID_Z")]
        public string gxTpr_Repanouserguid_Z
        {
            get
            {
                return gxTv_SdtRepository_Repanouserguid_Z;
            }
            set
            {
                gxTv_SdtRepository_Repanouserguid_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repanouserguid_Z_SetNull()
        {
            gxTv_SdtRepository_Repanouserguid_Z = "";
            return;
        }
        public bool gxTv_SdtRepository_Repanouserguid_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Held as a long, which is wider than the int used for RepDefSecPolId_Z. Copying it into
        /// an int elsewhere would need a narrowing cast.
        /// </summary>
        [XmlElement(ElementName = "RepAnoUserSDRoleId_Z")]
        [SoapElement(ElementName = "RepAnoUserSDRoleId_Z")]
        public long gxTpr_Repanousersdroleid_Z
        {
            get
            {
                return gxTv_SdtRepository_Repanousersdroleid_Z;
            }
            set
            {
                gxTv_SdtRepository_Repanousersdroleid_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repanousersdroleid_Z_SetNull()
        {
            // Resets to 0. An identifier stored as 0 and a reset identifier look the same to the
            // getter and to IsNull.
            gxTv_SdtRepository_Repanousersdroleid_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repanousersdroleid_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Long value serialized as RepDefRoleId_Z; the property does not check that the number
        /// refers to anything.
        /// </summary>
        [XmlElement(ElementName = "RepDefRoleId_Z")]
        [SoapElement(ElementName = "RepDefRoleId_Z")]
        public long gxTpr_Repdefroleid_Z
        {
            get
            {
                return gxTv_SdtRepository_Repdefroleid_Z;
            }
            set
            {
                gxTv_SdtRepository_Repdefroleid_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repdefroleid_Z_SetNull()
        {
            gxTv_SdtRepository_Repdefroleid_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repdefroleid_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Held as an int, unlike the long role identifiers next to it. Its reset value is 0 and
        /// the setter does no range check.
        /// </summary>
        [XmlElement(ElementName = "RepDefSecPolId_Z")]
        [SoapElement(ElementName = "RepDefSecPolId_Z")]
        public int gxTpr_Repdefsecpolid_Z
        {
            get
            {
                return gxTv_SdtRepository_Repdefsecpolid_Z;
            }
            set
            {
                gxTv_SdtRepository_Repdefsecpolid_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repdefsecpolid_Z_SetNull()
        {
            gxTv_SdtRepository_Repdefsecpolid_Z = 0;
            return;
        }
        public bool gxTv_SdtRepository_Repdefsecpolid_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// First of fifteen bool values, from RepUserReqPwd_Z through RepUserReqPhoto_Z. All share
        /// one shape: pass-through get and set, SetNull writing false, and IsNull returning false.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqPwd_Z")]
        [SoapElement(ElementName = "RepUserReqPwd_Z")]
        public bool gxTpr_Repuserreqpwd_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqpwd_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqpwd_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqpwd_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqpwd_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqpwd_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqEmail_Z. It is independent of the
        /// RepUserEmailUnique_Z value, and setting one does not change the other.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqEmail_Z")]
        [SoapElement(ElementName = "RepUserReqEmail_Z")]
        public bool gxTpr_Repuserreqemail_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqemail_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqemail_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqemail_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqemail_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqemail_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqFirstName_Z; stored as given.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqFirstName_Z")]
        [SoapElement(ElementName = "RepUserReqFirstName_Z")]
        public bool gxTpr_Repuserreqfirstname_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqfirstname_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqfirstname_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqfirstname_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqfirstname_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqfirstname_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqLastName_Z")]
        [SoapElement(ElementName = "RepUserReqLastName_Z")]
        public bool gxTpr_Repuserreqlastname_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqlastname_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqlastname_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqlastname_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqlastname_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqlastname_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqBir_Z; the short element name has to be matched
        /// exactly in XML.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqBir_Z")]
        [SoapElement(ElementName = "RepUserReqBir_Z")]
        public bool gxTpr_Repuserreqbir_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqbir_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqbir_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqbir_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqbir_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqbir_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqGen_Z")]
        [SoapElement(ElementName = "RepUserReqGen_Z")]
        public bool gxTpr_Repuserreqgen_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqgen_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqgen_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqgen_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqgen_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqgen_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqPhone_Z; pass-through like the rest of the run.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqPhone_Z")]
        [SoapElement(ElementName = "RepUserReqPhone_Z")]
        public bool gxTpr_Repuserreqphone_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqphone_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqphone_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqphone_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqphone_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqphone_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqAddress_Z")]
        [SoapElement(ElementName = "RepUserReqAddress_Z")]
        public bool gxTpr_Repuserreqaddress_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqaddress_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqaddress_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqaddress_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqaddress_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqaddress_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqCity_Z")]
        [SoapElement(ElementName = "RepUserReqCity_Z")]
        public bool gxTpr_Repuserreqcity_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqcity_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqcity_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqcity_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqcity_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqcity_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqState_Z")]
        [SoapElement(ElementName = "RepUserReqState_Z")]
        public bool gxTpr_Repuserreqstate_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqstate_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqstate_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqstate_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqstate_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqstate_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqCountry_Z; false after SetNull.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqCountry_Z")]
        [SoapElement(ElementName = "RepUserReqCountry_Z")]
        public bool gxTpr_Repuserreqcountry_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqcountry_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqcountry_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqcountry_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqcountry_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqcountry_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqPostCode_Z")]
        [SoapElement(ElementName = "RepUserReqPostCode_Z")]
        public bool gxTpr_Repuserreqpostcode_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqpostcode_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqpostcode_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqpostcode_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqpostcode_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqpostcode_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Bool value serialized as RepUserReqLng_Z; the element name must be matched exactly in
        /// XML.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqLng_Z")]
        [SoapElement(ElementName = "RepUserReqLng_Z")]
        public bool gxTpr_Repuserreqlng_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqlng_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqlng_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqlng_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqlng_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqlng_Z_IsNull()
        {
            return false;
        }
        [XmlElement(ElementName = "RepUserReqTimeZone_Z")]
        [SoapElement(ElementName = "RepUserReqTimeZone_Z")]
        public bool gxTpr_Repuserreqtimezone_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqtimezone_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqtimezone_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqtimezone_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqtimezone_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqtimezone_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// Last bool of the run, serialized as RepUserReqPhoto_Z, with the same reset and IsNull
        /// behavior.
        /// </summary>
        [XmlElement(ElementName = "RepUserReqPhoto_Z")]
        [SoapElement(ElementName = "RepUserReqPhoto_Z")]
        public bool gxTpr_Repuserreqphoto_Z
        {
            get
            {
                return gxTv_SdtRepository_Repuserreqphoto_Z;
            }
            set
            {
                gxTv_SdtRepository_Repuserreqphoto_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repuserreqphoto_Z_SetNull()
        {
            gxTv_SdtRepository_Repuserreqphoto_Z = false;
            return;
        }
        public bool gxTv_SdtRepository_Repuserreqphoto_Z_IsNull()
        {
            return false;
        }
        /// <summary>
        /// With IsNullable = true, XmlSerializer writes an element marked xsi:nil="true" when the
        /// getter returns null, instead of leaving the element out. A creation date with no value
        /// therefore still shows up as a nil RepCreDate_Z element.
        /// </summary>
        [XmlElement(ElementName = "RepCreDate_Z", IsNullable = true)]
        [SoapElement(ElementName = "RepCreDate_Z")]
        public string gxTpr_Repcredate_Z_Nullable
        {
            get
            {
                // DateTime.MinValue is the marker for no date. A field holding MinValue, for
                // example after SetNull, makes this getter return null instead of a formatted
                // 0001-01-01 value.
                if (gxTv_SdtRepository_Repcredate_Z == DateTime.MinValue)
                    return null;
                // Any other date is turned into text by GxDatetimeString, and that text becomes
                // the content of the RepCreDate_Z element.
                return new GxDatetimeString(gxTv_SdtRepository_Repcredate_Z).value;
            }
            // Any text other than the two null forms goes to DateTime.Parse, which reads it using
            // the current culture. Text it cannot read throws FormatException, so a malformed date
            // fails deserialization instead of quietly becoming MinValue.
            set
            {
                // Null, as delivered for a nil element, and GxDatetimeString.NullValue both map to
                // DateTime.MinValue. Both therefore round-trip to the same marker that the getter
                // turns back into null.
                if (value == null || value == GxDatetimeString.NullValue)
                    gxTv_SdtRepository_Repcredate_Z = DateTime.MinValue;
                else
                    gxTv_SdtRepository_Repcredate_Z = DateTime.Parse(value);
            }
        }

        /// <summary>
        /// Hidden from both serializers, this view gives code direct DateTime access to the same
        /// field. Assigning DateTime.MinValue here makes the string property above report null.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public DateTime gxTpr_Repcredate_Z
        {
            get
            {
                return gxTv_SdtRepository_Repcredate_Z;
            }
            set
            {
                gxTv_SdtRepository_Repcredate_Z = value;
                return;
            }
        }
        public void gxTv_SdtRepository_Repcredate_Z_SetNull()
        {
            // The reset is DateTime.MinValue, the same value the string property treats as no
            // date. The cast changes nothing, because MinValue is already a DateTime.
            gxTv_SdtRepository_Repcredate_Z = (DateTime)(DateTime.MinValue);
            return;
        }
        /// <summary>
        /// Returns false even when the field holds DateTime.MinValue and
        /// gxTpr_Repcredate_Z_Nullable returns null. Only the string property reflects the no-date
        /// state.
        /// </summary>
        public bool gxTv_SdtRepository_Repcredate_Z_IsNull()
        {
            return false;
        }
}
}
