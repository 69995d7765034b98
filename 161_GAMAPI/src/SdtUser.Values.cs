/*
 * Exposes the user record's fields as public properties of a partial class based on
 * GxSilentTrnSdt, named for XML and SOAP serialization by their attributes. Most properties just
 * read or write a backing field. Many setters also clear a companion _N flag to 0. The matching
 * SetNull method sets that flag to 1 and resets the value to "" or DateTime.MinValue, and IsNull
 * reports the flag. Date fields appear twice: a string "_Nullable" form that is serialized and
 * maps DateTime.MinValue to null, and a DateTime form that XML and SOAP skip. Assigning a
 * different UserId switches Mode to "INS" and calls every listed _Z SetNull method before storing
 * the id.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Utils;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.ServiceModel.Description;
using System.Xml;
namespace GAM.API
{
   public partial class SdtUser : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// UserId is the only property here whose setter does more than store a value and a null
      /// flag. It compares the incoming value with the stored one first, so assigning the same id
      /// again changes nothing but the (identical) field. For example, with UserId 5, setting 5
      /// leaves Mode and all _Z state as they were, while setting 7 runs the whole reset block
      /// below.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserId")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserId")]
      public   long gxTpr_Userid
      {
         get {
            return gxTv_SdtUser_Userid ;
         }

         set {
				// The reset runs only on a real change of id, so repeated assignments during
				// deserialization or binding with an unchanged id do not disturb Mode.
				if ( gxTv_SdtUser_Userid != value )
				{
					// Mode becomes "INS" before the new id is stored. Code that reads Mode after
					// changing the id sees "INS" whatever it held before.
					gxTv_SdtUser_Mode = "INS";
					// Each call clears the _Z companion of one field, starting with the id itself.
					// The list follows the property order of this class. The photo field has no
					// call here, so a new photo field needs its own line if it must join this
					// reset.
					this.gxTv_SdtUser_Userid_Z_SetNull( );
					this.gxTv_SdtUser_Userguid_Z_SetNull( );
					this.gxTv_SdtUser_Usernamespace_Z_SetNull( );
					this.gxTv_SdtUser_Userauttypename_Z_SetNull( );
					this.gxTv_SdtUser_Username_Z_SetNull( );
					this.gxTv_SdtUser_Useremail_Z_SetNull( );
					this.gxTv_SdtUser_Userextid_Z_SetNull( );
					this.gxTv_SdtUser_Userpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userfirstname_Z_SetNull( );
					this.gxTv_SdtUser_Userlastname_Z_SetNull( );
					this.gxTv_SdtUser_Userbir_Z_SetNull( );
					this.gxTv_SdtUser_Usergen_Z_SetNull( );
					this.gxTv_SdtUser_Userphone_Z_SetNull( );
					this.gxTv_SdtUser_Useraddress_Z_SetNull( );
					this.gxTv_SdtUser_Useraddress2_Z_SetNull( );
					this.gxTv_SdtUser_Usercity_Z_SetNull( );
					this.gxTv_SdtUser_Userstate_Z_SetNull( );
					this.gxTv_SdtUser_Usercountry_Z_SetNull( );
					this.gxTv_SdtUser_Userpostcode_Z_SetNull( );
					this.gxTv_SdtUser_Userlng_Z_SetNull( );
					this.gxTv_SdtUser_Usertimezone_Z_SetNull( );
					this.gxTv_SdtUser_Userisblk_Z_SetNull( );
					this.gxTv_SdtUser_Userblklastdate_Z_SetNull( );
					this.gxTv_SdtUser_Userisact_Z_SetNull( );
					this.gxTv_SdtUser_Useractkey_Z_SetNull( );
					this.gxTv_SdtUser_Useractdate_Z_SetNull( );
					this.gxTv_SdtUser_Usernotchgpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userchgpwdnexlog_Z_SetNull( );
					this.gxTv_SdtUser_Userpwdnevexp_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdkey_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdkeyexp_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdqst_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdans_Z_SetNull( );
					this.gxTv_SdtUser_Userdatelastchgpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userisdlt_Z_SetNull( );
					this.gxTv_SdtUser_Usercredate_Z_SetNull( );
					this.gxTv_SdtUser_Usercreuser_Z_SetNull( );
					this.gxTv_SdtUser_Userupddate_Z_SetNull( );
					this.gxTv_SdtUser_Userupduser_Z_SetNull( );
				}
				// The assignment sits outside the if, so it happens on both paths, and on a change
				// it runs only after every _Z companion has been cleared.
				gxTv_SdtUser_Userid = value ;
			}

      }

      /// <summary>
      /// Plain pass-through with no _N flag and no SetNull method. Assigning "" or null just stores
      /// that value, and there is no separate "unset" state to query.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserGUID")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserGUID")]
      public  string gxTpr_Userguid
      {
         get {
            return gxTv_SdtUser_Userguid ;
         }

         set {
            gxTv_SdtUser_Userguid = value;
         }

      }

      /// <summary>
      /// Same pass-through pattern as UserGUID: no null flag, so an empty string is the only way to
      /// express "no value".
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserNameSpace")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserNameSpace")]
      public  string gxTpr_Usernamespace
      {
         get {
            return gxTv_SdtUser_Usernamespace ;
         }

         set {
            gxTv_SdtUser_Usernamespace = value;
         }

      }

      /// <summary>
      /// Stored as given, with no validation or flag handling; any string, including null, is
      /// accepted.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserAutTypeName")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserAutTypeName")]
      public  string gxTpr_Userauttypename
      {
         get {
            return gxTv_SdtUser_Userauttypename ;
         }

         set {
            gxTv_SdtUser_Userauttypename = value;
         }

      }

      /// <summary>
      /// Pass-through property; unlike UserId, changing it does not touch Mode or the _Z
      /// companions.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserName")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserName")]
      public  string gxTpr_Username
      {
         get {
            return gxTv_SdtUser_Username ;
         }

         set {
            gxTv_SdtUser_Username = value;
         }

      }

      /// <summary>
      /// Stored verbatim; no format check of the address happens in this setter.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserEMail")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserEMail")]
      public  string gxTpr_Useremail
      {
         get {
            return gxTv_SdtUser_Useremail ;
         }

         set {
            gxTv_SdtUser_Useremail = value;
         }

      }

      [System.Xml.Serialization.XmlElement(ElementName="UserExtId")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserExtId")]
      public  string gxTpr_Userextid
      {
         get {
            return gxTv_SdtUser_Userextid ;
         }

         // Any assignment, even of "", clears the null flag, so after setting UserExtId to ""
         // IsNull returns false while the value is still empty.
         set {
            gxTv_SdtUser_Userextid_N = 0;
            gxTv_SdtUser_Userextid = value;
         }

      }

      /// <summary>
      /// Marks the field as null and also blanks the value, so the getter returns "" rather than
      /// null. Only the _N flag separates "set to empty" from "null".
      /// </summary>
      public void gxTv_SdtUser_Userextid_SetNull( )
      {
         gxTv_SdtUser_Userextid_N = 1;
         gxTv_SdtUser_Userextid = "";
         return  ;
      }

      /// <summary>
      /// Reports true when the _N flag is set, so an unset field can be told from an empty one.
      /// </summary>
      public bool gxTv_SdtUser_Userextid_IsNull( )
      {
         return (gxTv_SdtUser_Userextid_N==1) ;
      }

      /// <summary>
      /// The value is kept exactly as assigned; this setter does no hashing or transformation of
      /// it.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserPwd")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserPwd")]
      public  string gxTpr_Userpwd
      {
         get {
            return gxTv_SdtUser_Userpwd ;
         }

         // As with the other flagged strings, writing through the property always marks the field
         // present by setting _N to 0 before storing.
         set {
            gxTv_SdtUser_Userpwd_N = 0;
            gxTv_SdtUser_Userpwd = value;
         }

      }

      /// <summary>
      /// Sets flag 1 and stores "", so a caller reading gxTpr_Userpwd after this call sees an empty
      /// string, never a null reference.
      /// </summary>
      public void gxTv_SdtUser_Userpwd_SetNull( )
      {
         gxTv_SdtUser_Userpwd_N = 1;
         gxTv_SdtUser_Userpwd = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userpwd_IsNull( )
      {
         return (gxTv_SdtUser_Userpwd_N==1) ;
      }

      /// <summary>
      /// Flagged string: setter sets _N to 0, SetNull sets it to 1 and blanks the value, IsNull
      /// reads it.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserFirstName")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserFirstName")]
      public  string gxTpr_Userfirstname
      {
         get {
            return gxTv_SdtUser_Userfirstname ;
         }

         set {
            gxTv_SdtUser_Userfirstname_N = 0;
            gxTv_SdtUser_Userfirstname = value;
         }

      }

      public void gxTv_SdtUser_Userfirstname_SetNull( )
      {
         gxTv_SdtUser_Userfirstname_N = 1;
         gxTv_SdtUser_Userfirstname = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userfirstname_IsNull( )
      {
         return (gxTv_SdtUser_Userfirstname_N==1) ;
      }

      /// <summary>
      /// Same flagged-string pattern as UserFirstName, with its own independent _N flag.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserLastName")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserLastName")]
      public  string gxTpr_Userlastname
      {
         get {
            return gxTv_SdtUser_Userlastname ;
         }

         set {
            gxTv_SdtUser_Userlastname_N = 0;
            gxTv_SdtUser_Userlastname = value;
         }

      }

      public void gxTv_SdtUser_Userlastname_SetNull( )
      {
         gxTv_SdtUser_Userlastname_N = 1;
         gxTv_SdtUser_Userlastname = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userlastname_IsNull( )
      {
         return (gxTv_SdtUser_Userlastname_N==1) ;
      }

      /// <summary>
      /// Serialized form of the birth date field. The getter returns null when the stored DateTime
      /// equals DateTime.MinValue, which is what SetNull and a null input store. Otherwise it
      /// formats through GxDateString, the date-only helper, while the other date fields here use
      /// GxDatetimeString.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserBir" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserBir")]
      public string gxTpr_Userbir_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userbir == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDateString(gxTv_SdtUser_Userbir).value ;
         }

         set {
            // The flag is cleared before the value is examined. Setting this property to null
            // therefore stores MinValue with _N at 0: IsNull returns false, yet this getter still
            // serializes the value as null.
            gxTv_SdtUser_Userbir_N = 0;
            // Both a null reference and GxDateString.NullValue map to DateTime.MinValue. Any other
            // text goes to DateTime.Parse, which throws FormatException if the string cannot be
            // read as a date and which follows the current culture's date format.
            if (value == null || value == GeneXus.Utils.GxDateString.NullValue )
               gxTv_SdtUser_Userbir = DateTime.MinValue;
            else
               gxTv_SdtUser_Userbir = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime view of the same backing field; XmlIgnore and SoapIgnore keep it out of
      /// serialization so only the string form above is written.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Userbir
      {
         get {
            return gxTv_SdtUser_Userbir ;
         }

         set {
            gxTv_SdtUser_Userbir_N = 0;
            gxTv_SdtUser_Userbir = value;
         }

      }

      /// <summary>
      /// Resets to DateTime.MinValue, the value the _Nullable getter turns into null, and sets flag
      /// 1 so IsNull reports it.
      /// </summary>
      public void gxTv_SdtUser_Userbir_SetNull( )
      {
         gxTv_SdtUser_Userbir_N = 1;
         gxTv_SdtUser_Userbir = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userbir_IsNull( )
      {
         return (gxTv_SdtUser_Userbir_N==1) ;
      }

      /// <summary>
      /// No _N flag or SetNull for this field; any string, including "", is stored as is.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserGen")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserGen")]
      public  string gxTpr_Usergen
      {
         get {
            return gxTv_SdtUser_Usergen ;
         }

         set {
            gxTv_SdtUser_Usergen = value;
         }

      }

      /// <summary>
      /// Flagged string; SetNull and IsNull below work on its _N flag exactly as for the name
      /// fields.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserPhone")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserPhone")]
      public  string gxTpr_Userphone
      {
         get {
            return gxTv_SdtUser_Userphone ;
         }

         set {
            gxTv_SdtUser_Userphone_N = 0;
            gxTv_SdtUser_Userphone = value;
         }

      }

      public void gxTv_SdtUser_Userphone_SetNull( )
      {
         gxTv_SdtUser_Userphone_N = 1;
         gxTv_SdtUser_Userphone = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userphone_IsNull( )
      {
         return (gxTv_SdtUser_Userphone_N==1) ;
      }

      /// <summary>
      /// Flagged string like UserPhone; the two address lines have separate flags and can be null
      /// independently.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserAddress")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserAddress")]
      public  string gxTpr_Useraddress
      {
         get {
            return gxTv_SdtUser_Useraddress ;
         }

         set {
            gxTv_SdtUser_Useraddress_N = 0;
            gxTv_SdtUser_Useraddress = value;
         }

      }

      public void gxTv_SdtUser_Useraddress_SetNull( )
      {
         gxTv_SdtUser_Useraddress_N = 1;
         gxTv_SdtUser_Useraddress = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useraddress_IsNull( )
      {
         return (gxTv_SdtUser_Useraddress_N==1) ;
      }

      /// <summary>
      /// Second address line, stored and flagged independently of UserAddress.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserAddress2")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserAddress2")]
      public  string gxTpr_Useraddress2
      {
         get {
            return gxTv_SdtUser_Useraddress2 ;
         }

         set {
            gxTv_SdtUser_Useraddress2_N = 0;
            gxTv_SdtUser_Useraddress2 = value;
         }

      }

      public void gxTv_SdtUser_Useraddress2_SetNull( )
      {
         gxTv_SdtUser_Useraddress2_N = 1;
         gxTv_SdtUser_Useraddress2 = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useraddress2_IsNull( )
      {
         return (gxTv_SdtUser_Useraddress2_N==1) ;
      }

      /// <summary>
      /// Flagged string; setting it clears its _N flag, SetNull sets it to 1 and stores "".
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserCity")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserCity")]
      public  string gxTpr_Usercity
      {
         get {
            return gxTv_SdtUser_Usercity ;
         }

         set {
            gxTv_SdtUser_Usercity_N = 0;
            gxTv_SdtUser_Usercity = value;
         }

      }

      public void gxTv_SdtUser_Usercity_SetNull( )
      {
         gxTv_SdtUser_Usercity_N = 1;
         gxTv_SdtUser_Usercity = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercity_IsNull( )
      {
         return (gxTv_SdtUser_Usercity_N==1) ;
      }

      /// <summary>
      /// Same flagged pattern; no relation to UserCountry or UserCity is enforced here.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserState")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserState")]
      public  string gxTpr_Userstate
      {
         get {
            return gxTv_SdtUser_Userstate ;
         }

         set {
            gxTv_SdtUser_Userstate_N = 0;
            gxTv_SdtUser_Userstate = value;
         }

      }

      public void gxTv_SdtUser_Userstate_SetNull( )
      {
         gxTv_SdtUser_Userstate_N = 1;
         gxTv_SdtUser_Userstate = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userstate_IsNull( )
      {
         return (gxTv_SdtUser_Userstate_N==1) ;
      }

      /// <summary>
      /// Flagged string; the stored value is not checked against any list of countries in this
      /// setter.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserCountry")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserCountry")]
      public  string gxTpr_Usercountry
      {
         get {
            return gxTv_SdtUser_Usercountry ;
         }

         set {
            gxTv_SdtUser_Usercountry_N = 0;
            gxTv_SdtUser_Usercountry = value;
         }

      }

      public void gxTv_SdtUser_Usercountry_SetNull( )
      {
         gxTv_SdtUser_Usercountry_N = 1;
         gxTv_SdtUser_Usercountry = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercountry_IsNull( )
      {
         return (gxTv_SdtUser_Usercountry_N==1) ;
      }

      /// <summary>
      /// Flagged string; kept as text so any postcode format passes through unchanged.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserPostCode")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserPostCode")]
      public  string gxTpr_Userpostcode
      {
         get {
            return gxTv_SdtUser_Userpostcode ;
         }

         set {
            gxTv_SdtUser_Userpostcode_N = 0;
            gxTv_SdtUser_Userpostcode = value;
         }

      }

      public void gxTv_SdtUser_Userpostcode_SetNull( )
      {
         gxTv_SdtUser_Userpostcode_N = 1;
         gxTv_SdtUser_Userpostcode = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userpostcode_IsNull( )
      {
         return (gxTv_SdtUser_Userpostcode_N==1) ;
      }

      /// <summary>
      /// Flagged string; no check of the language value is made here.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserLng")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserLng")]
      public  string gxTpr_Userlng
      {
         get {
            return gxTv_SdtUser_Userlng ;
         }

         set {
            gxTv_SdtUser_Userlng_N = 0;
            gxTv_SdtUser_Userlng = value;
         }

      }

      public void gxTv_SdtUser_Userlng_SetNull( )
      {
         gxTv_SdtUser_Userlng_N = 1;
         gxTv_SdtUser_Userlng = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userlng_IsNull( )
      {
         return (gxTv_SdtUser_Userlng_N==1) ;
      }

      /// <summary>
      /// Flagged string; the zone text is stored as given and not parsed or validated in this
      /// class.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserTimeZone")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserTimeZone")]
      public  string gxTpr_Usertimezone
      {
         get {
            return gxTv_SdtUser_Usertimezone ;
         }

         set {
            gxTv_SdtUser_Usertimezone_N = 0;
            gxTv_SdtUser_Usertimezone = value;
         }

      }

      public void gxTv_SdtUser_Usertimezone_SetNull( )
      {
         gxTv_SdtUser_Usertimezone_N = 1;
         gxTv_SdtUser_Usertimezone = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usertimezone_IsNull( )
      {
         return (gxTv_SdtUser_Usertimezone_N==1) ;
      }

      /// <summary>
      /// Byte-array view of the photo, the form that is serialized under "UserPhoto". Both
      /// accessors use this.context when it is set and otherwise build a new GxContext for the
      /// single call, so the property also works on an instance with no context attached.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserPhoto")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserPhoto")]
      [GeneXus.Utils.GxUpload]
      public  byte[] gxTpr_Userphoto_Blob
      {
         get {
            // The getter does not store the stored string; it converts the current photo string
            // into bytes on each read through FileToByteArray.
            GeneXus.Application.IGxContext context = this.context==null ? new GeneXus.Application.GxContext() : this.context;
            return context.FileToByteArray( gxTv_SdtUser_Userphoto) ;
         }

         set {
            // The setter clears the null flag, then stores the string that FileFromByteArray
            // returns for the bytes, not the bytes themselves.
            gxTv_SdtUser_Userphoto_N = 0;
            GeneXus.Application.IGxContext context = this.context==null ? new GeneXus.Application.GxContext() : this.context;
            gxTv_SdtUser_Userphoto = context.FileFromByteArray( value) ;
         }

      }

      /// <summary>
      /// String view of the same photo field, excluded from XML and SOAP. Assigning here stores the
      /// string directly and clears _N without any conversion through the context.
      /// </summary>
      [GeneXus.Utils.GxUpload]
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  string gxTpr_Userphoto
      {
         get {
            return gxTv_SdtUser_Userphoto ;
         }

         set {
            gxTv_SdtUser_Userphoto_N = 0;
            gxTv_SdtUser_Userphoto = value;
         }

      }

      /// <summary>
      /// Assigns blob as the stored photo string, skipping the context conversion used by the
      /// byte-array property.
      /// </summary>
      public void gxTv_SdtUser_Userphoto_SetBlob( string blob ,
                                                  string fileName ,
                                                  string fileType )
      {
         gxTv_SdtUser_Userphoto = blob;
         return ;
      }

      /// <summary>
      /// Sets flag 1 and stores "", which is also what the byte-array getter then hands to
      /// FileToByteArray.
      /// </summary>
      public void gxTv_SdtUser_Userphoto_SetNull( )
      {
         gxTv_SdtUser_Userphoto_N = 1;
         gxTv_SdtUser_Userphoto = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userphoto_IsNull( )
      {
         return (gxTv_SdtUser_Userphoto_N==1) ;
      }

      /// <summary>
      /// Plain bool with no null flag; false is both the default and the only "unset" value.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserIsBlk")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserIsBlk")]
      public bool gxTpr_Userisblk
      {
         get {
            return gxTv_SdtUser_Userisblk ;
         }

         set {
            gxTv_SdtUser_Userisblk = value;
         }

      }

      /// <summary>
      /// Serialized text form of the blocking date, using GxDatetimeString so time is kept. The
      /// getter maps DateTime.MinValue to null; the setter maps null or GxDatetimeString.NullValue
      /// to MinValue and parses anything else with DateTime.Parse. No _N flag is written in either
      /// accessor.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserBlkLastDate" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserBlkLastDate")]
      public string gxTpr_Userblklastdate_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userblklastdate == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userblklastdate).value ;
         }

         set {
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
            else
               gxTv_SdtUser_Userblklastdate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime view excluded from serialization; writes go straight to the backing field with no
      /// flag handling.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Userblklastdate
      {
         get {
            return gxTv_SdtUser_Userblklastdate ;
         }

         set {
            gxTv_SdtUser_Userblklastdate = value;
         }

      }

      /// <summary>
      /// Plain bool like UserIsBlk; no null flag, so false cannot be told from "not set".
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserIsAct")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserIsAct")]
      public bool gxTpr_Userisact
      {
         get {
            return gxTv_SdtUser_Userisact ;
         }

         set {
            gxTv_SdtUser_Userisact = value;
         }

      }

      /// <summary>
      /// Flagged string; assigning "" still marks it present, only SetNull marks it null.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserActKey")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserActKey")]
      public  string gxTpr_Useractkey
      {
         get {
            return gxTv_SdtUser_Useractkey ;
         }

         set {
            gxTv_SdtUser_Useractkey_N = 0;
            gxTv_SdtUser_Useractkey = value;
         }

      }

      public void gxTv_SdtUser_Useractkey_SetNull( )
      {
         gxTv_SdtUser_Useractkey_N = 1;
         gxTv_SdtUser_Useractkey = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useractkey_IsNull( )
      {
         return (gxTv_SdtUser_Useractkey_N==1) ;
      }

      /// <summary>
      /// Serialized text form of the activation date. As with the birth date, the setter clears _N
      /// before mapping null or NullValue to MinValue, so a null write yields IsNull false but a
      /// null in serialized output.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserActDate" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserActDate")]
      public string gxTpr_Useractdate_Nullable
      {
         get {
            if ( gxTv_SdtUser_Useractdate == DateTime.MinValue)
               return null;
            // GxDatetimeString keeps the time part, unlike the date-only helper used for UserBir.
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Useractdate).value ;
         }

         set {
            gxTv_SdtUser_Useractdate_N = 0;
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Useractdate = DateTime.MinValue;
            else
               gxTv_SdtUser_Useractdate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime twin of UserActDate, hidden from XML and SOAP; it clears _N on every write.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Useractdate
      {
         get {
            return gxTv_SdtUser_Useractdate ;
         }

         set {
            gxTv_SdtUser_Useractdate_N = 0;
            gxTv_SdtUser_Useractdate = value;
         }

      }

      /// <summary>
      /// Resets to DateTime.MinValue so the _Nullable getter serializes null, and sets flag 1 for
      /// IsNull.
      /// </summary>
      public void gxTv_SdtUser_Useractdate_SetNull( )
      {
         gxTv_SdtUser_Useractdate_N = 1;
         gxTv_SdtUser_Useractdate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Useractdate_IsNull( )
      {
         return (gxTv_SdtUser_Useractdate_N==1) ;
      }

      /// <summary>
      /// Plain bool flag field; no _N companion.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserNotChgPwd")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserNotChgPwd")]
      public bool gxTpr_Usernotchgpwd
      {
         get {
            return gxTv_SdtUser_Usernotchgpwd ;
         }

         set {
            gxTv_SdtUser_Usernotchgpwd = value;
         }

      }

      /// <summary>
      /// Plain bool; stored and read with no side effects.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserChgPwdNexLog")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserChgPwdNexLog")]
      public bool gxTpr_Userchgpwdnexlog
      {
         get {
            return gxTv_SdtUser_Userchgpwdnexlog ;
         }

         set {
            gxTv_SdtUser_Userchgpwdnexlog = value;
         }

      }

      /// <summary>
      /// Plain bool; nothing else in this class reads or changes it.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserPwdNevExp")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserPwdNevExp")]
      public bool gxTpr_Userpwdnevexp
      {
         get {
            return gxTv_SdtUser_Userpwdnevexp ;
         }

         set {
            gxTv_SdtUser_Userpwdnevexp = value;
         }

      }

      /// <summary>
      /// Flagged string; SetNull blanks it and sets flag 1.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserRecPwdKey")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserRecPwdKey")]
      public  string gxTpr_Userrecpwdkey
      {
         get {
            return gxTv_SdtUser_Userrecpwdkey ;
         }

         set {
            gxTv_SdtUser_Userrecpwdkey_N = 0;
            gxTv_SdtUser_Userrecpwdkey = value;
         }

      }

      public void gxTv_SdtUser_Userrecpwdkey_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdkey_N = 1;
         gxTv_SdtUser_Userrecpwdkey = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdkey_IsNull( )
      {
         return (gxTv_SdtUser_Userrecpwdkey_N==1) ;
      }

      /// <summary>
      /// Serialized form of the recovery-key expiry. Like UserBlkLastDate it has no _N flag: null
      /// or NullValue become DateTime.MinValue and anything else is parsed, throwing
      /// FormatException on text DateTime.Parse cannot read.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserRecPwdKeyExp" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserRecPwdKeyExp")]
      public string gxTpr_Userrecpwdkeyexp_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userrecpwdkeyexp == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userrecpwdkeyexp).value ;
         }

         set {
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
            else
               gxTv_SdtUser_Userrecpwdkeyexp = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime view excluded from serialization; stores the value with no flag handling.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Userrecpwdkeyexp
      {
         get {
            return gxTv_SdtUser_Userrecpwdkeyexp ;
         }

         set {
            gxTv_SdtUser_Userrecpwdkeyexp = value;
         }

      }

      /// <summary>
      /// Flagged string; an empty question and a null question differ only by the _N flag.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserRecPwdQst")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserRecPwdQst")]
      public  string gxTpr_Userrecpwdqst
      {
         get {
            return gxTv_SdtUser_Userrecpwdqst ;
         }

         set {
            gxTv_SdtUser_Userrecpwdqst_N = 0;
            gxTv_SdtUser_Userrecpwdqst = value;
         }

      }

      public void gxTv_SdtUser_Userrecpwdqst_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdqst_N = 1;
         gxTv_SdtUser_Userrecpwdqst = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdqst_IsNull( )
      {
         return (gxTv_SdtUser_Userrecpwdqst_N==1) ;
      }

      /// <summary>
      /// Flagged string; stored exactly as assigned, with no transformation in this class.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserRecPwdAns")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserRecPwdAns")]
      public  string gxTpr_Userrecpwdans
      {
         get {
            return gxTv_SdtUser_Userrecpwdans ;
         }

         set {
            gxTv_SdtUser_Userrecpwdans_N = 0;
            gxTv_SdtUser_Userrecpwdans = value;
         }

      }

      public void gxTv_SdtUser_Userrecpwdans_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdans_N = 1;
         gxTv_SdtUser_Userrecpwdans = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdans_IsNull( )
      {
         return (gxTv_SdtUser_Userrecpwdans_N==1) ;
      }

      /// <summary>
      /// Serialized form of the last password-change date. The getter returns null for MinValue;
      /// the setter clears _N first, then maps null or NullValue to MinValue or parses the text.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserDateLastChgPwd" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserDateLastChgPwd")]
      public string gxTpr_Userdatelastchgpwd_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userdatelastchgpwd == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userdatelastchgpwd).value ;
         }

         set {
            gxTv_SdtUser_Userdatelastchgpwd_N = 0;
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
            else
               gxTv_SdtUser_Userdatelastchgpwd = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime twin hidden from XML and SOAP; each write sets _N to 0.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Userdatelastchgpwd
      {
         get {
            return gxTv_SdtUser_Userdatelastchgpwd ;
         }

         set {
            gxTv_SdtUser_Userdatelastchgpwd_N = 0;
            gxTv_SdtUser_Userdatelastchgpwd = value;
         }

      }

      /// <summary>
      /// Stores DateTime.MinValue and flag 1, so both IsNull and the serialized string report no
      /// value.
      /// </summary>
      public void gxTv_SdtUser_Userdatelastchgpwd_SetNull( )
      {
         gxTv_SdtUser_Userdatelastchgpwd_N = 1;
         gxTv_SdtUser_Userdatelastchgpwd = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userdatelastchgpwd_IsNull( )
      {
         return (gxTv_SdtUser_Userdatelastchgpwd_N==1) ;
      }

      /// <summary>
      /// Plain bool with no null flag.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserIsDlt")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserIsDlt")]
      public bool gxTpr_Userisdlt
      {
         get {
            return gxTv_SdtUser_Userisdlt ;
         }

         set {
            gxTv_SdtUser_Userisdlt = value;
         }

      }

      /// <summary>
      /// Serialized form of the creation date. It has the same mapping as the other flagged dates:
      /// MinValue reads as null, and null or NullValue writes MinValue after clearing _N.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserCreDate" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserCreDate")]
      public string gxTpr_Usercredate_Nullable
      {
         get {
            if ( gxTv_SdtUser_Usercredate == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Usercredate).value ;
         }

         set {
            gxTv_SdtUser_Usercredate_N = 0;
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Usercredate = DateTime.MinValue;
            else
               gxTv_SdtUser_Usercredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime twin excluded from serialization; writing it clears the null flag.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Usercredate
      {
         get {
            return gxTv_SdtUser_Usercredate ;
         }

         set {
            gxTv_SdtUser_Usercredate_N = 0;
            gxTv_SdtUser_Usercredate = value;
         }

      }

      /// <summary>
      /// Flag 1 plus DateTime.MinValue, the pair that both IsNull and the _Nullable getter treat as
      /// empty.
      /// </summary>
      public void gxTv_SdtUser_Usercredate_SetNull( )
      {
         gxTv_SdtUser_Usercredate_N = 1;
         gxTv_SdtUser_Usercredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Usercredate_IsNull( )
      {
         return (gxTv_SdtUser_Usercredate_N==1) ;
      }

      /// <summary>
      /// Flagged string; set, cleared and queried through its own _N flag.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserCreUser")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserCreUser")]
      public  string gxTpr_Usercreuser
      {
         get {
            return gxTv_SdtUser_Usercreuser ;
         }

         set {
            gxTv_SdtUser_Usercreuser_N = 0;
            gxTv_SdtUser_Usercreuser = value;
         }

      }

      public void gxTv_SdtUser_Usercreuser_SetNull( )
      {
         gxTv_SdtUser_Usercreuser_N = 1;
         gxTv_SdtUser_Usercreuser = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercreuser_IsNull( )
      {
         return (gxTv_SdtUser_Usercreuser_N==1) ;
      }

      /// <summary>
      /// Serialized form of the update date, with the same null mapping and DateTime.Parse path as
      /// UserCreDate.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserUpdDate" , IsNullable=true)]
	  [System.Xml.Serialization.SoapElement(ElementName="UserUpdDate")]
      public string gxTpr_Userupddate_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userupddate == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userupddate).value ;
         }

         set {
            gxTv_SdtUser_Userupddate_N = 0;
            if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
               gxTv_SdtUser_Userupddate = DateTime.MinValue;
            else
               gxTv_SdtUser_Userupddate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime twin excluded from XML and SOAP; each write sets _N to 0.
      /// </summary>
      [System.Xml.Serialization.SoapIgnore]
      [System.Xml.Serialization.XmlIgnore]
      public  DateTime gxTpr_Userupddate
      {
         get {
            return gxTv_SdtUser_Userupddate ;
         }

         set {
            gxTv_SdtUser_Userupddate_N = 0;
            gxTv_SdtUser_Userupddate = value;
         }

      }

      /// <summary>
      /// Stores MinValue and flag 1, so the serialized form becomes null and IsNull returns true.
      /// </summary>
      public void gxTv_SdtUser_Userupddate_SetNull( )
      {
         gxTv_SdtUser_Userupddate_N = 1;
         gxTv_SdtUser_Userupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userupddate_IsNull( )
      {
         return (gxTv_SdtUser_Userupddate_N==1) ;
      }

      /// <summary>
      /// Flagged string, the last field in the list that the UserId setter resets through its _Z
      /// SetNull call.
      /// </summary>
      [System.Xml.Serialization.XmlElement(ElementName="UserUpdUser")]
	  [System.Xml.Serialization.SoapElement(ElementName="UserUpdUser")]
      public  string gxTpr_Userupduser
      {
         get {
            return gxTv_SdtUser_Userupduser ;
         }

         set {
            gxTv_SdtUser_Userupduser_N = 0;
            gxTv_SdtUser_Userupduser = value;
         }

      }

      /// <summary>
      /// Flag 1 and an empty string, the same null representation used by every flagged string
      /// property here.
      /// </summary>
      public void gxTv_SdtUser_Userupduser_SetNull( )
      {
         gxTv_SdtUser_Userupduser_N = 1;
         gxTv_SdtUser_Userupduser = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userupduser_IsNull( )
      {
         return (gxTv_SdtUser_Userupduser_N==1) ;
      }
   }
}
