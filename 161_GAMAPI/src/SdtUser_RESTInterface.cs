/*
 * Exposes a GAM user record as a data contract named User in namespace GAM for REST serialization.
 * Every property reads from and writes to one SdtUser reached through the sdt property, so the
 * wrapper keeps no user data of its own, only a cached hash. Getters turn stored values into wire
 * strings or bools: numbers are formatted, dates and date-times become text, most text is
 * right-trimmed and the photo path is made relative. Setters parse the strings back. Because
 * data-contract deserialization builds the object without running a constructor, the
 * OnDeserializing callback creates an empty SdtUser before any setter runs.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.Management;
using GeneXus.XML;
namespace GAM.API
{
#pragma warning disable 1591
   /// <summary>
   /// The Order values on the members fix the field sequence on the wire. The hash uses Order 106,
   /// so it comes after every user field.
   /// </summary>
   [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="GAM")]
   public class SdtUser_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<SdtUser>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Data-contract deserialization runs no constructor, so an instance built that way relies on
      /// checkSdt rather than on this constructor to get a wrapped SdtUser.
      /// </summary>
      public SdtUser_RESTInterface( ) : base()
      {	
      }

      /// <summary>
      /// Hands the given SdtUser to the base. From then on, every property works on whatever the
      /// sdt property returns.
      /// </summary>
      public SdtUser_RESTInterface( SdtUser psdt ) : base(psdt)
      {	
      }

		[System.Runtime.Serialization.DataMember(Name="UserId", Order=0), GxSeudo()]
		public  string gxTpr_Userid
		{
			get { 
				// The long id is widened to decimal and formatted to width 12 with 0 decimals,
				// then LTrim strips the left padding. For example, 42 is returned as "42", not a
				// padded 12-character field.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}
			set { 
				// NumberUtil.Val parses the text with "." as the decimal separator. The cast to
				// long then drops any fraction, so "42.9" is stored as 42.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserGUID", Order=1), GxSeudo()]
		public  string gxTpr_Userguid
		{
			get { 
				// Stored text is right-trimmed on output, so "abc   " goes out as "abc". The
				// setter stores the incoming value unchanged, without padding or trimming it.
				return StringUtil.RTrim( sdt.gxTpr_Userguid);
			}
			set { 
				sdt.gxTpr_Userguid = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserNameSpace", Order=2), GxSeudo()]
		public  string gxTpr_Usernamespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usernamespace);
			}
			set { 
				sdt.gxTpr_Usernamespace = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserAutTypeName", Order=3), GxSeudo()]
		public  string gxTpr_Userauttypename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userauttypename);
			}
			set { 
				sdt.gxTpr_Userauttypename = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserName", Order=4), GxSeudo()]
		public  string gxTpr_Username
		{
			get { 
				// Unlike most text fields, the user name is returned without RTrim, so any
				// trailing spaces reach the client as stored. UserExtId, UserCreUser and
				// UserUpdUser behave the same way.
				return sdt.gxTpr_Username;
			}
			set { 
				sdt.gxTpr_Username = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserEMail", Order=5), GxSeudo()]
		public  string gxTpr_Useremail
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useremail);
			}
			set { 
				sdt.gxTpr_Useremail = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserExtId", Order=6), GxSeudo()]
		public  string gxTpr_Userextid
		{
			get { 
				return sdt.gxTpr_Userextid;
			}
			set { 
				sdt.gxTpr_Userextid = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserPwd", Order=7), GxSeudo()]
		public  string gxTpr_Userpwd
		{
			get { 
				// The password field is exposed in both directions like any other text field.
				// Reading it returns the stored value right-trimmed, and writing it replaces the
				// stored value as given.
				return StringUtil.RTrim( sdt.gxTpr_Userpwd);
			}
			set { 
				sdt.gxTpr_Userpwd = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserFirstName", Order=8), GxSeudo()]
		public  string gxTpr_Userfirstname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userfirstname);
			}
			set { 
				sdt.gxTpr_Userfirstname = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserLastName", Order=9), GxSeudo()]
		public  string gxTpr_Userlastname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userlastname);
			}
			set { 
				sdt.gxTpr_Userlastname = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserBir", Order=10), GxSeudo()]
		public  string gxTpr_Userbir
		{
			get { 
				// This is a date-only field, so it uses the DToC2/CToD2 pair. The date-time fields
				// further down use TToC2/CToT2, which also carry the time part.
				return DateTimeUtil.DToC2( sdt.gxTpr_Userbir);
			}
			set { 
				sdt.gxTpr_Userbir = DateTimeUtil.CToD2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserGen", Order=11), GxSeudo()]
		public  string gxTpr_Usergen
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usergen);
			}
			set { 
				sdt.gxTpr_Usergen = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserPhone", Order=12), GxSeudo()]
		public  string gxTpr_Userphone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userphone);
			}
			set { 
				sdt.gxTpr_Userphone = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserAddress", Order=13), GxSeudo()]
		public  string gxTpr_Useraddress
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useraddress);
			}
			set { 
				sdt.gxTpr_Useraddress = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserAddress2", Order=14), GxSeudo()]
		public  string gxTpr_Useraddress2
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useraddress2);
			}
			set { 
				sdt.gxTpr_Useraddress2 = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserCity", Order=15), GxSeudo()]
		public  string gxTpr_Usercity
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usercity);
			}
			set { 
				sdt.gxTpr_Usercity = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserState", Order=16), GxSeudo()]
		public  string gxTpr_Userstate
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userstate);
			}
			set { 
				sdt.gxTpr_Userstate = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserCountry", Order=17), GxSeudo()]
		public  string gxTpr_Usercountry
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usercountry);
			}
			set { 
				sdt.gxTpr_Usercountry = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserPostCode", Order=18), GxSeudo()]
		public  string gxTpr_Userpostcode
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userpostcode);
			}
			set { 
				sdt.gxTpr_Userpostcode = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserLng", Order=19), GxSeudo()]
		public  string gxTpr_Userlng
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userlng);
			}
			set { 
				sdt.gxTpr_Userlng = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserTimeZone", Order=20), GxSeudo()]
		public  string gxTpr_Usertimezone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usertimezone);
			}
			set { 
				sdt.gxTpr_Usertimezone = value;
			}
		}

		[GxUpload()]
		[System.Runtime.Serialization.DataMember(Name="UserPhoto", Order=21)]
		public  string gxTpr_Userphoto
		{
			get { 
				// The getter returns the stored photo reference converted by
				// PathUtil.RelativePath. The setter keeps the incoming string unchanged, so a
				// value that is read and then written back stores the relative form.
				return PathUtil.RelativePath( sdt.gxTpr_Userphoto);
			}

			set { 
				sdt.gxTpr_Userphoto = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserIsBlk", Order=22), GxSeudo()]
		public  bool gxTpr_Userisblk
		{
			get { 
				// Boolean flags pass straight through with no conversion, because the wire type
				// matches the stored type.
				return sdt.gxTpr_Userisblk;
			}
			set { 
				sdt.gxTpr_Userisblk = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserBlkLastDate", Order=23), GxSeudo()]
		public  string gxTpr_Userblklastdate
		{
			get { 
				// The date-time is rendered as text by TToC2. On input, CToT2 parses the text
				// back, so a client must send the same text form that this getter produces.
				return DateTimeUtil.TToC2( sdt.gxTpr_Userblklastdate);
			}
			set { 
				sdt.gxTpr_Userblklastdate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserIsAct", Order=24), GxSeudo()]
		public  bool gxTpr_Userisact
		{
			get { 
				return sdt.gxTpr_Userisact;
			}
			set { 
				sdt.gxTpr_Userisact = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserActKey", Order=25), GxSeudo()]
		public  string gxTpr_Useractkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useractkey);
			}
			set { 
				sdt.gxTpr_Useractkey = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserActDate", Order=26), GxSeudo()]
		public  string gxTpr_Useractdate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Useractdate);
			}
			set { 
				sdt.gxTpr_Useractdate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserNotChgPwd", Order=27), GxSeudo()]
		public  bool gxTpr_Usernotchgpwd
		{
			get { 
				return sdt.gxTpr_Usernotchgpwd;
			}
			set { 
				sdt.gxTpr_Usernotchgpwd = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserChgPwdNexLog", Order=28), GxSeudo()]
		public  bool gxTpr_Userchgpwdnexlog
		{
			get { 
				return sdt.gxTpr_Userchgpwdnexlog;
			}
			set { 
				sdt.gxTpr_Userchgpwdnexlog = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserPwdNevExp", Order=29), GxSeudo()]
		public  bool gxTpr_Userpwdnevexp
		{
			get { 
				return sdt.gxTpr_Userpwdnevexp;
			}
			set { 
				sdt.gxTpr_Userpwdnevexp = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserRecPwdKey", Order=30), GxSeudo()]
		public  string gxTpr_Userrecpwdkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userrecpwdkey);
			}
			set { 
				sdt.gxTpr_Userrecpwdkey = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserRecPwdKeyExp", Order=31), GxSeudo()]
		public  string gxTpr_Userrecpwdkeyexp
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrecpwdkeyexp);
			}
			set { 
				// The recovery-key expiry follows the same text round trip as the other date-time
				// fields. A client that sends text CToT2 cannot parse does not get a string error
				// from this property.
				sdt.gxTpr_Userrecpwdkeyexp = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserRecPwdQst", Order=32), GxSeudo()]
		public  string gxTpr_Userrecpwdqst
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userrecpwdqst);
			}
			set { 
				sdt.gxTpr_Userrecpwdqst = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserRecPwdAns", Order=33), GxSeudo()]
		public  string gxTpr_Userrecpwdans
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userrecpwdans);
			}
			set { 
				sdt.gxTpr_Userrecpwdans = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserDateLastChgPwd", Order=34), GxSeudo()]
		public  string gxTpr_Userdatelastchgpwd
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userdatelastchgpwd);
			}
			set { 
				sdt.gxTpr_Userdatelastchgpwd = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserIsDlt", Order=35), GxSeudo()]
		public  bool gxTpr_Userisdlt
		{
			get { 
				return sdt.gxTpr_Userisdlt;
			}
			set { 
				sdt.gxTpr_Userisdlt = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserCreDate", Order=36), GxSeudo()]
		public  string gxTpr_Usercredate
		{
			get { 
				// The creation and update stamps are writable through the contract like every
				// other field. Nothing here stops a deserialized request from setting them.
				return DateTimeUtil.TToC2( sdt.gxTpr_Usercredate);
			}
			set { 
				sdt.gxTpr_Usercredate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserCreUser", Order=37), GxSeudo()]
		public  string gxTpr_Usercreuser
		{
			get { 
				return sdt.gxTpr_Usercreuser;
			}
			set { 
				sdt.gxTpr_Usercreuser = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserUpdDate", Order=38), GxSeudo()]
		public  string gxTpr_Userupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userupddate);
			}
			set { 
				sdt.gxTpr_Userupddate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="UserUpdUser", Order=39), GxSeudo()]
		public  string gxTpr_Userupduser
		{
			get { 
				return sdt.gxTpr_Userupduser;
			}
			set { 
				sdt.gxTpr_Userupduser = value;
			}
		}

		public SdtUser sdt
   {
   		get { 
			return (SdtUser)Sdt;
		}
		set { 
			Sdt = value;
		}
	}

	[System.Runtime.Serialization.OnDeserializing]
	void checkSdt( System.Runtime.Serialization.StreamingContext ctx )
	{
		if ( sdt == null )
		{
			sdt = new SdtUser() ;
		}
	}

	[System.Runtime.Serialization.DataMember(Name="gx_md5_hash", Order=106)]
	public string Hash
	{
		get {
			// The hash is computed lazily by getHash only while the cached value compares equal to
			// null through StringUtil.StrCmp. A hash that was computed once, or that was set from
			// the incoming data, is then returned unchanged on later reads.
			if (StringUtil.StrCmp(md5Hash, null) == 0)
			{
				md5Hash = (string)getHash();
			}
			return md5Hash;
		}

		set {
			// A deserialized gx_md5_hash is stored as received. It is not recomputed or checked
			// against the user fields here.
			md5Hash = value;
		}
	}

	/// <summary>
	/// Cache for the Hash property. It starts null, so the first read triggers getHash.
	/// </summary>
	private string md5Hash;

}
#pragma warning restore 1591
}
