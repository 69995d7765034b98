/*
 * Defines a serializable login-attempt record, made of a user login string and a short retry
 * count, plus two REST wrapper classes that expose it and a session object through data-contract
 * properties. The record converts itself to JSON through AddObjectProperty, to and from XML with
 * XmlSerializer in ToXml and FromXml, and through the GeneXus reader and writer in readxml and
 * writexml, which walk child elements by name. Each REST wrapper keeps the wrapped object in the
 * base class's Sdt and forwards every property to it, converting text, dates and nullable numbers
 * along the way. Their OnDeserializing hooks create an empty wrapped object first, so the property
 * setters have an instance to write into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GAM.API
{
	[XmlRoot(ElementName="SessionSDT.LoginAttempt")]
	[XmlType(TypeName="SessionSDT.LoginAttempt" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtSessionSDT_LoginAttempt : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer when FromXml builds a temporary copy; context stays null here, and
		/// readxml writes error text through context, so readers should use the context
		/// constructor.
		/// </summary>
		public SdtSessionSDT_LoginAttempt( )
		{
			/* Constructor for serialization */
			gxTv_SdtSessionSDT_LoginAttempt_Userlogin = "";

		}

		/// <summary>
		/// Keeps the context that readxml reports errors through, then gives the string fields
		/// empty values.
		/// </summary>
		public SdtSessionSDT_LoginAttempt(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Shared by all instances and created empty on first call; nothing in this class adds
		/// entries, so JsonMap returns null for any name.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override void ToJSON()
		{
			// The includeState flag is not read by the overload, so both overloads write the same
			// two properties.
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserLogin", gxTv_SdtSessionSDT_LoginAttempt_Userlogin, false);


			AddObjectProperty("RetriesLogin", gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin, false);
			return;
		}
		#endregion

		#region Properties

		[SoapElement(ElementName="UserLogin" )]
		[XmlElement(ElementName="UserLogin"   )]
		public string gxTpr_Userlogin
		{
			get { 
				return gxTv_SdtSessionSDT_LoginAttempt_Userlogin; 
			}
			set { 
				gxTv_SdtSessionSDT_LoginAttempt_Userlogin = (string)(value);
			}
		}

		[  XmlElement(ElementName="RetriesLogin"   )]
		[SoapElement(ElementName="RetriesLogin" )]
		public short gxTpr_Retrieslogin
		{
			get { 
				return gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin; 
			}
			set { 
				gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin = (short)(value);
			}
		}


		#endregion

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXmlString ;
			// The serializer takes sNameSpace as its default namespace, and the empty-prefix
			// mapping below keeps the output free of extra prefixes.
			System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memStr = new System.IO.MemoryStream();
			System.IO.MemoryStream oWriteStream = memStr;
			System.Xml.XmlWriter writer ;
			System.Xml.Serialization.XmlSerializerNamespaces ns ;
			System.Xml.XmlWriterSettings oSettings = new System.Xml.XmlWriterSettings();
			// When includeHeader is false, the text starts directly at the root element with no
			// XML declaration.
			oSettings.OmitXmlDeclaration = !includeHeader;
			writer = System.Xml.XmlWriter.Create(oWriteStream, oSettings);
			ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			xmlSer.Serialize(writer, this, ns);
			// Rewinds the stream so the reader starts at the first byte the serializer wrote.
			memStr.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memStr);
			sXmlString = streamReader.ReadToEnd();
			memStr.Close();
			return sXmlString ;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input returns early and leaves the current values
			// unchanged.
			if (s.Trim().Length == 0) return;
			SdtSessionSDT_LoginAttempt obj;
			System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader strReader = new System.IO.StringReader(s);
			obj = (SdtSessionSDT_LoginAttempt) xmlSer.Deserialize(strReader);
			strReader.Close();
			// Only the two fields are copied onto this instance, so its context and sTagName are
			// kept rather than replaced by the temporary object's.
			SdtSessionSDT_LoginAttempt current = (SdtSessionSDT_LoginAttempt) this;
			current.gxTpr_Userlogin = obj.gxTpr_Userlogin;
			current.gxTpr_Retrieslogin = obj.gxTpr_Retrieslogin;
		}

		/// <summary>
		/// Returns a positive value on success; when a child element is not recognised, it appends
		/// a message to context.sSOAPErrMsg and returns the negative count of elements seen. For
		/// example, an unknown third element gives -3. An element with IsSimple nonzero returns 1
		/// without reading children.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader reaches the end tag with the starting name, since a start
				// tag (NodeType 1) with the same name keeps the loop going, or until a read fails
				// or an error makes GXSoapError non-positive.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// The two checks run one after the other in the same pass, so after UserLogin
					// is read and the reader advances, a following RetriesLogin element is
					// consumed in that pass too.
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserLogin") )
					{
						gxTv_SdtSessionSDT_LoginAttempt_Userlogin = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RetriesLogin") )
					{
						// The text is parsed with "." as the decimal separator and then cast to
						// short.
						gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// Making GXSoapError negative ends the loop through its GXSoapError > 0
						// condition.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank or all-space name falls back to the type's XML element name.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "SessionSDT.LoginAttempt";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" writes no xmlns attribute and has those 10
			// characters removed, so "[*:nosend]GAM" becomes "GAM".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are trimmed from the login before writing.
			oWriter.WriteElement("UserLogin", StringUtil.RTrim( gxTv_SdtSessionSDT_LoginAttempt_Userlogin));
			// Whenever the effective namespace is not "GAM", the element just written gets its own
			// xmlns="GAM" attribute.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// The count is formatted with width 4 and no decimals, then trimmed, so 3 is written
			// as "3".
			oWriter.WriteElement("RetriesLogin", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();

		}

		/// <summary>
		/// Called by the context constructor so the string fields start as empty strings rather
		/// than null.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSessionSDT_LoginAttempt_Userlogin = "";
			sTagName = "";
		}

		#region Declaration

		protected short gxTv_SdtSessionSDT_LoginAttempt_Retrieslogin ;
		/// <summary>
		/// readOk and nOutParmCount are per-call scratch state for readxml; readOk marks whether
		/// the current pass matched an element.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount ;
		protected string sTagName;
		protected string gxTv_SdtSessionSDT_LoginAttempt_Userlogin ;
		#endregion
	}
	#region Rest interface

	/// <summary>
	/// REST view of a session: every DataMember reads from and writes to the wrapped SdtSessionSDT,
	/// and Order fixes the serialized sequence.
	/// </summary>
	[DataContract(Name = @"SessionSDT", Namespace = "GAM")]
	public  class SdtSessionSDT_RESTInterface : GxGenericCollectionItem<SdtSessionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSessionSDT_RESTInterface() : base()
		{	
		}

		public SdtSessionSDT_RESTInterface( SdtSessionSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="Token", Order=0)]
		public  String gxTpr_Token
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Token);

			}
			set {
				sdt.gxTpr_Token = value;
			}
		}

		[DataMember(Name="User", Order=1)]
		public  SdtUserSDT_RESTInterface gxTpr_User
		{
			get { 
				// Each get builds a new wrapper around the nested user, and set stores the object
				// that the given wrapper holds.
				return new SdtUserSDT_RESTInterface(sdt.gxTpr_User);

			}
			set {
				sdt.gxTpr_User = value.sdt;
			}
		}

		[DataMember(Name="Date", Order=2)]
		public  String gxTpr_Date
		{
			get { 
				// Dates travel as text; TToC2 formats the stored value and CToT2 parses incoming
				// text back.
				return DateTimeUtil.TToC2( sdt.gxTpr_Date);

			}
			set {
				sdt.gxTpr_Date = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="Status", Order=3)]
		public  String gxTpr_Status
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Status);

			}
			set {
				sdt.gxTpr_Status = value;
			}
		}

		[DataMember(Name="Type", Order=4)]
		public Nullable<short> gxTpr_Type
		{
			get { 
				return sdt.gxTpr_Type;

			}
			set {
				// A null value is stored as 0, because GetValueOrDefault supplies the default.
				sdt.gxTpr_Type = (short)value.GetValueOrDefault();
			}
		}

		[DataMember(Name="URL", Order=5)]
		public  String gxTpr_Url
		{
			get { 
				return sdt.gxTpr_Url;

			}
			set {
				sdt.gxTpr_Url = value;
			}
		}

		[DataMember(Name="IPAddress", Order=6)]
		public  String gxTpr_Ipaddress
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Ipaddress);

			}
			set {
				sdt.gxTpr_Ipaddress = value;
			}
		}

		[DataMember(Name="BrowserId", Order=7)]
		public Nullable<short> gxTpr_Browserid
		{
			get { 
				return sdt.gxTpr_Browserid;

			}
			set {
				sdt.gxTpr_Browserid = (short)value.GetValueOrDefault();
			}
		}

		[DataMember(Name="OperatingSystemId", Order=8)]
		public Nullable<short> gxTpr_Operatingsystemid
		{
			get { 
				return sdt.gxTpr_Operatingsystemid;

			}
			set {
				sdt.gxTpr_Operatingsystemid = (short)value.GetValueOrDefault();
			}
		}

		[DataMember(Name="IsAnonymous", Order=9)]
		public  bool gxTpr_Isanonymous
		{
			get { 
				return sdt.gxTpr_Isanonymous;

			}
			set {
				sdt.gxTpr_Isanonymous = value;
			}
		}

		[DataMember(Name="LastAccess", Order=10)]
		public  String gxTpr_Lastaccess
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Lastaccess);

			}
			set {
				sdt.gxTpr_Lastaccess = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="LastURL", Order=11)]
		public  String gxTpr_Lasturl
		{
			get { 
				return sdt.gxTpr_Lasturl;

			}
			set {
				sdt.gxTpr_Lasturl = value;
			}
		}

		[DataMember(Name="SecurityPolicy", Order=12)]
		public  SdtSecurityPolicySDT_RESTInterface gxTpr_Securitypolicy
		{
			get { 
				return new SdtSecurityPolicySDT_RESTInterface(sdt.gxTpr_Securitypolicy);

			}
			set {
				sdt.gxTpr_Securitypolicy = value.sdt;
			}
		}

		[DataMember(Name="LoginAttempts", Order=13)]
		public Nullable<int> gxTpr_Loginattempts
		{
			get { 
				return sdt.gxTpr_Loginattempts;

			}
			set {
				// As with the short fields, a missing value becomes 0.
				sdt.gxTpr_Loginattempts = value.GetValueOrDefault();;
			}
		}

		[DataMember(Name="LoginDate", Order=14)]
		public  String gxTpr_Logindate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Logindate);

			}
			set {
				sdt.gxTpr_Logindate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="SessionInDB", Order=15)]
		public  bool gxTpr_Sessionindb
		{
			get { 
				return sdt.gxTpr_Sessionindb;

			}
			set {
				sdt.gxTpr_Sessionindb = value;
			}
		}

		[DataMember(Name="ExternalToken", Order=16)]
		public  String gxTpr_Externaltoken
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Externaltoken);

			}
			set {
				sdt.gxTpr_Externaltoken = value;
			}
		}

		[DataMember(Name="IsEnded", Order=17)]
		public  bool gxTpr_Isended
		{
			get { 
				return sdt.gxTpr_Isended;

			}
			set {
				sdt.gxTpr_Isended = value;
			}
		}

		[DataMember(Name="LoginAttemptsDetail", Order=18)]
		public GxGenericCollection<SdtSessionSDT_LoginAttempt_RESTInterface> gxTpr_Loginattemptsdetail
		{
			get { 
				// Each get wraps the current list in a new collection; set loads the given items
				// into the existing list through LoadCollection instead of replacing it.
				return new GxGenericCollection<SdtSessionSDT_LoginAttempt_RESTInterface>(sdt.gxTpr_Loginattemptsdetail);

			}
			set {
				value.LoadCollection(sdt.gxTpr_Loginattemptsdetail);
			}
		}


		#endregion

		/// <summary>
		/// Typed access to the base class's Sdt, cast to the session type.
		/// </summary>
		public SdtSessionSDT sdt
		{
			get { 
				return (SdtSessionSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so without this hook sdt would
		/// be null when the property setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtSessionSDT() ;
			}
		}
	}
	/// <summary>
	/// REST view of one login attempt, forwarding both fields to the wrapped
	/// SdtSessionSDT_LoginAttempt.
	/// </summary>
	[DataContract(Name = @"SessionSDT.LoginAttempt", Namespace = "GAM")]
	public  class SdtSessionSDT_LoginAttempt_RESTInterface : GxGenericCollectionItem<SdtSessionSDT_LoginAttempt>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSessionSDT_LoginAttempt_RESTInterface() : base()
		{	
		}

		public SdtSessionSDT_LoginAttempt_RESTInterface( SdtSessionSDT_LoginAttempt psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="UserLogin", Order=0)]
		public  String gxTpr_Userlogin
		{
			get { 
				return sdt.gxTpr_Userlogin;

			}
			set {
				sdt.gxTpr_Userlogin = value;
			}
		}

		[DataMember(Name="RetriesLogin", Order=1)]
		public Nullable<short> gxTpr_Retrieslogin
		{
			get { 
				return sdt.gxTpr_Retrieslogin;

			}
			set {
				// A null retry count is stored as 0.
				sdt.gxTpr_Retrieslogin = (short)value.GetValueOrDefault();
			}
		}


		#endregion

		public SdtSessionSDT_LoginAttempt sdt
		{
			get { 
				return (SdtSessionSDT_LoginAttempt)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Gives deserialization an empty login attempt to fill, for the same reason as the session
		/// wrapper's hook.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtSessionSDT_LoginAttempt() ;
			}
		}
	}
	#endregion
}
