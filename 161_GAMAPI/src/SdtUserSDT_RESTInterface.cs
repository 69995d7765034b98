/*
 * Exposes a GAM user record to REST serialization by wrapping a SdtUserSDT held in the base
 * GxGenericCollectionItem. Each DataMember property converts between the wrapped object's typed
 * fields and wire values: numeric ids become trimmed text, dates and timestamps go through
 * DateTimeUtil, and the photo path is made relative. The Attributes list is wrapped in
 * SdtUserSDT_Attribute_RESTInterface, which in turn wraps each attribute's multi-values. All
 * properties go through the sdt property, which the OnDeserializing hook fills before members are
 * assigned.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Web.SessionState;
namespace GAM.API
{
	[DataContract(Name="UserSDT", Namespace="GAM")]
	public class SdtUserSDT_RESTInterface : GxGenericCollectionItem<SdtUserSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserSDT_RESTInterface( ) : base()
		{
		}

		/// <summary>
		/// Wraps an existing user object for output; the parameterless form leaves the wrapped
		/// object to the base class and to checkSdt.
		/// </summary>
		public SdtUserSDT_RESTInterface( SdtUserSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Order values fix the member sequence in serialized output; they run 0 to 37 here, and a
		/// new member needs an unused slot to keep existing positions.
		/// </summary>
		[DataMember( Name="Login" , Order=0 )]
		public  string gxTpr_Login
		{
			get { 
				// Login passes through unchanged, unlike most text members here, which go through
				// RTrim on read.
				return sdt.gxTpr_Login;

			}
			set { 
				 sdt.gxTpr_Login = value;
			}
		}

		[DataMember( Name="Id" , Order=1 )]
		public  String gxTpr_Id
		{
			get { 
				// The Int64 id is sent as text: Str formats it with length 12 and no decimals, and
				// LTrim drops the leading padding, so an id of 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));

			}
			set { 
				 // NumberUtil.Val parses with "." as the decimal separator, and the cast to Int64
				 // drops any fraction, so "42.9" is stored as 42.
				 sdt.gxTpr_Id = (Int64)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="GUID" , Order=2 )]
		public  string gxTpr_Guid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Guid);

			}
			set { 
				 sdt.gxTpr_Guid = value;
			}
		}

		[DataMember( Name="NameSpace" , Order=3 )]
		public  string gxTpr_Namespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Namespace);

			}
			set { 
				 sdt.gxTpr_Namespace = value;
			}
		}

		[DataMember( Name="AuthenticationTypeName" , Order=4 )]
		public  string gxTpr_Authenticationtypename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename);

			}
			set { 
				 sdt.gxTpr_Authenticationtypename = value;
			}
		}

		[DataMember( Name="Name" , Order=5 )]
		public  string gxTpr_Name
		{
			get { 
				return sdt.gxTpr_Name;

			}
			set { 
				 sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name="EMail" , Order=6 )]
		public  string gxTpr_Email
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Email);

			}
			set { 
				 sdt.gxTpr_Email = value;
			}
		}

		[DataMember( Name="ExternalId" , Order=7 )]
		public  string gxTpr_Externalid
		{
			get { 
				return sdt.gxTpr_Externalid;

			}
			set { 
				 sdt.gxTpr_Externalid = value;
			}
		}

		[DataMember( Name="Password" , Order=8 )]
		public  string gxTpr_Password
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Password);

			}
			set { 
				 sdt.gxTpr_Password = value;
			}
		}

		[DataMember( Name="FirstName" , Order=9 )]
		public  string gxTpr_Firstname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Firstname);

			}
			set { 
				 sdt.gxTpr_Firstname = value;
			}
		}

		[DataMember( Name="LastName" , Order=10 )]
		public  string gxTpr_Lastname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Lastname);

			}
			set { 
				 sdt.gxTpr_Lastname = value;
			}
		}

		[DataMember( Name="Birthday" , Order=11 )]
		public  string gxTpr_Birthday
		{
			get { 
				// Birthday uses the DToC2/CToD2 pair while the timestamp members use TToC2/CToT2;
				// each member must keep the same pair on read and write so the formats match.
				return DateTimeUtil.DToC2( sdt.gxTpr_Birthday);

			}
			set { 
				 sdt.gxTpr_Birthday = DateTimeUtil.CToD2( value);
			}
		}

		[DataMember( Name="Gender" , Order=12 )]
		public  string gxTpr_Gender
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Gender);

			}
			set { 
				 sdt.gxTpr_Gender = value;
			}
		}

		[DataMember( Name="Phone" , Order=13 )]
		public  string gxTpr_Phone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Phone);

			}
			set { 
				 sdt.gxTpr_Phone = value;
			}
		}

		[DataMember( Name="Address" , Order=14 )]
		public  string gxTpr_Address
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Address);

			}
			set { 
				 sdt.gxTpr_Address = value;
			}
		}

		[DataMember( Name="Address2" , Order=15 )]
		public  string gxTpr_Address2
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Address2);

			}
			set { 
				 sdt.gxTpr_Address2 = value;
			}
		}

		[DataMember( Name="City" , Order=16 )]
		public  string gxTpr_City
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_City);

			}
			set { 
				 sdt.gxTpr_City = value;
			}
		}

		[DataMember( Name="State" , Order=17 )]
		public  string gxTpr_State
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_State);

			}
			set { 
				 sdt.gxTpr_State = value;
			}
		}

		[DataMember( Name="Country" , Order=18 )]
		public  string gxTpr_Country
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Country);

			}
			set { 
				 sdt.gxTpr_Country = value;
			}
		}

		[DataMember( Name="PostCode" , Order=19 )]
		public  string gxTpr_Postcode
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Postcode);

			}
			set { 
				 sdt.gxTpr_Postcode = value;
			}
		}

		[DataMember( Name="Language" , Order=20 )]
		public  string gxTpr_Language
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Language);

			}
			set { 
				 sdt.gxTpr_Language = value;
			}
		}

		[DataMember( Name="TimeZone" , Order=21 )]
		public  string gxTpr_Timezone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Timezone);

			}
			set { 
				 sdt.gxTpr_Timezone = value;
			}
		}

		[GxUpload()]
		[DataMember( Name="Photo" , Order=22 )]
		public  string gxTpr_Photo
		{
			get { 
				// Reads return PathUtil.RelativePath of the stored path while writes store the
				// incoming value unchanged, so a value read and written back is stored in its
				// relative form.
				return PathUtil.RelativePath( sdt.gxTpr_Photo);

			}
			set { 
				 sdt.gxTpr_Photo = value;
			}
		}

		[DataMember( Name="IsActive" , Order=23 )]
		public  bool gxTpr_Isactive
		{
			get { 
				return sdt.gxTpr_Isactive;

			}
			set { 
				 sdt.gxTpr_Isactive = value;
			}
		}

		[DataMember( Name="IsBlocked" , Order=24 )]
		public  bool gxTpr_Isblocked
		{
			get { 
				return sdt.gxTpr_Isblocked;

			}
			set { 
				 sdt.gxTpr_Isblocked = value;
			}
		}

		[DataMember( Name="LastBlockedDate" , Order=25 )]
		public  string gxTpr_Lastblockeddate
		{
			get { 
				// LastBlockedDate, DateLastChangePassword and the created/updated dates all go
				// through the TToC2/CToT2 timestamp pair.
				return DateTimeUtil.TToC2( sdt.gxTpr_Lastblockeddate);

			}
			set { 
				 sdt.gxTpr_Lastblockeddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="MustChangePassword" , Order=26 )]
		public  bool gxTpr_Mustchangepassword
		{
			get { 
				return sdt.gxTpr_Mustchangepassword;

			}
			set { 
				 sdt.gxTpr_Mustchangepassword = value;
			}
		}

		[DataMember( Name="CanotChangePassword" , Order=27 )]
		public  bool gxTpr_Canotchangepassword
		{
			get { 
				return sdt.gxTpr_Canotchangepassword;

			}
			set { 
				 sdt.gxTpr_Canotchangepassword = value;
			}
		}

		[DataMember( Name="PasswordNeverExpires" , Order=28 )]
		public  bool gxTpr_Passwordneverexpires
		{
			get { 
				return sdt.gxTpr_Passwordneverexpires;

			}
			set { 
				 sdt.gxTpr_Passwordneverexpires = value;
			}
		}

		[DataMember( Name="IsDeleted" , Order=29 )]
		public  bool gxTpr_Isdeleted
		{
			get { 
				return sdt.gxTpr_Isdeleted;

			}
			set { 
				 sdt.gxTpr_Isdeleted = value;
			}
		}

		[DataMember( Name="DateLastChangePassword" , Order=30 )]
		public  string gxTpr_Datelastchangepassword
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Datelastchangepassword);

			}
			set { 
				 sdt.gxTpr_Datelastchangepassword = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="SecurityPolicyId" , Order=31 )]
		public  String gxTpr_Securitypolicyid
		{
			get { 
				// Same text scheme as Id, but formatted at length 9 and cast to Int32 on write, so
				// "7" stores 7.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));

			}
			set { 
				 sdt.gxTpr_Securitypolicyid = (Int32)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="DefaultRoleId" , Order=32 )]
		public  String gxTpr_Defaultroleid
		{
			get { 
				// DefaultRoleId follows the Id scheme exactly: length 12 on read, Int64 on write.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0));

			}
			set { 
				 sdt.gxTpr_Defaultroleid = (Int64)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="DateCreated" , Order=33 )]
		public  string gxTpr_Datecreated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);

			}
			set { 
				 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserCreated" , Order=34 )]
		public  string gxTpr_Usercreated
		{
			get { 
				// UserCreated and UserUpdated pass through without RTrim in either direction.
				return sdt.gxTpr_Usercreated;

			}
			set { 
				 sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name="DateUpdated" , Order=35 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);

			}
			set { 
				 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserUpdated" , Order=36 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;

			}
			set { 
				 sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember( Name="Attributes" , Order=37 )]
		public GxGenericCollection<SdtUserSDT_Attribute_RESTInterface> gxTpr_Attributes
		{
			get { 
				// A new wrapper around the wrapped user's attribute list is built on every read;
				// each item is exposed through SdtUserSDT_Attribute_RESTInterface, which nests the
				// multi-values in turn.
				return new GxGenericCollection<SdtUserSDT_Attribute_RESTInterface>(sdt.gxTpr_Attributes);

			}
			set {
				// No list reference is assigned here: LoadCollection is given the wrapped user's
				// attribute list as its target, and a null value throws NullReferenceException.
				value.LoadCollection(sdt.gxTpr_Attributes);
			}
		}

		#endregion

		public SdtUserSDT sdt
		{
			get { 
				// The cast throws InvalidCastException if the base slot holds another type; a null
				// slot returns null and makes every property above throw.
				return (SdtUserSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer creates objects without running constructors, so this hook fills
		/// sdt before members are assigned; without it the first setter would fail on a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserSDT() ;
			}
		}
	}
}
