/*
 * Supplies the null-indicator members for the user SDT's nullable fields and the initialize
 * routine that resets every field and attaches a business component. Each indicator is a short
 * flag exposed as a serializable property with an _N suffix, plus a SetNull method that writes 0
 * and an IsNull method that returns false without reading the flag. initialize sets string fields
 * to "", date fields to DateTime.MinValue, the user id to 0 and the authentication type name to
 * "Local", and clears the matching _Z fields the same way. It then loads a GAM.API.user_bc object
 * by name, initializes it, binds this SDT to it, registers it as the transaction and puts it in
 * "INS" mode, so after initialize the SDT is linked to a fresh component set up for insert.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Diagnostics.CodeAnalysis;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Metadata;

namespace GAM.API
{
    public partial class SdtUser : GxSilentTrnSdt, IRequiresSessionState
    {
        /// <summary>
        /// Writes 0 into the password's null flag; nothing else on the object changes, so the
        /// password text in gxTv_SdtUser_Userpwd keeps whatever it held.
        /// </summary>
        public void gxTv_SdtUser_Userpwd_N_SetNull( )
        {
            gxTv_SdtUser_Userpwd_N = 0;
            return  ;
        }

        /// <summary>
        /// Returns false without looking at gxTv_SdtUser_Userpwd_N, so the answer is the same
        /// whether or not SetNull has run; the flag's actual value is only seen by reading the
        /// field.
        /// </summary>
        public bool gxTv_SdtUser_Userpwd_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Both attributes map this property to the element name "UserFirstName_N", so XML and SOAP
        /// output use that name rather than the C# property name; the order of the two attributes
        /// makes no difference.
        /// </summary>
        [ SoapElement( ElementName = "UserFirstName_N" )]
        [ XmlElement( ElementName = "UserFirstName_N"   )]
        
        public short gxTpr_Userfirstname_N
        {
            get {
                return gxTv_SdtUser_Userfirstname_N ;
            }

            set {
                // value is already a short, so the cast leaves it unchanged; any short, negative
                // values included, is stored as given with no range check.
                gxTv_SdtUser_Userfirstname_N = (short)(value);
            }

        }

        /// <summary>
        /// Writes 0 to the first-name flag, overwriting any value a caller set through
        /// gxTpr_Userfirstname_N.
        /// </summary>
        public void gxTv_SdtUser_Userfirstname_N_SetNull( )
        {
            gxTv_SdtUser_Userfirstname_N = 0;
            return  ;
        }

        /// <summary>
        /// Constant false, independent of the flag: for example, after gxTpr_Userfirstname_N = 1
        /// this still returns false.
        /// </summary>
        public bool gxTv_SdtUser_Userfirstname_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Mapped to "UserLastName_N" for both serializers; getter and setter pass straight through
        /// to gxTv_SdtUser_Userlastname_N, so a deserialized value lands directly in the flag.
        /// </summary>
        [ XmlElement( ElementName = "UserLastName_N"   )]
        [ SoapElement( ElementName = "UserLastName_N" )]
        
        public short gxTpr_Userlastname_N
        {
            get {
                return gxTv_SdtUser_Userlastname_N ;
            }

            set {
                gxTv_SdtUser_Userlastname_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userlastname_N_SetNull( )
        {
            gxTv_SdtUser_Userlastname_N = 0;
            return  ;
        }

        /// <summary>
        /// Same constant false as every IsNull method in this file; none of them reads its flag.
        /// </summary>
        public bool gxTv_SdtUser_Userlastname_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Indicator for gxTv_SdtUser_Userbir, a DateTime that initialize resets to
        /// DateTime.MinValue; DateTime is a value type and cannot itself be null, so this short
        /// flag is kept beside it.
        /// </summary>
        [ XmlElement( ElementName = "UserBir_N"   )]
        [ SoapElement( ElementName = "UserBir_N" )]
        
        public short gxTpr_Userbir_N
        {
            get {
                return gxTv_SdtUser_Userbir_N ;
            }

            set {
                gxTv_SdtUser_Userbir_N = (short)(value);
            }

        }

        /// <summary>
        /// Resets the birth-date flag to 0 and leaves the date value as it is.
        /// </summary>
        public void gxTv_SdtUser_Userbir_N_SetNull( )
        {
            gxTv_SdtUser_Userbir_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userbir_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Serialized as "UserPhone_N"; the flag is independent of gxTv_SdtUser_Userphone, so
        /// setting it does not clear or change the phone string.
        /// </summary>
        [ SoapElement( ElementName = "UserPhone_N" )]
        [ XmlElement( ElementName = "UserPhone_N"   )]
        
        public short gxTpr_Userphone_N
        {
            get {
                return gxTv_SdtUser_Userphone_N ;
            }

            set {
                gxTv_SdtUser_Userphone_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userphone_N_SetNull( )
        {
            gxTv_SdtUser_Userphone_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userphone_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Flags for the two address lines are kept separately, "UserAddress_N" here and
        /// "UserAddress2_N" below, so each line carries its own indicator.
        /// </summary>
        [ SoapElement( ElementName = "UserAddress_N" )]
        [ XmlElement( ElementName = "UserAddress_N"   )]
        
        public short gxTpr_Useraddress_N
        {
            get {
                return gxTv_SdtUser_Useraddress_N ;
            }

            set {
                gxTv_SdtUser_Useraddress_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Useraddress_N_SetNull( )
        {
            gxTv_SdtUser_Useraddress_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Useraddress_N_IsNull( )
        {
            return false ;
        }

        [ SoapElement( ElementName = "UserAddress2_N" )]
        [ XmlElement( ElementName = "UserAddress2_N"   )]
        
        public short gxTpr_Useraddress2_N
        {
            get {
                return gxTv_SdtUser_Useraddress2_N ;
            }

            set {
                gxTv_SdtUser_Useraddress2_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Useraddress2_N_SetNull( )
        {
            gxTv_SdtUser_Useraddress2_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Useraddress2_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// City, state, country and postcode each follow the same pattern: a short flag under its
        /// own element name, a SetNull that writes 0 and an IsNull that returns false.
        /// </summary>
        [ SoapElement( ElementName = "UserCity_N" )]
        [ XmlElement( ElementName = "UserCity_N"   )]
        
        public short gxTpr_Usercity_N
        {
            get {
                return gxTv_SdtUser_Usercity_N ;
            }

            set {
                gxTv_SdtUser_Usercity_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Usercity_N_SetNull( )
        {
            gxTv_SdtUser_Usercity_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Usercity_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserState_N"   )]
        [ SoapElement( ElementName = "UserState_N" )]
        
        public short gxTpr_Userstate_N
        {
            get {
                return gxTv_SdtUser_Userstate_N ;
            }

            set {
                gxTv_SdtUser_Userstate_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userstate_N_SetNull( )
        {
            gxTv_SdtUser_Userstate_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userstate_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserCountry_N"   )]
        [ SoapElement( ElementName = "UserCountry_N" )]
        
        public short gxTpr_Usercountry_N
        {
            get {
                return gxTv_SdtUser_Usercountry_N ;
            }

            set {
                gxTv_SdtUser_Usercountry_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Usercountry_N_SetNull( )
        {
            gxTv_SdtUser_Usercountry_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Usercountry_N_IsNull( )
        {
            return false ;
        }

        [ SoapElement( ElementName = "UserPostCode_N" )]
        [ XmlElement( ElementName = "UserPostCode_N"   )]
        
        public short gxTpr_Userpostcode_N
        {
            get {
                return gxTv_SdtUser_Userpostcode_N ;
            }

            set {
                gxTv_SdtUser_Userpostcode_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userpostcode_N_SetNull( )
        {
            gxTv_SdtUser_Userpostcode_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userpostcode_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Indicator for the language field, serialized as "UserLng_N".
        /// </summary>
        [ XmlElement( ElementName = "UserLng_N"   )]
        [ SoapElement( ElementName = "UserLng_N" )]
        
        public short gxTpr_Userlng_N
        {
            get {
                return gxTv_SdtUser_Userlng_N ;
            }

            set {
                gxTv_SdtUser_Userlng_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userlng_N_SetNull( )
        {
            gxTv_SdtUser_Userlng_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userlng_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserTimeZone_N"   )]
        [ SoapElement( ElementName = "UserTimeZone_N" )]
        
        public short gxTpr_Usertimezone_N
        {
            get {
                return gxTv_SdtUser_Usertimezone_N ;
            }

            set {
                gxTv_SdtUser_Usertimezone_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Usertimezone_N_SetNull( )
        {
            gxTv_SdtUser_Usertimezone_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Usertimezone_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Serialized as "UserPhoto_N"; the photo string it sits beside is reset to "" by
        /// initialize.
        /// </summary>
        [ SoapElement( ElementName = "UserPhoto_N" )]
        [ XmlElement( ElementName = "UserPhoto_N"   )]
        
        public short gxTpr_Userphoto_N
        {
            get {
                return gxTv_SdtUser_Userphoto_N ;
            }

            set {
                gxTv_SdtUser_Userphoto_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userphoto_N_SetNull( )
        {
            gxTv_SdtUser_Userphoto_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userphoto_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Indicator for the activation key string, serialized as "UserActKey_N"; the activation
        /// date has its own flag below.
        /// </summary>
        [ SoapElement( ElementName = "UserActKey_N" )]
        [ XmlElement( ElementName = "UserActKey_N"   )]
        
        public short gxTpr_Useractkey_N
        {
            get {
                return gxTv_SdtUser_Useractkey_N ;
            }

            set {
                gxTv_SdtUser_Useractkey_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Useractkey_N_SetNull( )
        {
            gxTv_SdtUser_Useractkey_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Useractkey_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Flag beside gxTv_SdtUser_Useractdate, which initialize resets to DateTime.MinValue.
        /// </summary>
        [ SoapElement( ElementName = "UserActDate_N" )]
        [ XmlElement( ElementName = "UserActDate_N"   )]
        
        public short gxTpr_Useractdate_N
        {
            get {
                return gxTv_SdtUser_Useractdate_N ;
            }

            set {
                gxTv_SdtUser_Useractdate_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Useractdate_N_SetNull( )
        {
            gxTv_SdtUser_Useractdate_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Useractdate_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// The recovery key, question and answer each get a separate flag under the names
        /// "UserRecPwdKey_N", "UserRecPwdQst_N" and "UserRecPwdAns_N".
        /// </summary>
        [ SoapElement( ElementName = "UserRecPwdKey_N" )]
        [ XmlElement( ElementName = "UserRecPwdKey_N"   )]
        
        public short gxTpr_Userrecpwdkey_N
        {
            get {
                return gxTv_SdtUser_Userrecpwdkey_N ;
            }

            set {
                gxTv_SdtUser_Userrecpwdkey_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userrecpwdkey_N_SetNull( )
        {
            gxTv_SdtUser_Userrecpwdkey_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userrecpwdkey_N_IsNull( )
        {
            return false ;
        }

        [ SoapElement( ElementName = "UserRecPwdQst_N" )]
        [ XmlElement( ElementName = "UserRecPwdQst_N"   )]
        
        public short gxTpr_Userrecpwdqst_N
        {
            get {
                return gxTv_SdtUser_Userrecpwdqst_N ;
            }

            set {
                gxTv_SdtUser_Userrecpwdqst_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userrecpwdqst_N_SetNull( )
        {
            gxTv_SdtUser_Userrecpwdqst_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userrecpwdqst_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserRecPwdAns_N"   )]
        [ SoapElement( ElementName = "UserRecPwdAns_N" )]
        
        public short gxTpr_Userrecpwdans_N
        {
            get {
                return gxTv_SdtUser_Userrecpwdans_N ;
            }

            set {
                gxTv_SdtUser_Userrecpwdans_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userrecpwdans_N_SetNull( )
        {
            gxTv_SdtUser_Userrecpwdans_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userrecpwdans_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Indicator for the date-of-last-password-change field, another DateTime reset to
        /// DateTime.MinValue by initialize.
        /// </summary>
        [ SoapElement( ElementName = "UserDateLastChgPwd_N" )]
        [ XmlElement( ElementName = "UserDateLastChgPwd_N"   )]
        
        public short gxTpr_Userdatelastchgpwd_N
        {
            get {
                return gxTv_SdtUser_Userdatelastchgpwd_N ;
            }

            set {
                gxTv_SdtUser_Userdatelastchgpwd_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userdatelastchgpwd_N_SetNull( )
        {
            gxTv_SdtUser_Userdatelastchgpwd_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userdatelastchgpwd_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Creation and update date and user each carry their own flag: "UserCreDate_N",
        /// "UserCreUser_N", "UserUpdDate_N" and "UserUpdUser_N".
        /// </summary>
        [ SoapElement( ElementName = "UserCreDate_N" )]
        [ XmlElement( ElementName = "UserCreDate_N"   )]
        
        public short gxTpr_Usercredate_N
        {
            get {
                return gxTv_SdtUser_Usercredate_N ;
            }

            set {
                gxTv_SdtUser_Usercredate_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Usercredate_N_SetNull( )
        {
            gxTv_SdtUser_Usercredate_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Usercredate_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserCreUser_N"   )]
        [ SoapElement( ElementName = "UserCreUser_N" )]
        
        public short gxTpr_Usercreuser_N
        {
            get {
                return gxTv_SdtUser_Usercreuser_N ;
            }

            set {
                gxTv_SdtUser_Usercreuser_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Usercreuser_N_SetNull( )
        {
            gxTv_SdtUser_Usercreuser_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Usercreuser_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserUpdDate_N"   )]
        [ SoapElement( ElementName = "UserUpdDate_N" )]
        
        public short gxTpr_Userupddate_N
        {
            get {
                return gxTv_SdtUser_Userupddate_N ;
            }

            set {
                gxTv_SdtUser_Userupddate_N = (short)(value);
            }

        }

        public void gxTv_SdtUser_Userupddate_N_SetNull( )
        {
            gxTv_SdtUser_Userupddate_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userupddate_N_IsNull( )
        {
            return false ;
        }

        [ XmlElement( ElementName = "UserUpdUser_N"   )]
        [ SoapElement( ElementName = "UserUpdUser_N" )]
        
        public short gxTpr_Userupduser_N
        {
            get {
                return gxTv_SdtUser_Userupduser_N ;
            }

            set {
                gxTv_SdtUser_Userupduser_N = (short)(value);
            }

        }

        /// <summary>
        /// Writes 0 to the update-user flag, like every SetNull method above.
        /// </summary>
        public void gxTv_SdtUser_Userupduser_N_SetNull( )
        {
            gxTv_SdtUser_Userupduser_N = 0;
            return  ;
        }

        public bool gxTv_SdtUser_Userupduser_N_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Resets state and attaches the business component; the field resets come first so that
        /// the SDT handed to SetSDT already holds its defaults.
        /// </summary>
        public void initialize( )
        {
            // Strings are set to "" rather than left null, so after this method none of these
            // string fields is null.
            gxTv_SdtUser_Userguid = "";
            gxTv_SdtUser_Usernamespace = "";
            // The only field given a non-empty default: the authentication type name starts as
            // "Local", while its _Z counterpart below is set to "".
            gxTv_SdtUser_Userauttypename = "Local";
            gxTv_SdtUser_Username = "";
            gxTv_SdtUser_Useremail = "";
            gxTv_SdtUser_Userextid = "";
            gxTv_SdtUser_Userpwd = "";
            gxTv_SdtUser_Userfirstname = "";
            gxTv_SdtUser_Userlastname = "";
            // DateTime.MinValue serves as the empty date for every date field, both the live
            // fields and their _Z counterparts.
            gxTv_SdtUser_Userbir = DateTime.MinValue;
            gxTv_SdtUser_Usergen = "";
            gxTv_SdtUser_Userphone = "";
            gxTv_SdtUser_Useraddress = "";
            gxTv_SdtUser_Useraddress2 = "";
            gxTv_SdtUser_Usercity = "";
            gxTv_SdtUser_Userstate = "";
            gxTv_SdtUser_Usercountry = "";
            gxTv_SdtUser_Userpostcode = "";
            gxTv_SdtUser_Userlng = "";
            gxTv_SdtUser_Usertimezone = "";
            gxTv_SdtUser_Userphoto = "";
            gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
            gxTv_SdtUser_Useractkey = "";
            gxTv_SdtUser_Useractdate = DateTime.MinValue;
            gxTv_SdtUser_Userrecpwdkey = "";
            gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
            gxTv_SdtUser_Userrecpwdqst = "";
            gxTv_SdtUser_Userrecpwdans = "";
            gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
            gxTv_SdtUser_Usercredate = DateTime.MinValue;
            gxTv_SdtUser_Usercreuser = "";
            gxTv_SdtUser_Userupddate = DateTime.MinValue;
            gxTv_SdtUser_Userupduser = "";
            // Mode is cleared here; the component's mode is set separately at the end through
            // SetMode.
            gxTv_SdtUser_Mode = "";
            // The _Z fields are reset with the same rule as the live fields: "" for strings and
            // DateTime.MinValue for dates.
            gxTv_SdtUser_Userguid_Z = "";
            gxTv_SdtUser_Usernamespace_Z = "";
            gxTv_SdtUser_Userauttypename_Z = "";
            gxTv_SdtUser_Username_Z = "";
            gxTv_SdtUser_Useremail_Z = "";
            gxTv_SdtUser_Userextid_Z = "";
            gxTv_SdtUser_Userpwd_Z = "";
            gxTv_SdtUser_Userfirstname_Z = "";
            gxTv_SdtUser_Userlastname_Z = "";
            gxTv_SdtUser_Userbir_Z = DateTime.MinValue;
            gxTv_SdtUser_Usergen_Z = "";
            gxTv_SdtUser_Userphone_Z = "";
            gxTv_SdtUser_Useraddress_Z = "";
            gxTv_SdtUser_Useraddress2_Z = "";
            gxTv_SdtUser_Usercity_Z = "";
            gxTv_SdtUser_Userstate_Z = "";
            gxTv_SdtUser_Usercountry_Z = "";
            gxTv_SdtUser_Userpostcode_Z = "";
            gxTv_SdtUser_Userlng_Z = "";
            gxTv_SdtUser_Usertimezone_Z = "";
            gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;
            gxTv_SdtUser_Useractkey_Z = "";
            gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;
            gxTv_SdtUser_Userrecpwdkey_Z = "";
            gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
            gxTv_SdtUser_Userrecpwdqst_Z = "";
            gxTv_SdtUser_Userrecpwdans_Z = "";
            gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
            gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
            gxTv_SdtUser_Usercreuser_Z = "";
            gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
            gxTv_SdtUser_Userupduser_Z = "";
            // The numeric user id starts at 0.
            gxTv_SdtUser_Userid = 0;
            // These string buffers and the datetime_STZ value are also cleared, so no value from
            // earlier use carries over into a re-initialized object.
            sTagName = "";
            sDateCnv = "";
            sNumToPad = "";
            datetime_STZ = (DateTime)(DateTime.MinValue);
            IGxSilentTrn obj ;
            // Loads the object by type name through reflection, passing the current context as the
            // only constructor argument; if the loaded type does not implement IGxSilentTrn the
            // cast throws InvalidCastException, and if FindInstance returns null the cast succeeds
            // and the next call throws NullReferenceException.
            obj = (IGxSilentTrn)ClassLoader.FindInstance( "user", "GAM.API.user_bc", new Object[] {context}, constructorCallingAssembly);
            // The component is initialized before this SDT is bound to it, so SetSDT works on an
            // object that has already been reset.
            obj.initialize() ;
            // Binds this SDT instance to the component, passing 1 as the second argument.
            obj.SetSDT(this, 1) ;
            // Stores the component through the base class's setTransaction method, linking the SDT
            // to it from this side as well.
            setTransaction( obj) ;
            // Done last, after binding and registration, so the component starts in "INS" mode
            // once the SDT is attached.
            obj.SetMode("INS");
         }
   }
}
