/*
 * Exposes a user record as a data-contract type for REST serialization by wrapping an SdtUserSDT
 * held in the base item's Sdt slot and forwarding each property to it. Getters turn inner values
 * into wire values: many strings are right-trimmed, dates and timestamps become text through
 * DateTimeUtil, and numeric ids become left-trimmed fixed-width strings, while setters run the
 * reverse conversion. Nested country and attribute data are wrapped in their own REST interface
 * types on every read. During deserialization checkSdt runs first to make sure an inner object
 * exists before the serializer pushes values through the setters.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// The contract name UserSDT and namespace jalnora.security are what appear on the wire; only
    /// members marked DataMember are serialized, so the typed sdt accessor below never appears in
    /// the payload.
    /// </summary>
    [DataContract(Name="UserSDT", Namespace="jalnora.security")]
    public class SdtUserSDT_RESTInterface : GxGenericCollectionItem<SdtUserSDT>, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// DataContractSerializer does not call constructors when it builds instances, so this one
        /// does not guarantee an inner object during deserialization; checkSdt covers that path.
        /// </summary>
        public SdtUserSDT_RESTInterface() : base(){}

        /// <summary>
        /// Wraps an existing user for output; every getter below reads from the object handed to
        /// the base here through the sdt property.
        /// </summary>
        public SdtUserSDT_RESTInterface(SdtUserSDT psdt) : base(psdt){}

        /// <summary>
        /// Order fixes element position in the serialized output, so GUID is written first and the
        /// numbering runs without gaps through Attributes at 42.
        /// </summary>
        [DataMember(Name="GUID", Order=0)]

        public string gxTpr_Guid
        {
            get { 
                // RTrim drops trailing blanks, so a padded stored value such as "abc   " is sent
                // as "abc".
                return StringUtil.RTrim( sdt.gxTpr_Guid);
            }

            set { 
                 // Incoming text is stored as given with no trimming, so a round trip can only
                 // change trailing blanks.
                 sdt.gxTpr_Guid = value;
            }
        }

        [DataMember(Name="NameSpace", Order=1)]

        public string gxTpr_Namespace
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Namespace);
            }

            set { 
                 sdt.gxTpr_Namespace = value;
            }
        }

        [DataMember(Name="AuthenticationTypeName", Order=2)]

        public string gxTpr_Authenticationtypename
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename);
            }

            set { 
                 sdt.gxTpr_Authenticationtypename = value;
            }
        }

        [DataMember(Name="Name", Order=3)]

        public string gxTpr_Name
        {
            get { 
                // Name is returned untrimmed, unlike GUID and the other RTrim fields, so any
                // trailing spaces in the stored value reach the client.
                return sdt.gxTpr_Name;
            }

            set { 
                 sdt.gxTpr_Name = value;
            }
        }

        [DataMember(Name="Login", Order=4)]

        public string gxTpr_Login
        {
            get { 
                return sdt.gxTpr_Login;
            }

            set { 
                 sdt.gxTpr_Login = value;
            }
        }

        [DataMember(Name="EMail", Order=5)]

        public string gxTpr_Email
        {
            get { 
                return sdt.gxTpr_Email;
            }

            set { 
                 sdt.gxTpr_Email = value;
            }
        }

        [DataMember(Name="Password", Order=6)]

        public string gxTpr_Password
        {
            get { 
                // Password follows the same trim-on-read, store-as-given pattern as the other text
                // fields.
                return StringUtil.RTrim( sdt.gxTpr_Password);
            }

            set { 
                 sdt.gxTpr_Password = value;
            }
        }

        [DataMember(Name="FirstName", Order=7)]

        public string gxTpr_Firstname
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Firstname);
            }

            set { 
                 sdt.gxTpr_Firstname = value;
            }
        }

        [DataMember(Name="LastName", Order=8)]

        public string gxTpr_Lastname
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Lastname);
            }

            set { 
                 sdt.gxTpr_Lastname = value;
            }
        }

        [DataMember(Name="ExternalId", Order=9)]

        public string gxTpr_Externalid
        {
            get { 
                return sdt.gxTpr_Externalid;
            }

            set { 
                 sdt.gxTpr_Externalid = value;
            }
        }

        [DataMember(Name="Birthday", Order=10)]

        public string gxTpr_Birthday
        {
            get { 
                // Birthday is a date without time, so it goes through DToC2; the text layout is
                // whatever DateTimeUtil produces.
                return DateTimeUtil.DToC2( sdt.gxTpr_Birthday);
            }

            set { 
                 // CToD2 parses the incoming text back to a date; what malformed or empty text
                 // yields is decided by DateTimeUtil, not here.
                 sdt.gxTpr_Birthday = DateTimeUtil.CToD2( value);
            }
        }

        [DataMember(Name="Gender", Order=11)]

        public string gxTpr_Gender
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Gender);
            }

            set { 
                 sdt.gxTpr_Gender = value;
            }
        }

        [DataMember(Name="URLImage", Order=12)]

        public string gxTpr_Urlimage
        {
            get { 
                return sdt.gxTpr_Urlimage;
            }

            set { 
                 sdt.gxTpr_Urlimage = value;
            }
        }

        [DataMember(Name="URLProfile", Order=13)]

        public string gxTpr_Urlprofile
        {
            get { 
                return sdt.gxTpr_Urlprofile;
            }

            set { 
                 sdt.gxTpr_Urlprofile = value;
            }
        }

        [DataMember(Name="Phone", Order=14)]

        public string gxTpr_Phone
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Phone);
            }

            set { 
                 sdt.gxTpr_Phone = value;
            }
        }

        [DataMember(Name="Address", Order=15)]

        public string gxTpr_Address
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Address);
            }

            set { 
                 sdt.gxTpr_Address = value;
            }
        }

        [DataMember(Name="Address2", Order=16)]

        public string gxTpr_Address2
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Address2);
            }

            set { 
                 sdt.gxTpr_Address2 = value;
            }
        }

        [DataMember(Name="City", Order=17)]

        public string gxTpr_City
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_City);
            }

            set { 
                 sdt.gxTpr_City = value;
            }
        }

        [DataMember(Name="State", Order=18)]

        public string gxTpr_State
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_State);
            }

            set { 
                 sdt.gxTpr_State = value;
            }
        }

        [DataMember(Name="PostCode", Order=19)]

        public string gxTpr_Postcode
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Postcode);
            }

            set { 
                 sdt.gxTpr_Postcode = value;
            }
        }

        [DataMember(Name="Country", Order=20)]

        public SdtCountrySDT_RESTInterface gxTpr_Country
        {
            get { 
                // A new wrapper is built on every read, around the inner country object.
                return new SdtCountrySDT_RESTInterface(sdt.gxTpr_Country);
            }

            set { 
                 // Only the wrapped inner object is taken from the incoming value, so value must
                 // not be null or this line throws NullReferenceException.
                 sdt.gxTpr_Country = value.sdt;
            }
        }

        [DataMember(Name="Language", Order=21)]

        public string gxTpr_Language
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Language);
            }

            set { 
                 sdt.gxTpr_Language = value;
            }
        }

        [DataMember(Name="TimeZone", Order=22)]

        public string gxTpr_Timezone
        {
            get { 
                return StringUtil.RTrim( sdt.gxTpr_Timezone);
            }

            set { 
                 sdt.gxTpr_Timezone = value;
            }
        }

        [DataMember(Name="DontReceiveInformation", Order=23)]

        public bool gxTpr_Dontreceiveinformation
        {
            get { 
                // Booleans pass through with no conversion and serialize as true or false.
                return sdt.gxTpr_Dontreceiveinformation;
            }

            set { 
                 sdt.gxTpr_Dontreceiveinformation = value;
            }
        }

        [DataMember(Name="IsBlocked", Order=24)]

        public bool gxTpr_Isblocked
        {
            get { 
                return sdt.gxTpr_Isblocked;
            }

            set { 
                 sdt.gxTpr_Isblocked = value;
            }
        }

        [DataMember(Name="LastBlockedDate", Order=25)]

        public string gxTpr_Lastblockeddate
        {
            get { 
                // Timestamp fields use TToC2 and CToT2, which carry the time part, unlike
                // Birthday's date-only DToC2.
                return DateTimeUtil.TToC2( sdt.gxTpr_Lastblockeddate);
            }

            set { 
                 // Parsing is left to CToT2; the same pattern repeats for every timestamp field
                 // below.
                 sdt.gxTpr_Lastblockeddate = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="IsActive", Order=26)]

        public bool gxTpr_Isactive
        {
            get { 
                return sdt.gxTpr_Isactive;
            }

            set { 
                 sdt.gxTpr_Isactive = value;
            }
        }

        [DataMember(Name="ActivationDate", Order=27)]

        public string gxTpr_Activationdate
        {
            get { 
                return DateTimeUtil.TToC2( sdt.gxTpr_Activationdate);
            }

            set { 
                 sdt.gxTpr_Activationdate = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="CannotChangePassword", Order=28)]

        public bool gxTpr_Cannotchangepassword
        {
            get { 
                return sdt.gxTpr_Cannotchangepassword;
            }

            set { 
                 sdt.gxTpr_Cannotchangepassword = value;
            }
        }

        [DataMember(Name="MustChangePassword", Order=29)]

        public bool gxTpr_Mustchangepassword
        {
            get { 
                return sdt.gxTpr_Mustchangepassword;
            }

            set { 
                 sdt.gxTpr_Mustchangepassword = value;
            }
        }

        [DataMember(Name="PasswordNeverExpires", Order=30)]

        public bool gxTpr_Passwordneverexpires
        {
            get { 
                return sdt.gxTpr_Passwordneverexpires;
            }

            set { 
                 sdt.gxTpr_Passwordneverexpires = value;
            }
        }

        [DataMember(Name="DateLastChangePassword", Order=31)]

        public string gxTpr_Datelastchangepassword
        {
            get { 
                return DateTimeUtil.TToC2( sdt.gxTpr_Datelastchangepassword);
            }

            set { 
                 sdt.gxTpr_Datelastchangepassword = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="SecurityPolicyId", Order=32)]

        public string gxTpr_Securitypolicyid
        {
            get { 
                // Str formats the int into a right-aligned field 9 wide with 0 decimals, and LTrim
                // strips the leading padding, so an id of 42 goes out as "42" rather than "
                // 42".
                return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));
            }

            set { 
                 // Val parses with "." as the decimal separator and the int cast drops any
                 // fraction toward zero, so "12.7" stores 12.
                 sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
            }
        }

        [DataMember(Name="DefaultRoleId", Order=33)]

        public string gxTpr_Defaultroleid
        {
            get { 
                // Same as SecurityPolicyId but with a width of 12 for the long id, so 1234567 goes
                // out as "1234567".
                return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0));
            }

            set { 
                 // The long cast truncates any fractional part of the parsed value, as for
                 // SecurityPolicyId.
                 sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, "."));
            }
        }

        [DataMember(Name="DateLastAuthentication", Order=34)]

        public string gxTpr_Datelastauthentication
        {
            get { 
                return DateTimeUtil.TToC2( sdt.gxTpr_Datelastauthentication);
            }

            set { 
                 sdt.gxTpr_Datelastauthentication = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="IsAutoRegisteredUser", Order=35)]

        public bool gxTpr_Isautoregistereduser
        {
            get { 
                return sdt.gxTpr_Isautoregistereduser;
            }

            set { 
                 sdt.gxTpr_Isautoregistereduser = value;
            }
        }

        [DataMember(Name="IsDeleted", Order=36)]

        public bool gxTpr_Isdeleted
        {
            get { 
                return sdt.gxTpr_Isdeleted;
            }

            set { 
                 sdt.gxTpr_Isdeleted = value;
            }
        }

        [DataMember(Name="DateCreated", Order=37)]

        public string gxTpr_Datecreated
        {
            get { 
                return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
            }

            set { 
                 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="UserCreated", Order=38)]

        public string gxTpr_Usercreated
        {
            get { 
                // Audit fields such as UserCreated and UserUpdated are returned untrimmed, like
                // Name and Login.
                return sdt.gxTpr_Usercreated;
            }

            set { 
                 sdt.gxTpr_Usercreated = value;
            }
        }

        [DataMember(Name="DateUpdated", Order=39)]

        public string gxTpr_Dateupdated
        {
            get { 
                return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
            }

            set { 
                 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
            }
        }

        [DataMember(Name="UserUpdated", Order=40)]

        public string gxTpr_Userupdated
        {
            get { 
                return sdt.gxTpr_Userupdated;
            }

            set { 
                 sdt.gxTpr_Userupdated = value;
            }
        }

        [DataMember(Name="IsEnabledInRepository", Order=41)]

        public bool gxTpr_Isenabledinrepository
        {
            get { 
                return sdt.gxTpr_Isenabledinrepository;
            }

            set { 
                 sdt.gxTpr_Isenabledinrepository = value;
            }
        }

        [DataMember(Name="Attributes", Order=42)]
        public GxGenericCollection<SdtUserAttributeSDT_RESTInterface> gxTpr_Attributes
        {
            get { 
                // A fresh collection wrapper is built over the inner attribute collection on each
                // read.
                return new GxGenericCollection<SdtUserAttributeSDT_RESTInterface>(sdt.gxTpr_Attributes);
            }

            set { 
                // Writes hand the inner attribute collection to the incoming collection's
                // LoadCollection rather than replacing the inner collection reference.
                value.LoadCollection(sdt.gxTpr_Attributes);
            }
        }


        /// <summary>
        /// Typed view of the base item's Sdt slot that every property above reads and writes
        /// through; the cast throws InvalidCastException if the slot holds some other type.
        /// </summary>
        public SdtUserSDT sdt
        {
            get { 
                return (SdtUserSDT)Sdt;
            }

            set { 
                Sdt = value;
            }
        }

        /// <summary>
        /// OnDeserializing runs before any member is assigned, which matters because the serializer
        /// skips constructors and every setter dereferences sdt.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
            // An inner object already present is kept as is; only a null slot gets a new empty
            // SdtUserSDT.
            if ( sdt == null )
            {
                sdt = new SdtUserSDT() ;
            }
        }
    }
}
