/*
 * Wraps a menu option and its language and property entries as data-contract types for REST
 * serialization. Each wrapper keeps the underlying object in the base class's Sdt and exposes its
 * fields as strings or nested collections, under fixed DataMember names and orders. Numbers are
 * written with StringUtil.Str and left-trimmed, and read back with NumberUtil.Val and a cast.
 * Character fields are mostly right-trimmed on output. Before deserialization sets any member,
 * checkSdt makes sure an underlying object exists, so the setters have something to write into.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The outer wrapper for one menu option. The Lng and Prop members carry the child entries,
	/// wrapped by the two classes that follow.
	/// </summary>
	[DataContract(Name="AppMenuOption", Namespace="jalnora.security")]
	public class SdtAppMenuOption_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtAppMenuOption>, System.Web.SessionState.IRequiresSessionState
	{
		
		public SdtAppMenuOption_RESTInterface( ) : base()
		{	
		}
		
		public SdtAppMenuOption_RESTInterface( Jalnora.Security.API.MySQL.SdtAppMenuOption psdt ) : base(psdt)
		{	
		}
		
		[DataMember( Name="RepId" , Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Str formats the int in a 9-digit field with no decimals, and LTrim strips the
				// leading padding, so 42 goes out as "42" rather than a padded string.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}
			set {
				// Val parses the text with "." as the decimal separator. The cast to int then
				// drops any fraction, so "7.9" is stored as 7.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppId" , Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Appid
		{
			get {
				// Long identifiers get a 12-digit field, where int fields get 9. A value with more
				// digits than its field width will not format as a plain number.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0)) ;
			}
			set {
				sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppMnuId" , Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuid), 12, 0)) ;
			}
			set {
				sdt.gxTpr_Appmnuid = (long)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppMnuOptId" , Order=3 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuoptid), 12, 0)) ;
			}
			set {
				sdt.gxTpr_Appmnuoptid = (long)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppMnuOptGUID" , Order=4 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptguid
		{
			get {
				// RTrim removes trailing blanks from fixed-length character data on output. The
				// setter stores the incoming text unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptguid) ;
			}
			set {
				sdt.gxTpr_Appmnuoptguid = value;
			}
		}
		
		[DataMember( Name="AppMnuOptName" , Order=5 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptname) ;
			}
			set {
				sdt.gxTpr_Appmnuoptname = value;
			}
		}
		
		[DataMember( Name="AppMnuOptDsc" , Order=6 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptdsc
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptdsc) ;
			}
			set {
				sdt.gxTpr_Appmnuoptdsc = value;
			}
		}
		
		[DataMember( Name="AppMnuOptType" , Order=7 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuopttype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuopttype) ;
			}
			set {
				sdt.gxTpr_Appmnuopttype = value;
			}
		}
		
		[DataMember( Name="AppMnuOptRelAppId" , Order=8 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptrelappid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuoptrelappid), 12, 0)) ;
			}
			set {
				sdt.gxTpr_Appmnuoptrelappid = (long)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppMnuOptRelMnuId" , Order=9 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptrelmnuid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuoptrelmnuid), 12, 0)) ;
			}
			set {
				sdt.gxTpr_Appmnuoptrelmnuid = (long)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="AppMnuOptRelPrmGUID" , Order=10 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptrelprmguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptrelprmguid) ;
			}
			set {
				sdt.gxTpr_Appmnuoptrelprmguid = value;
			}
		}
		
		[DataMember( Name="AppMnuOptRelPrmPar" , Order=11 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptrelprmpar
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptrelprmpar) ;
			}
			set {
				sdt.gxTpr_Appmnuoptrelprmpar = value;
			}
		}
		
		[DataMember( Name="AppMnuOptOrder" , Order=12 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptorder
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuoptorder), 9, 0)) ;
			}
			set {
				sdt.gxTpr_Appmnuoptorder = (int)(NumberUtil.Val( value, "."));
			}
		}
		
		[DataMember( Name="Lng" , Order=13 )]
		public GxGenericCollection<Jalnora.Security.API.MySQL.SdtAppMenuOption_Language_RESTInterface> gxTpr_Lng
		{
			get {
				// Each read builds a new wrapper collection over sdt.gxTpr_Lng. Changes to the
				// returned collection object itself are therefore not kept between reads.
				return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtAppMenuOption_Language_RESTInterface>(sdt.gxTpr_Lng);
			}

			set {
				// The setter never assigns sdt.gxTpr_Lng. It passes the existing underlying
				// collection to LoadCollection on the incoming value.
				value.LoadCollection(sdt.gxTpr_Lng);
			}
		}
		
		[DataMember( Name="Prop" , Order=14 )]
		public GxGenericCollection<Jalnora.Security.API.MySQL.SdtAppMenuOption_Property_RESTInterface> gxTpr_Prop
		{
			get {
				// Works the same way as Lng, but over sdt.gxTpr_Prop and with property wrappers.
				return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtAppMenuOption_Property_RESTInterface>(sdt.gxTpr_Prop);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Prop);
			}
		}
		
		[DataMember( Name="AppMnuOptCreDate" , Order=15 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptcredate
		{
			get {
				// TToC2 turns the creation timestamp into text, and CToT2 on the setter parses it
				// back. Both directions use DateTimeUtil's own format.
				return DateTimeUtil.TToC2( sdt.gxTpr_Appmnuoptcredate) ;
			}
			set {
				sdt.gxTpr_Appmnuoptcredate = DateTimeUtil.CToT2( value);
			}
		}
		
		[DataMember( Name="AppMnuOptCreUser" , Order=16 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptcreuser
		{
			get {
				// The user fields are returned as stored, with no RTrim, unlike the other
				// character fields.
				return sdt.gxTpr_Appmnuoptcreuser ;
			}
			set {
				sdt.gxTpr_Appmnuoptcreuser = value;
			}
		}
		
		[DataMember( Name="AppMnuOptUpdDate" , Order=17 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Appmnuoptupddate) ;
			}
			set {
				sdt.gxTpr_Appmnuoptupddate = DateTimeUtil.CToT2( value);
			}
		}
		
		[DataMember( Name="AppMnuOptUpdUser" , Order=18 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptupduser
		{
			get {
				return sdt.gxTpr_Appmnuoptupduser ;
			}
			set {
				sdt.gxTpr_Appmnuoptupduser = value;
			}
		}
		
		/// <summary>
		/// Gives a typed view of the base class's Sdt. Each get casts again, so an object of
		/// another type in Sdt would fail here.
		/// </summary>
		public Jalnora.Security.API.MySQL.SdtAppMenuOption sdt
		{
			get {
				return (Jalnora.Security.API.MySQL.SdtAppMenuOption)Sdt ;
			}

			set {
				Sdt = value;
			}
		}
		
		/// <summary>
		/// DataContractSerializer does not run constructors. Without this callback Sdt would be
		/// null, and the first property setter called during deserialization would throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtAppMenuOption() ;
			}
		}
		/// <summary>
		/// The hash uses Order 48, which places it after all 19 data members. It is computed by
		/// getHash on the first read where StrCmp finds md5Hash equal to null, and then cached.
		/// Assigning a value replaces the cached string, and getHash is not called again.
		/// </summary>
		[DataMember( Name="gx_md5_hash", Order=48 )]
		public string Hash
		{
			get {
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				md5Hash = value ;
			}
		}
		
		private string md5Hash ;
	}
	/// <summary>
	/// Wraps one language entry of a menu option. Items of the Lng collection use this type.
	/// </summary>
	[DataContract(Name="AppMenuOption.Language", Namespace="jalnora.security")]
	public class SdtAppMenuOption_Language_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtAppMenuOption_Language>, System.Web.SessionState.IRequiresSessionState
	{
		
		public SdtAppMenuOption_Language_RESTInterface( ) : base()
		{	
		}
		
		public SdtAppMenuOption_Language_RESTInterface( Jalnora.Security.API.MySQL.SdtAppMenuOption_Language psdt ) : base(psdt)
		{	
		}
		
		[DataMember( Name="AppMnuOptLngId" , Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptlngid
		{
			get {
				// The language id is right-trimmed like the other character fields, so trailing
				// padding never reaches the client.
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptlngid) ;
			}
			set {
				sdt.gxTpr_Appmnuoptlngid = value;
			}
		}
		
		[DataMember( Name="AppMnuOptNameLng" , Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptnamelng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptnamelng) ;
			}
			set {
				sdt.gxTpr_Appmnuoptnamelng = value;
			}
		}
		
		[DataMember( Name="AppMnuOptDscLng" , Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptdsclng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptdsclng) ;
			}
			set {
				sdt.gxTpr_Appmnuoptdsclng = value;
			}
		}
		
		public Jalnora.Security.API.MySQL.SdtAppMenuOption_Language sdt
		{
			get {
				return (Jalnora.Security.API.MySQL.SdtAppMenuOption_Language)Sdt ;
			}

			set {
				Sdt = value;
			}
		}
		
		/// <summary>
		/// Does the same job as the outer class's checkSdt. It creates an empty language object
		/// before the deserializer sets any field.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtAppMenuOption_Language() ;
			}
		}
	}
	/// <summary>
	/// Wraps one property entry of a menu option. Items of the Prop collection use this type.
	/// </summary>
	[DataContract(Name="AppMenuOption.Property", Namespace="jalnora.security")]
	public class SdtAppMenuOption_Property_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtAppMenuOption_Property>, System.Web.SessionState.IRequiresSessionState
	{
		
		public SdtAppMenuOption_Property_RESTInterface( ) : base()
		{	
		}
		
		public SdtAppMenuOption_Property_RESTInterface( Jalnora.Security.API.MySQL.SdtAppMenuOption_Property psdt ) : base(psdt)
		{	
		}
		
		[DataMember( Name="AppMnuOptPropId" , Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptpropid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptpropid) ;
			}
			set {
				sdt.gxTpr_Appmnuoptpropid = value;
			}
		}
		
		[DataMember( Name="AppMnuOptPropToken" , Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptproptoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Appmnuoptproptoken) ;
			}
			set {
				sdt.gxTpr_Appmnuoptproptoken = value;
			}
		}
		
		[DataMember( Name="AppMnuOptPropValue" , Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Appmnuoptpropvalue
		{
			get {
				// The property value is passed through without RTrim, so any trailing spaces it
				// holds survive the round trip. The id and token, by contrast, are trimmed.
				return sdt.gxTpr_Appmnuoptpropvalue ;
			}
			set {
				sdt.gxTpr_Appmnuoptpropvalue = value;
			}
		}
		
		public Jalnora.Security.API.MySQL.SdtAppMenuOption_Property sdt
		{
			get {
				return (Jalnora.Security.API.MySQL.SdtAppMenuOption_Property)Sdt ;
			}

			set {
				Sdt = value;
			}
		}
		
		/// <summary>
		/// Creates an empty property object before deserialization, so the three setters above can
		/// always write through sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtAppMenuOption_Property() ;
			}
		}
	}
}
