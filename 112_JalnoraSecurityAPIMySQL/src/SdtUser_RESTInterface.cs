/*
 * Presents a user record as a REST data contract, with every serialized member forwarding to the
 * SdtUser stored in the base GxGenericCollectionItem. On read, string members are either RTrim-ed
 * or returned unchanged. Date and datetime members are turned into text and parsed back with
 * DateTimeUtil, and the photo path is made relative. The Attribute list is passed through
 * SdtUser_Attribute_RESTInterface wrappers, which in turn wrap their MultiValue lists. During
 * deserialization checkSdt runs before any setter, and a gx_md5_hash member is serialized last and
 * computed lazily.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// REST Interface for SDT User
	/// </summary>
	[DataContract(Name="User", Namespace="jalnora.security")]
	public class SdtUser_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtUser>, System.Web.SessionState.IRequiresSessionState
	{
		
		/// <summary>
		/// Creates a wrapper without a user. The sdt setter or checkSdt must supply one before any
		/// gxTpr_ member is used, because every accessor dereferences sdt.
		/// </summary>
		public SdtUser_RESTInterface( ) : base()
		{	
		}
		
		/// <summary>
		/// Passes psdt to the base item, and the sdt property later reads it back through Sdt.
		/// </summary>
		public SdtUser_RESTInterface(Jalnora.Security.API.MySQL.SdtUser psdt) : base(psdt)
		{
		}
		#region Rest Properties
		[DataMember(Name="UserGUID", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Userguid
		{
			get { 
				// Members like the GUID come back with trailing blanks removed by RTrim. The
				// setter stores the incoming value as given, so a value can differ in trailing
				// spaces after a round trip.
				return StringUtil.RTrim( sdt.gxTpr_Userguid);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userguid = value;
			}
		}
		[DataMember(Name="UserNameSpace", Order=1)]
		[GxSeudo()]
		public  string gxTpr_Usernamespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usernamespace);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usernamespace = value;
			}
		}
		[DataMember(Name="UserAutTypeName", Order=2)]
		[GxSeudo()]
		public  string gxTpr_Userauttypename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userauttypename);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userauttypename = value;
			}
		}
		[DataMember(Name="UserName", Order=3)]
		[GxSeudo()]
		public  string gxTpr_Username
		{
			get { 
				// UserName, UserLogin, UserExtId, UserEMail, UserURLImage, UserURLProf and the
				// creation and update user members come back untrimmed, unlike the RTrim-ed
				// members around them.
				return sdt.gxTpr_Username;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Username = value;
			}
		}
		[DataMember(Name="UserLogin", Order=4)]
		[GxSeudo()]
		public  string gxTpr_Userlogin
		{
			get { 
				return sdt.gxTpr_Userlogin;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userlogin = value;
			}
		}
		[DataMember(Name="UserExtId", Order=5)]
		[GxSeudo()]
		public  string gxTpr_Userextid
		{
			get { 
				return sdt.gxTpr_Userextid;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userextid = value;
			}
		}
		[DataMember(Name="UserEMail", Order=6)]
		[GxSeudo()]
		public  string gxTpr_Useremail
		{
			get { 
				return sdt.gxTpr_Useremail;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Useremail = value;
			}
		}
		[DataMember(Name="UserPwd", Order=7)]
		[GxSeudo()]
		public  string gxTpr_Userpwd
		{
			get { 
				// The password member follows the same RTrim-on-read, store-as-given pattern as
				// the other trimmed strings.
				return StringUtil.RTrim( sdt.gxTpr_Userpwd);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userpwd = value;
			}
		}
		[DataMember(Name="UserFirstName", Order=8)]
		[GxSeudo()]
		public  string gxTpr_Userfirstname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userfirstname);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userfirstname = value;
			}
		}
		[DataMember(Name="UserLastName", Order=9)]
		[GxSeudo()]
		public  string gxTpr_Userlastname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userlastname);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userlastname = value;
			}
		}
		[DataMember(Name="UserBirthday", Order=10)]
		[GxSeudo()]
		public String gxTpr_Userbirthday
		{
			get {
				// The date is written out as text with DToC2 and parsed back with CToD2 on write,
				// so this contract member is a string rather than a date type.
				return DateTimeUtil.DToC2( sdt.gxTpr_Userbirthday);
			}
			set {
				// This setter assigns through sdt directly rather than through the explicit cast
				// the string setters use, but both reach the same SdtUser.
				sdt.gxTpr_Userbirthday = DateTimeUtil.CToD2( value);
			}
		}
		[DataMember(Name="UserGender", Order=11)]
		[GxSeudo()]
		public  string gxTpr_Usergender
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usergender);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usergender = value;
			}
		}
		[DataMember(Name="UserPhoto", Order=12)]
		[GxUpload()]
		public  String gxTpr_Userphoto
		{
			get { 
				// Returns the stored photo location converted by PathUtil.RelativePath, while the
				// setter stores whatever value arrives, so reading the member after a write may
				// not return the written text. This member carries GxUpload instead of GxSeudo.
				return PathUtil.RelativePath( sdt.gxTpr_Userphoto);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userphoto = value;
			}
		}
		[DataMember(Name="UserURLImage", Order=13)]
		[GxSeudo()]
		public  string gxTpr_Userurlimage
		{
			get { 
				return sdt.gxTpr_Userurlimage;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userurlimage = value;
			}
		}
		[DataMember(Name="UserURLProf", Order=14)]
		[GxSeudo()]
		public  string gxTpr_Userurlprof
		{
			get { 
				return sdt.gxTpr_Userurlprof;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userurlprof = value;
			}
		}
		[DataMember(Name="UserPhone", Order=15)]
		[GxSeudo()]
		public  string gxTpr_Userphone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userphone);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userphone = value;
			}
		}
		[DataMember(Name="UserAddress", Order=16)]
		[GxSeudo()]
		public  string gxTpr_Useraddress
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useraddress);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Useraddress = value;
			}
		}
		[DataMember(Name="UserAddress2", Order=17)]
		[GxSeudo()]
		public  string gxTpr_Useraddress2
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useraddress2);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Useraddress2 = value;
			}
		}
		[DataMember(Name="UserCity", Order=18)]
		[GxSeudo()]
		public  string gxTpr_Usercity
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usercity);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usercity = value;
			}
		}
		[DataMember(Name="UserState", Order=19)]
		[GxSeudo()]
		public  string gxTpr_Userstate
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userstate);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userstate = value;
			}
		}
		[DataMember(Name="CountryId", Order=20)]
		[GxSeudo()]
		public  string gxTpr_Countryid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countryid);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Countryid = value;
			}
		}
		[DataMember(Name="UserPostCode", Order=21)]
		[GxSeudo()]
		public  string gxTpr_Userpostcode
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userpostcode);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userpostcode = value;
			}
		}
		[DataMember(Name="UserLng", Order=22)]
		[GxSeudo()]
		public  string gxTpr_Userlng
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userlng);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userlng = value;
			}
		}
		[DataMember(Name="UserTimeZone", Order=23)]
		[GxSeudo()]
		public  string gxTpr_Usertimezone
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usertimezone);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usertimezone = value;
			}
		}
		[DataMember(Name="UserNotRcvInf", Order=24)]
		[GxSeudo()]
		public  bool gxTpr_Usernotrcvinf
		{
			get { 
				// Boolean flags such as UserNotRcvInf, UserIsBlk, UserIsAct, UserIsDlt and the
				// password-policy flags pass straight through in both directions, with no
				// conversion or trimming.
				return sdt.gxTpr_Usernotrcvinf;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usernotrcvinf = value;
			}
		}
		[DataMember(Name="UserIsBlk", Order=25)]
		[GxSeudo()]
		public  bool gxTpr_Userisblk
		{
			get { 
				return sdt.gxTpr_Userisblk;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userisblk = value;
			}
		}
		[DataMember(Name="UserBlkLastDate", Order=26)]
		[GxSeudo()]
		public String gxTpr_Userblklastdate
		{
			get {
				// Datetime members use TToC2 and CToT2, the date-and-time counterparts of the
				// birthday's DToC2 and CToD2. The same pairing repeats for the activation,
				// password-key expiry, last password change, last authentication, creation and
				// update timestamps.
				return DateTimeUtil.TToC2( sdt.gxTpr_Userblklastdate);
			}
			set {
				sdt.gxTpr_Userblklastdate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserIsAct", Order=27)]
		[GxSeudo()]
		public  bool gxTpr_Userisact
		{
			get { 
				return sdt.gxTpr_Userisact;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userisact = value;
			}
		}
		[DataMember(Name="UserActKey", Order=28)]
		[GxSeudo()]
		public  string gxTpr_Useractkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Useractkey);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Useractkey = value;
			}
		}
		[DataMember(Name="UserActDate", Order=29)]
		[GxSeudo()]
		public String gxTpr_Useractdate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Useractdate);
			}
			set {
				sdt.gxTpr_Useractdate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserNotChgPwd", Order=30)]
		[GxSeudo()]
		public  bool gxTpr_Usernotchgpwd
		{
			get { 
				return sdt.gxTpr_Usernotchgpwd;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usernotchgpwd = value;
			}
		}
		[DataMember(Name="UserChgPwdNexLog", Order=31)]
		[GxSeudo()]
		public  bool gxTpr_Userchgpwdnexlog
		{
			get { 
				return sdt.gxTpr_Userchgpwdnexlog;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userchgpwdnexlog = value;
			}
		}
		[DataMember(Name="UserPwdNevExp", Order=32)]
		[GxSeudo()]
		public  bool gxTpr_Userpwdnevexp
		{
			get { 
				return sdt.gxTpr_Userpwdnevexp;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userpwdnevexp = value;
			}
		}
		[DataMember(Name="UserRecPwdKey", Order=33)]
		[GxSeudo()]
		public  string gxTpr_Userrecpwdkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userrecpwdkey);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userrecpwdkey = value;
			}
		}
		[DataMember(Name="UserRecPwdKeyExp", Order=34)]
		[GxSeudo()]
		public String gxTpr_Userrecpwdkeyexp
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrecpwdkeyexp);
			}
			set {
				sdt.gxTpr_Userrecpwdkeyexp = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserDateLastChgPwd", Order=35)]
		[GxSeudo()]
		public String gxTpr_Userdatelastchgpwd
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userdatelastchgpwd);
			}
			set {
				sdt.gxTpr_Userdatelastchgpwd = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserDateLastAuth", Order=36)]
		[GxSeudo()]
		public String gxTpr_Userdatelastauth
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userdatelastauth);
			}
			set {
				sdt.gxTpr_Userdatelastauth = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserDataReqComplete", Order=37)]
		[GxSeudo()]
		public  bool gxTpr_Userdatareqcomplete
		{
			get { 
				return sdt.gxTpr_Userdatareqcomplete;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userdatareqcomplete = value;
			}
		}
		[DataMember(Name="UserDataReqCompleteKey", Order=38)]
		[GxSeudo()]
		public  string gxTpr_Userdatareqcompletekey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userdatareqcompletekey);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userdatareqcompletekey = value;
			}
		}
		[DataMember(Name="UserIsDevice", Order=39)]
		[GxSeudo()]
		public  bool gxTpr_Userisdevice
		{
			get { 
				return sdt.gxTpr_Userisdevice;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userisdevice = value;
			}
		}
		[DataMember(Name="UserIsDlt", Order=40)]
		[GxSeudo()]
		public  bool gxTpr_Userisdlt
		{
			get { 
				return sdt.gxTpr_Userisdlt;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userisdlt = value;
			}
		}
		[DataMember(Name="Attribute", Order=41)]
		public GxGenericCollection<Jalnora.Security.API.MySQL.SdtUser_Attribute_RESTInterface> gxTpr_Attribute
		{
			get {
				// Each read builds a new wrapper collection over sdt.gxTpr_Attribute, and each
				// attribute wraps its own MultiValue list, so serializing a user walks two nested
				// levels.
				return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtUser_Attribute_RESTInterface>(sdt.gxTpr_Attribute);
			}
			set {
				// Writes are loaded into the wrapped user's existing Attribute collection through
				// LoadCollection; the collection reference held by sdt is not swapped.
				value.LoadCollection(sdt.gxTpr_Attribute);
			}
		}
		[DataMember(Name="UserCreDate", Order=42)]
		[GxSeudo()]
		public String gxTpr_Usercredate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Usercredate);
			}
			set {
				sdt.gxTpr_Usercredate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserCreUser", Order=43)]
		[GxSeudo()]
		public  string gxTpr_Usercreuser
		{
			get { 
				// Creation and update user names are returned untrimmed, while the matching
				// timestamps go through the datetime conversion.
				return sdt.gxTpr_Usercreuser;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Usercreuser = value;
			}
		}
		[DataMember(Name="UserUpdDate", Order=44)]
		[GxSeudo()]
		public String gxTpr_Userupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userupddate);
			}
			set {
				sdt.gxTpr_Userupddate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserUpdUser", Order=45)]
		[GxSeudo()]
		public  string gxTpr_Userupduser
		{
			get { 
				return sdt.gxTpr_Userupduser;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser)sdt).gxTpr_Userupduser = value;
			}
		}
		#endregion
		
		public Jalnora.Security.API.MySQL.SdtUser sdt
		{
			get { 
				// Casts the base item's Sdt to SdtUser. Every gxTpr_ accessor goes through this
				// cast and dereferences the result, so none of them may run while Sdt is null.
				return (Jalnora.Security.API.MySQL.SdtUser)Sdt;
			}
			set { 
				Sdt=value;
			}
		}
		
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// This runs before any member setter during deserialization; an SdtUser that is
			// already present is kept and not replaced.
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtUser() ;
			}
		}
		#region Hash
		/// <summary>
		/// Order 120 places the hash after every data member, since their orders stop at 45.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=120)]
		public string Hash
		{
			get {
				// getHash is called only while md5Hash is still unset, and the result is then
				// cached, so later reads return that first value even if the user's fields change
				// afterwards.
				if (StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = getHash();
				}
				return md5Hash ;
			}
			
			// A non-null hash received here, for example during deserialization, is stored as
			// given and prevents the lazy computation on later reads.
			set { md5Hash = value ;}
		}
		
		/// <summary>
		/// This is the backing field for Hash; null means the hash has been neither computed nor
		/// received.
		/// </summary>
		private string md5Hash ;
		#endregion
	}
}
