/*
 * Adds to the partial SdtUser class a run of public properties over its gxTv_SdtUser_* fields,
 * each given a fixed element name for XML and SOAP serialization. Each scalar property, apart from
 * gxTpr_Userpwd_N, comes with a SetNull method that writes the type's empty value ("" for strings,
 * 0 for numbers, false for bools, DateTime.MinValue for dates) and an IsNull method that returns
 * false whatever the field holds. Date fields are exposed twice over one field: a string property
 * that the serializers read and write, and an ignored DateTime property for code. None of the
 * accessors validate or cross-check values.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml;
using System.Data.SqlTypes;
using System.Web.SessionState;
using System.Security.Cryptography;
using System.ServiceModel;
namespace GAM.API
{
   public partial class SdtUser : GxSilentTrnSdt, IRequiresSessionState
   {
      /// <summary>
      /// ElementName on both attributes fixes the wire name, so renaming the C# property leaves
      /// serialized documents unchanged, while changing ElementName makes documents already written
      /// with "Mode" stop matching this property.
      /// </summary>
      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode"   )]
      public string gxTpr_Mode
      {
         get {
            // Returns the field as stored; no default is substituted here, so the result is
            // whatever was last assigned through this setter, SetNull or other code in the class.
            return gxTv_SdtUser_Mode ;
         }

         set {
            // The cast is an identity conversion: any string, null included, is stored as given
            // with no length or content check.
            gxTv_SdtUser_Mode = (string)(value);
         }

      }

      /// <summary>
      /// Resets to the empty string rather than null, so after this call the getter returns "" and
      /// XmlSerializer still writes an empty Mode element instead of leaving it out.
      /// </summary>
      public void gxTv_SdtUser_Mode_SetNull( )
      {
         gxTv_SdtUser_Mode = "";
         return  ;
      }

      /// <summary>
      /// Returns false even right after SetNull, so a caller cannot use it to learn whether Mode
      /// was reset and has to compare the value with "" instead.
      /// </summary>
      public bool gxTv_SdtUser_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Serialized as a short element; the C# property and the element share the same spelling
      /// apart from the gxTpr_ prefix.
      /// </summary>
      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtUser_Initialized ;
         }

         set {
            // No range check is made, so any short from -32768 to 32767 is accepted and kept.
            gxTv_SdtUser_Initialized = (short)(value);
         }

      }

      /// <summary>
      /// Writes 0, which the getter cannot tell apart from an explicit assignment of 0.
      /// </summary>
      public void gxTv_SdtUser_Initialized_SetNull( )
      {
         gxTv_SdtUser_Initialized = 0;
         return  ;
      }

      /// <summary>
      /// Fixed at false, like every IsNull method in this set; it reports nothing about the field.
      /// </summary>
      public bool gxTv_SdtUser_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The property name and the element name differ in case (Userid against UserId); XML element
      /// matching is case-sensitive, so incoming documents must spell it "UserId_Z" exactly or the
      /// value is not read into this property.
      /// </summary>
      [SoapElement(ElementName="UserId_Z" )]
      [XmlElement(ElementName="UserId_Z"   )]
      public long gxTpr_Userid_Z
      {
         get {
            return gxTv_SdtUser_Userid_Z ;
         }

         set {
            // Any long is stored as is, including 0 and negative values.
            gxTv_SdtUser_Userid_Z = (long)(value);
         }

      }

      public void gxTv_SdtUser_Userid_Z_SetNull( )
      {
         // 0 is the reset value, so a field whose real content is 0 reads the same as one that was
         // reset.
         gxTv_SdtUser_Userid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtUser_Userid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Element name "UserGUID_Z" keeps its upper-case GUID while the property uses Userguid; the
      /// element name, not the property name, is what XML input must match.
      /// </summary>
      [SoapElement(ElementName="UserGUID_Z" )]
      [XmlElement(ElementName="UserGUID_Z"   )]
      public string gxTpr_Userguid_Z
      {
         get {
            return gxTv_SdtUser_Userguid_Z ;
         }

         set {
            // Stored without any format check; text that is not shaped like a GUID is kept
            // unchanged.
            gxTv_SdtUser_Userguid_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userguid_Z_SetNull( )
      {
         // After this reset the getter returns "", not null.
         gxTv_SdtUser_Userguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userguid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same string pattern as Mode: the getter and setter pass the field through untouched and
      /// only the element name ties it to the wire format.
      /// </summary>
      [SoapElement(ElementName="UserNameSpace_Z" )]
      [XmlElement(ElementName="UserNameSpace_Z"   )]
      public string gxTpr_Usernamespace_Z
      {
         get {
            return gxTv_SdtUser_Usernamespace_Z ;
         }

         set {
            gxTv_SdtUser_Usernamespace_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usernamespace_Z_SetNull( )
      {
         gxTv_SdtUser_Usernamespace_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usernamespace_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Mapped under the element name "UserAutTypeName_Z"; a maintainer renaming the C# property
      /// must leave this ElementName as it is to stay compatible with existing XML.
      /// </summary>
      [SoapElement(ElementName="UserAutTypeName_Z" )]
      [XmlElement(ElementName="UserAutTypeName_Z"   )]
      public string gxTpr_Userauttypename_Z
      {
         get {
            return gxTv_SdtUser_Userauttypename_Z ;
         }

         set {
            gxTv_SdtUser_Userauttypename_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userauttypename_Z_SetNull( )
      {
         gxTv_SdtUser_Userauttypename_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userauttypename_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Plain string passthrough; empty and null values are both kept as given.
      /// </summary>
      [SoapElement(ElementName="UserName_Z" )]
      [XmlElement(ElementName="UserName_Z"   )]
      public string gxTpr_Username_Z
      {
         get {
            return gxTv_SdtUser_Username_Z ;
         }

         set {
            gxTv_SdtUser_Username_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Username_Z_SetNull( )
      {
         gxTv_SdtUser_Username_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Username_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stored as given; no e-mail syntax is checked in this setter.
      /// </summary>
      [SoapElement(ElementName="UserEMail_Z" )]
      [XmlElement(ElementName="UserEMail_Z"   )]
      public string gxTpr_Useremail_Z
      {
         get {
            return gxTv_SdtUser_Useremail_Z ;
         }

         set {
            gxTv_SdtUser_Useremail_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Useremail_Z_SetNull( )
      {
         gxTv_SdtUser_Useremail_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useremail_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Pass-through string property; the short gxTpr_Userextid_N further down is a separate
      /// field, and neither setter touches the other.
      /// </summary>
      [SoapElement(ElementName="UserExtId_Z" )]
      [XmlElement(ElementName="UserExtId_Z"   )]
      public string gxTpr_Userextid_Z
      {
         get {
            return gxTv_SdtUser_Userextid_Z ;
         }

         set {
            gxTv_SdtUser_Userextid_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userextid_Z_SetNull( )
      {
         gxTv_SdtUser_Userextid_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userextid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same pass-through pattern as the other string properties: the value is kept and serialized
      /// exactly as assigned.
      /// </summary>
      [SoapElement(ElementName="UserPwd_Z" )]
      [XmlElement(ElementName="UserPwd_Z"   )]
      public string gxTpr_Userpwd_Z
      {
         get {
            return gxTv_SdtUser_Userpwd_Z ;
         }

         set {
            gxTv_SdtUser_Userpwd_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userpwd_Z_SetNull( )
      {
         gxTv_SdtUser_Userpwd_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userpwd_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The first name and last name properties are independent fields; setting one never changes
      /// the other.
      /// </summary>
      [SoapElement(ElementName="UserFirstName_Z" )]
      [XmlElement(ElementName="UserFirstName_Z"   )]
      public string gxTpr_Userfirstname_Z
      {
         get {
            return gxTv_SdtUser_Userfirstname_Z ;
         }

         set {
            gxTv_SdtUser_Userfirstname_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userfirstname_Z_SetNull( )
      {
         gxTv_SdtUser_Userfirstname_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userfirstname_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserLastName_Z" )]
      [XmlElement(ElementName="UserLastName_Z"   )]
      public string gxTpr_Userlastname_Z
      {
         get {
            return gxTv_SdtUser_Userlastname_Z ;
         }

         set {
            gxTv_SdtUser_Userlastname_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userlastname_Z_SetNull( )
      {
         gxTv_SdtUser_Userlastname_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userlastname_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of the UserBir_Z field used by the serializers; IsNullable=true makes
      /// XmlSerializer write the element marked xsi:nil when the getter returns null, instead of
      /// omitting it.
      /// </summary>
      [SoapElement(ElementName="UserBir_Z" )]
      [XmlElement(ElementName="UserBir_Z" , IsNullable=true )]
      public string gxTpr_Userbir_Z_Nullable
      {
         get {
            // DateTime.MinValue works as the field's null marker: it becomes null here, and any
            // other value is formatted as text.
            if ( gxTv_SdtUser_Userbir_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               // Formats through GxDateString, matched by GxDateString.NullValue in the setter;
               // the other date properties here use GxDatetimeString on both sides, so an edit
               // must keep the getter's helper and the setter's null marker from the same class.
               return new GxDateString(gxTv_SdtUser_Userbir_Z).value ;
            }
         }

         set {
            // Null, or the helper's NullValue text, maps back to DateTime.MinValue, so a value
            // written out as nil reads back as nil after a round trip.
            if ( value == null || (value == GxDateString.NullValue) )
            {
               gxTv_SdtUser_Userbir_Z = DateTime.MinValue;
            }
            else
            {
               // DateTime.Parse reads the text with the current thread culture and throws
               // FormatException for text it cannot read; nothing here catches it, so the
               // exception leaves the setter.
               gxTv_SdtUser_Userbir_Z = DateTime.Parse( value);
            }
         }

      }

      /// <summary>
      /// Typed twin of gxTpr_Userbir_Z_Nullable over the same field; XmlIgnore and SoapIgnore keep
      /// it out of serialization so the value is written once, in string form.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Userbir_Z
      {
         get {
            return gxTv_SdtUser_Userbir_Z ;
         }

         set {
            // Any DateTime is stored as is; assigning DateTime.MinValue here makes the string
            // property read null.
            gxTv_SdtUser_Userbir_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Userbir_Z_SetNull( )
      {
         // Same effect as assigning null to gxTpr_Userbir_Z_Nullable: both end with
         // DateTime.MinValue in the field.
         gxTv_SdtUser_Userbir_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userbir_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Pass-through string; no set of allowed values is enforced here.
      /// </summary>
      [SoapElement(ElementName="UserGen_Z" )]
      [XmlElement(ElementName="UserGen_Z"   )]
      public string gxTpr_Usergen_Z
      {
         get {
            return gxTv_SdtUser_Usergen_Z ;
         }

         set {
            gxTv_SdtUser_Usergen_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usergen_Z_SetNull( )
      {
         gxTv_SdtUser_Usergen_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usergen_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stored as given; no phone number format is checked.
      /// </summary>
      [SoapElement(ElementName="UserPhone_Z" )]
      [XmlElement(ElementName="UserPhone_Z"   )]
      public string gxTpr_Userphone_Z
      {
         get {
            return gxTv_SdtUser_Userphone_Z ;
         }

         set {
            gxTv_SdtUser_Userphone_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userphone_Z_SetNull( )
      {
         gxTv_SdtUser_Userphone_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userphone_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The first and second address lines are separate fields with separate element names, each
      /// reset to "" on its own.
      /// </summary>
      [SoapElement(ElementName="UserAddress_Z" )]
      [XmlElement(ElementName="UserAddress_Z"   )]
      public string gxTpr_Useraddress_Z
      {
         get {
            return gxTv_SdtUser_Useraddress_Z ;
         }

         set {
            gxTv_SdtUser_Useraddress_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Useraddress_Z_SetNull( )
      {
         gxTv_SdtUser_Useraddress_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useraddress_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAddress2_Z" )]
      [XmlElement(ElementName="UserAddress2_Z"   )]
      public string gxTpr_Useraddress2_Z
      {
         get {
            return gxTv_SdtUser_Useraddress2_Z ;
         }

         set {
            gxTv_SdtUser_Useraddress2_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Useraddress2_Z_SetNull( )
      {
         gxTv_SdtUser_Useraddress2_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useraddress2_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The city, state, country and post code properties are independent pass-through strings;
      /// setting one does not check or change the others.
      /// </summary>
      [SoapElement(ElementName="UserCity_Z" )]
      [XmlElement(ElementName="UserCity_Z"   )]
      public string gxTpr_Usercity_Z
      {
         get {
            return gxTv_SdtUser_Usercity_Z ;
         }

         set {
            gxTv_SdtUser_Usercity_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usercity_Z_SetNull( )
      {
         gxTv_SdtUser_Usercity_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercity_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserState_Z" )]
      [XmlElement(ElementName="UserState_Z"   )]
      public string gxTpr_Userstate_Z
      {
         get {
            return gxTv_SdtUser_Userstate_Z ;
         }

         set {
            gxTv_SdtUser_Userstate_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userstate_Z_SetNull( )
      {
         gxTv_SdtUser_Userstate_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userstate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserCountry_Z" )]
      [XmlElement(ElementName="UserCountry_Z"   )]
      public string gxTpr_Usercountry_Z
      {
         get {
            return gxTv_SdtUser_Usercountry_Z ;
         }

         set {
            gxTv_SdtUser_Usercountry_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usercountry_Z_SetNull( )
      {
         gxTv_SdtUser_Usercountry_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercountry_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserPostCode_Z" )]
      [XmlElement(ElementName="UserPostCode_Z"   )]
      public string gxTpr_Userpostcode_Z
      {
         get {
            return gxTv_SdtUser_Userpostcode_Z ;
         }

         set {
            gxTv_SdtUser_Userpostcode_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userpostcode_Z_SetNull( )
      {
         gxTv_SdtUser_Userpostcode_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userpostcode_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stored as given; this setter makes no check that the text names anything.
      /// </summary>
      [SoapElement(ElementName="UserLng_Z" )]
      [XmlElement(ElementName="UserLng_Z"   )]
      public string gxTpr_Userlng_Z
      {
         get {
            return gxTv_SdtUser_Userlng_Z ;
         }

         set {
            gxTv_SdtUser_Userlng_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userlng_Z_SetNull( )
      {
         gxTv_SdtUser_Userlng_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userlng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Kept as plain text; no conversion to a time zone object happens in this accessor.
      /// </summary>
      [SoapElement(ElementName="UserTimeZone_Z" )]
      [XmlElement(ElementName="UserTimeZone_Z"   )]
      public string gxTpr_Usertimezone_Z
      {
         get {
            return gxTv_SdtUser_Usertimezone_Z ;
         }

         set {
            gxTv_SdtUser_Usertimezone_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usertimezone_Z_SetNull( )
      {
         gxTv_SdtUser_Usertimezone_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usertimezone_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Written by XmlSerializer as an xs:boolean element with the text true or false.
      /// </summary>
      [SoapElement(ElementName="UserIsBlk_Z" )]
      [XmlElement(ElementName="UserIsBlk_Z"   )]
      public bool gxTpr_Userisblk_Z
      {
         get {
            return gxTv_SdtUser_Userisblk_Z ;
         }

         set {
            gxTv_SdtUser_Userisblk_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Userisblk_Z_SetNull( )
      {
         // false is both the type's default and the reset value, so a reset reads the same as an
         // explicit false.
         gxTv_SdtUser_Userisblk_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Userisblk_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same null-marker scheme as UserBir_Z, but formatting and the null text come from
      /// GxDatetimeString instead of GxDateString.
      /// </summary>
      [SoapElement(ElementName="UserBlkLastDate_Z" )]
      [XmlElement(ElementName="UserBlkLastDate_Z" , IsNullable=true )]
      public string gxTpr_Userblklastdate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userblklastdate_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               // Only reached for values other than DateTime.MinValue, so the helper never formats
               // the marker value itself.
               return new GxDatetimeString(gxTv_SdtUser_Userblklastdate_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;
            }
            else
            {
               // A parsed value that equals DateTime.MinValue reads back as null, since the getter
               // cannot tell it from the reset value.
               gxTv_SdtUser_Userblklastdate_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// Typed access to the same field as gxTpr_Userblklastdate_Z_Nullable, hidden from both
      /// serializers.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Userblklastdate_Z
      {
         get {
            return gxTv_SdtUser_Userblklastdate_Z ;
         }

         set {
            gxTv_SdtUser_Userblklastdate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Userblklastdate_Z_SetNull( )
      {
         gxTv_SdtUser_Userblklastdate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userblklastdate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Boolean element read and written as true or false; there is no third state for unset.
      /// </summary>
      [SoapElement(ElementName="UserIsAct_Z" )]
      [XmlElement(ElementName="UserIsAct_Z"   )]
      public bool gxTpr_Userisact_Z
      {
         get {
            return gxTv_SdtUser_Userisact_Z ;
         }

         set {
            gxTv_SdtUser_Userisact_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Userisact_Z_SetNull( )
      {
         gxTv_SdtUser_Userisact_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Userisact_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Pass-through string; resetting gives "".
      /// </summary>
      [SoapElement(ElementName="UserActKey_Z" )]
      [XmlElement(ElementName="UserActKey_Z"   )]
      public string gxTpr_Useractkey_Z
      {
         get {
            return gxTv_SdtUser_Useractkey_Z ;
         }

         set {
            gxTv_SdtUser_Useractkey_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Useractkey_Z_SetNull( )
      {
         gxTv_SdtUser_Useractkey_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Useractkey_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of UserActDate_Z, using the same DateTime.MinValue-to-null mapping and
      /// GxDatetimeString helper as the other date-time properties.
      /// </summary>
      [SoapElement(ElementName="UserActDate_Z" )]
      [XmlElement(ElementName="UserActDate_Z" , IsNullable=true )]
      public string gxTpr_Useractdate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Useractdate_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               return new GxDatetimeString(gxTv_SdtUser_Useractdate_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;
            }
            else
            {
               // Throws from DateTime.Parse when the text is not a date the current culture can
               // read.
               gxTv_SdtUser_Useractdate_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// Changes made through this DateTime property show up at once in
      /// gxTpr_Useractdate_Z_Nullable, since both use one field.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Useractdate_Z
      {
         get {
            return gxTv_SdtUser_Useractdate_Z ;
         }

         set {
            gxTv_SdtUser_Useractdate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Useractdate_Z_SetNull( )
      {
         gxTv_SdtUser_Useractdate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Useractdate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Booleans in this set, like this one and the two after it, are independent flags; no
      /// accessor here keeps them consistent with one another.
      /// </summary>
      [SoapElement(ElementName="UserNotChgPwd_Z" )]
      [XmlElement(ElementName="UserNotChgPwd_Z"   )]
      public bool gxTpr_Usernotchgpwd_Z
      {
         get {
            return gxTv_SdtUser_Usernotchgpwd_Z ;
         }

         set {
            gxTv_SdtUser_Usernotchgpwd_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Usernotchgpwd_Z_SetNull( )
      {
         gxTv_SdtUser_Usernotchgpwd_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Usernotchgpwd_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserChgPwdNexLog_Z" )]
      [XmlElement(ElementName="UserChgPwdNexLog_Z"   )]
      public bool gxTpr_Userchgpwdnexlog_Z
      {
         get {
            return gxTv_SdtUser_Userchgpwdnexlog_Z ;
         }

         set {
            gxTv_SdtUser_Userchgpwdnexlog_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Userchgpwdnexlog_Z_SetNull( )
      {
         gxTv_SdtUser_Userchgpwdnexlog_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Userchgpwdnexlog_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserPwdNevExp_Z" )]
      [XmlElement(ElementName="UserPwdNevExp_Z"   )]
      public bool gxTpr_Userpwdnevexp_Z
      {
         get {
            return gxTv_SdtUser_Userpwdnevexp_Z ;
         }

         set {
            gxTv_SdtUser_Userpwdnevexp_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Userpwdnevexp_Z_SetNull( )
      {
         gxTv_SdtUser_Userpwdnevexp_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Userpwdnevexp_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stored and serialized as given, like the other string properties.
      /// </summary>
      [SoapElement(ElementName="UserRecPwdKey_Z" )]
      [XmlElement(ElementName="UserRecPwdKey_Z"   )]
      public string gxTpr_Userrecpwdkey_Z
      {
         get {
            return gxTv_SdtUser_Userrecpwdkey_Z ;
         }

         set {
            gxTv_SdtUser_Userrecpwdkey_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userrecpwdkey_Z_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdkey_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdkey_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Date-time element with the same null handling as UserActDate_Z: MinValue out as nil, nil
      /// or the helper's NullValue text in as MinValue.
      /// </summary>
      [SoapElement(ElementName="UserRecPwdKeyExp_Z" )]
      [XmlElement(ElementName="UserRecPwdKeyExp_Z" , IsNullable=true )]
      public string gxTpr_Userrecpwdkeyexp_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userrecpwdkeyexp_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               return new GxDatetimeString(gxTv_SdtUser_Userrecpwdkeyexp_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
            }
            else
            {
               gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// Typed twin of gxTpr_Userrecpwdkeyexp_Z_Nullable; no comparison with the current time is
      /// made in this accessor.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Userrecpwdkeyexp_Z
      {
         get {
            return gxTv_SdtUser_Userrecpwdkeyexp_Z ;
         }

         set {
            gxTv_SdtUser_Userrecpwdkeyexp_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Userrecpwdkeyexp_Z_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdkeyexp_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdkeyexp_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Question and answer are separate pass-through strings; nothing here links or compares
      /// them.
      /// </summary>
      [SoapElement(ElementName="UserRecPwdQst_Z" )]
      [XmlElement(ElementName="UserRecPwdQst_Z"   )]
      public string gxTpr_Userrecpwdqst_Z
      {
         get {
            return gxTv_SdtUser_Userrecpwdqst_Z ;
         }

         set {
            gxTv_SdtUser_Userrecpwdqst_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userrecpwdqst_Z_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdqst_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdqst_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserRecPwdAns_Z" )]
      [XmlElement(ElementName="UserRecPwdAns_Z"   )]
      public string gxTpr_Userrecpwdans_Z
      {
         get {
            return gxTv_SdtUser_Userrecpwdans_Z ;
         }

         set {
            gxTv_SdtUser_Userrecpwdans_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userrecpwdans_Z_SetNull( )
      {
         gxTv_SdtUser_Userrecpwdans_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userrecpwdans_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of UserDateLastChgPwd_Z with the shared date-time null mapping.
      /// </summary>
      [SoapElement(ElementName="UserDateLastChgPwd_Z" )]
      [XmlElement(ElementName="UserDateLastChgPwd_Z" , IsNullable=true )]
      public string gxTpr_Userdatelastchgpwd_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userdatelastchgpwd_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               return new GxDatetimeString(gxTv_SdtUser_Userdatelastchgpwd_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
            }
            else
            {
               gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// XmlIgnore and SoapIgnore are listed in the other order from the rest of the file;
      /// attribute order has no effect, so this behaves like the other typed date properties.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public DateTime gxTpr_Userdatelastchgpwd_Z
      {
         get {
            return gxTv_SdtUser_Userdatelastchgpwd_Z ;
         }

         set {
            gxTv_SdtUser_Userdatelastchgpwd_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Userdatelastchgpwd_Z_SetNull( )
      {
         gxTv_SdtUser_Userdatelastchgpwd_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userdatelastchgpwd_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Boolean element with false as both default and reset value.
      /// </summary>
      [SoapElement(ElementName="UserIsDlt_Z" )]
      [XmlElement(ElementName="UserIsDlt_Z"   )]
      public bool gxTpr_Userisdlt_Z
      {
         get {
            return gxTv_SdtUser_Userisdlt_Z ;
         }

         set {
            gxTv_SdtUser_Userisdlt_Z = (bool)(value);
         }

      }

      public void gxTv_SdtUser_Userisdlt_Z_SetNull( )
      {
         gxTv_SdtUser_Userisdlt_Z = false;
         return  ;
      }

      public bool gxTv_SdtUser_Userisdlt_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of UserCreDate_Z; an unset field, holding DateTime.MinValue, is written as a
      /// nil element.
      /// </summary>
      [SoapElement(ElementName="UserCreDate_Z" )]
      [XmlElement(ElementName="UserCreDate_Z" , IsNullable=true )]
      public string gxTpr_Usercredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Usercredate_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               return new GxDatetimeString(gxTv_SdtUser_Usercredate_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
            }
            else
            {
               gxTv_SdtUser_Usercredate_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// Typed twin of gxTpr_Usercredate_Z_Nullable, excluded from serialization.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Usercredate_Z
      {
         get {
            return gxTv_SdtUser_Usercredate_Z ;
         }

         set {
            gxTv_SdtUser_Usercredate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Usercredate_Z_SetNull( )
      {
         gxTv_SdtUser_Usercredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Usercredate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Pass-through string; no check ties it to any other property.
      /// </summary>
      [SoapElement(ElementName="UserCreUser_Z" )]
      [XmlElement(ElementName="UserCreUser_Z"   )]
      public string gxTpr_Usercreuser_Z
      {
         get {
            return gxTv_SdtUser_Usercreuser_Z ;
         }

         set {
            gxTv_SdtUser_Usercreuser_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Usercreuser_Z_SetNull( )
      {
         gxTv_SdtUser_Usercreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Usercreuser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of UserUpdDate_Z with the same DateTime.MinValue null marker and
      /// GxDatetimeString formatting.
      /// </summary>
      [SoapElement(ElementName="UserUpdDate_Z" )]
      [XmlElement(ElementName="UserUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Userupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUser_Userupddate_Z == DateTime.MinValue)
            {
               return null;
            }
            else
            {
               return new GxDatetimeString(gxTv_SdtUser_Userupddate_Z).value ;
            }
         }

         set {
            if ( value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
            }
            else
            {
               // Throws from DateTime.Parse on text the current culture cannot read.
               gxTv_SdtUser_Userupddate_Z = DateTime.Parse( value);
            }
         }
      }

      /// <summary>
      /// Shares its field with gxTpr_Userupddate_Z_Nullable, so code and serialized data see the
      /// same value.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Userupddate_Z
      {
         get {
            return gxTv_SdtUser_Userupddate_Z ;
         }

         set {
            gxTv_SdtUser_Userupddate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtUser_Userupddate_Z_SetNull( )
      {
         gxTv_SdtUser_Userupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUser_Userupddate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Pass-through string; resetting gives "".
      /// </summary>
      [SoapElement(ElementName="UserUpdUser_Z" )]
      [XmlElement(ElementName="UserUpdUser_Z"   )]
      public string gxTpr_Userupduser_Z
      {
         get {
            return gxTv_SdtUser_Userupduser_Z ;
         }

         set {
            gxTv_SdtUser_Userupduser_Z = (string)(value);
         }

      }

      public void gxTv_SdtUser_Userupduser_Z_SetNull( )
      {
         gxTv_SdtUser_Userupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Userupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// A short flag kept apart from gxTpr_Userextid_Z; setting one of them never changes the
      /// other.
      /// </summary>
      [SoapElement(ElementName="UserExtId_N" )]
      [XmlElement(ElementName="UserExtId_N"   )]
      public short gxTpr_Userextid_N
      {
         get {
            return gxTv_SdtUser_Userextid_N ;
         }

         set {
            // Any short is accepted and kept; no range check is applied.
            gxTv_SdtUser_Userextid_N = (short)(value);
         }

      }

      public void gxTv_SdtUser_Userextid_N_SetNull( )
      {
         // Reset writes 0, the same value as the type's default.
         gxTv_SdtUser_Userextid_N = 0;
         return  ;
      }

      public bool gxTv_SdtUser_Userextid_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same short pattern as gxTpr_Userextid_N, mapped under the element name "UserPwd_N".
      /// </summary>
      [SoapElement(ElementName="UserPwd_N" )]
      [XmlElement(ElementName="UserPwd_N"   )]
      public short gxTpr_Userpwd_N
      {
         get {
            return gxTv_SdtUser_Userpwd_N ;
         }

         set {
            // Stored with no range check; any short value is kept.
            gxTv_SdtUser_Userpwd_N = (short)(value);
         }

      }

   }
}
