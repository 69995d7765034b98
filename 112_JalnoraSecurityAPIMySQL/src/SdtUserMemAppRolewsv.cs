/*
 * Exposes a user's role membership record, together with its lists of rest tokens and properties,
 * as data contracts in the jalnora.security namespace for JSON exchange. Each class wraps a
 * GeneXus item kept in the base class's Sdt and forwards every property read and write to it. On
 * output, numbers and dates become strings; on input they are parsed back. The outer class returns
 * its two lists as new wrapper collections built over the inner item's collections, so nested
 * items are reached through the same forwarding.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL {
	/// <summary>
	/// The marker interface IRequiresSessionState gives ASP.NET session access to requests handled
	/// through this type; all state lives in the wrapped SdtUserMemAppRole.
	/// </summary>
	[DataContract(Name = @"UserMemAppRole", Namespace = "jalnora.security")]
	public class SdtUserMemAppRole_RESTInterface : GxGenericCollectionItem<SdtUserMemAppRole>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserMemAppRole_RESTInterface( ) : base()
		{	
		}

		public SdtUserMemAppRole_RESTInterface( SdtUserMemAppRole psdt ) : base(psdt)
		{	
		}

		/// <summary>
		/// Text members are right-trimmed on read, so trailing padding never reaches the client,
		/// while setters store the incoming value unchanged.
		/// </summary>
		[DataMember( Name = "UserGUID", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Userguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
			}

			set {
				sdt.gxTpr_Userguid = value;
			}

		}

		[DataMember( Name = "RepId", Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			// Str pads the number to width 9 with no decimals and LTrim strips the leading
			// padding, so a RepId of 42 is sent as "42"; the setter parses with "." as the decimal
			// separator and the int cast drops any fraction.
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "UserMemAppRoleAppId", Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleappid
		{
			// Same conversion as RepId but with width 12 and a long, so "1234567" becomes 1234567.
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemapproleappid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Usermemapproleappid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleId", Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemapproleroleid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Usermemapproleroleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleGUID", Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleroleguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapproleroleguid) ;
			}

			set {
				sdt.gxTpr_Usermemapproleroleguid = value;
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleExtId", Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleroleextid
		{
			get {
				return sdt.gxTpr_Usermemapproleroleextid ;
			}

			set {
				sdt.gxTpr_Usermemapproleroleextid = value;
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleName", Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolerolename
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapprolerolename) ;
			}

			set {
				sdt.gxTpr_Usermemapprolerolename = value;
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleDsc", Order = 7 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleroledsc
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapproleroledsc) ;
			}

			set {
				sdt.gxTpr_Usermemapproleroledsc = value;
			}

		}

		[DataMember( Name = "UserMemAppRoleRoleSecPolId", Order = 8 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolerolesecpolid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemapprolerolesecpolid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Usermemapprolerolesecpolid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "UserMemAppRoleCreDate", Order = 9 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolecredate
		{
			// Dates travel as text via TToC2 and are parsed back with CToT2, so a client must send
			// the form TToC2 produces.
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemapprolecredate) ;
			}

			set {
				sdt.gxTpr_Usermemapprolecredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "UserMemAppRoleCreUser", Order = 10 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolecreuser
		{
			// Unlike the name and description, the audit user fields are passed through without
			// trimming.
			get {
				return sdt.gxTpr_Usermemapprolecreuser ;
			}

			set {
				sdt.gxTpr_Usermemapprolecreuser = value;
			}

		}

		[DataMember( Name = "UserMemAppRoleUpdDate", Order = 11 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemapproleupddate) ;
			}

			set {
				sdt.gxTpr_Usermemapproleupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "UserMemAppRoleUpdUser", Order = 12 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleupduser
		{
			get {
				return sdt.gxTpr_Usermemapproleupduser ;
			}

			set {
				sdt.gxTpr_Usermemapproleupduser = value;
			}

		}

		/// <summary>
		/// Each read builds a fresh wrapper collection over sdt.gxTpr_Rest, so edits to the
		/// returned object's item list are not reflected in it; the setter instead gives the
		/// underlying list to the incoming collection's LoadCollection.
		/// </summary>
		[DataMember( Name = "Rest", Order = 13 )]
		public GxGenericCollection<SdtUserMemAppRole_Rest_RESTInterface> gxTpr_Rest
		{
			get {
				return new GxGenericCollection<SdtUserMemAppRole_Rest_RESTInterface>(sdt.gxTpr_Rest);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Rest);
			}

		}

		[DataMember( Name = "Prop", Order = 14 )]
		public GxGenericCollection<SdtUserMemAppRole_Property_RESTInterface> gxTpr_Prop
		{
			get {
				return new GxGenericCollection<SdtUserMemAppRole_Property_RESTInterface>(sdt.gxTpr_Prop);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Prop); 
			}

		}


		#region Json

		/// <summary>
		/// Typed view of the base class's Sdt; every property above goes through it, so it must be
		/// non-null before any of them is used.
		/// </summary>
		public SdtUserMemAppRole sdt
		{
			get { 
				return (SdtUserMemAppRole)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this hook Sdt would be null
		/// when the first member setter runs during deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserMemAppRole() ;
			}
		}

		/// <summary>
		/// Holds the hash sent as gx_md5_hash; it stays null until first read or until a client
		/// supplies one.
		/// </summary>
		private string md5Hash;

		[DataMember( Name = "gx_md5_hash", Order = 39 )]
		public string Hash
		{
			get 
			{
				// The getter calls getHash only while StrCmp reports md5Hash equal to null, then
				// keeps the result, so later reads return the stored value until the setter
				// replaces it.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
					md5Hash = getHash();

				return md5Hash;
			}

			set{ md5Hash = value;}
		}

		#endregion
	}
	/// <summary>
	/// Item type of the Prop list: an id, a token and a value, forwarded to
	/// SdtUserMemAppRole_Property.
	/// </summary>
	[DataContract(Name = @"UserMemAppRole.Property", Namespace = "jalnora.security")]
	public class SdtUserMemAppRole_Property_RESTInterface : GxGenericCollectionItem<SdtUserMemAppRole_Property>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserMemAppRole_Property_RESTInterface( ) : base()
		{	
		}

		public SdtUserMemAppRole_Property_RESTInterface( SdtUserMemAppRole_Property psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "UserMemAppRolePropId", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolepropid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapprolepropid) ;
			}

			set {
				sdt.gxTpr_Usermemapprolepropid = value;
			}

		}

		[DataMember( Name = "UserMemAppRolePropToken", Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleproptoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapproleproptoken) ;
			}

			set {
				sdt.gxTpr_Usermemapproleproptoken = value;
			}

		}

		[DataMember( Name = "UserMemAppRolePropValue", Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolepropvalue
		{
			get {
				// The property value is returned untrimmed, while the id and token are
				// right-trimmed.
				return sdt.gxTpr_Usermemapprolepropvalue ;
			}

			set {
				sdt.gxTpr_Usermemapprolepropvalue = value;
			}

		}


		#region Json

		public SdtUserMemAppRole_Property sdt
		{
			get { 
				return (SdtUserMemAppRole_Property)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Creates an empty SdtUserMemAppRole_Property before members are filled, for the same
		/// reason as in the outer class.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserMemAppRole_Property() ;
			}
		}

		#endregion
	}
	/// <summary>
	/// Item type of the Rest list, holding a single token forwarded to SdtUserMemAppRole_Rest.
	/// </summary>
	[DataContract(Name = @"UserMemAppRole.Rest", Namespace = "jalnora.security")]
	public class SdtUserMemAppRole_Rest_RESTInterface : GxGenericCollectionItem<SdtUserMemAppRole_Rest>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserMemAppRole_Rest_RESTInterface( ) : base()
		{	
		}

		public SdtUserMemAppRole_Rest_RESTInterface( SdtUserMemAppRole_Rest psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "UserMemAppRoleRestToken", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleresttoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemapproleresttoken) ;
			}

			set {
				sdt.gxTpr_Usermemapproleresttoken = value;
			}

		}


		#region Json

		public SdtUserMemAppRole_Rest sdt
		{
			get { 
				return (SdtUserMemAppRole_Rest)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Ensures an SdtUserMemAppRole_Rest exists before the token setter runs during
		/// deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserMemAppRole_Rest() ;
			}
		}

		#endregion
	}
}
