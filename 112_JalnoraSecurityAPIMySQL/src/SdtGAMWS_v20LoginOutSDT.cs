/*
 * Carries a login response made of a service version, a numeric status, a message, a nested user
 * record and an application data string, and converts it to and from XML and JSON.
 * SdtGAMWS_v20LoginOutSDT keeps these values in protected fields. ToXml and FromXml use
 * XmlSerializer through the member attributes. readxml and writexml walk the elements by hand and
 * pass the User element to SdtGAMWS_v20LoginOutUserSDT's own readxml and writexml. The user record
 * is created lazily and written only when present. SdtGAMWS_v20LoginOutSDT_RESTInterface wraps one
 * instance for data-contract serialization.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.XML;
using GeneXus.Search;
namespace Jalnora.Security.API.MySQL {
	[XmlRoot(ElementName="GAMWS_v20LoginOutSDT")]
	[XmlType(TypeName="GAMWS_v20LoginOutSDT" , Namespace="GAM" )]
	[XmlInclude(typeof(SdtGAMWS_v20LoginOutUserSDT))]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMWS_v20LoginOutSDT : GxUserType
	{
		/// <summary>
		/// The status keeps the int default of 0, and User stays null until it is read or set.
		/// </summary>
		public SdtGAMWS_v20LoginOutSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion = "";

			gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage = "";

			gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata = "";

		}

		/// <summary>
		/// Keeps the context for the lazily created user record and for readxml error reporting.
		/// </summary>
		public SdtGAMWS_v20LoginOutSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Shared by all instances and only ever created empty, so JsonMap returns null for every
		/// key.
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

		/// <summary>
		/// Serializes the whole object with XmlSerializer and binds the default prefix to
		/// sNameSpace. When includeHeader is false the XML declaration is left out.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String S;
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(ms, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader }  );
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xs.Serialize(xw, this, ns);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(ms);
			S = sr.ReadToEnd();
			ms.Close();
			return S;
		}

		/// <summary>
		/// Blank input leaves the object unchanged. Otherwise the five properties are copied from a
		/// freshly deserialized instance. Because obj.gxTpr_User creates a user when it is missing,
		/// User is non-null afterwards even when the XML had no User element.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length==0) return;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			SdtGAMWS_v20LoginOutSDT obj = (SdtGAMWS_v20LoginOutSDT)xs.Deserialize(sr);
			sr.Close();
			this.gxTpr_Wsversion = obj.gxTpr_Wsversion;
			this.gxTpr_Wsstatus = obj.gxTpr_Wsstatus;
			this.gxTpr_Wsmessage = obj.gxTpr_Wsmessage;
			this.gxTpr_User = obj.gxTpr_User;
			this.gxTpr_Applicationdata = obj.gxTpr_Applicationdata;
		}

		/// <summary>
		/// Reads child elements until the end tag of the current element. It returns a positive
		/// value on success, a negative pass count on an unknown element, and 1 for a self-closing
		/// element.
		/// </summary>
		public override Int16 readxml(GXXMLReader oReader, string sName)
		{
			Int16 gxcookieaux = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				gxcookieaux = oReader.Read();
				nOutParmCount = 0;
				// The five name checks run in sequence within one pass, and each matched branch
				// advances the reader. Several known elements can therefore be consumed per
				// iteration, in any order.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxcookieaux > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "WSVersion") )
					{
						gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion = oReader.Value;
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "WSStatus") )
					{
						// Parsed with . as the decimal separator; the int cast drops any fraction.
						gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus = (int) NumberUtil.Val( oReader.Value, ".");
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "WSMessage") )
					{
						gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage = oReader.Value;
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "User") )
					{
						if ( gxTv_SdtGAMWS_v20LoginOutSDT_User == null )
						{
							gxTv_SdtGAMWS_v20LoginOutSDT_User = new SdtGAMWS_v20LoginOutUserSDT(context);
						}
						// The nested reader runs only when the element has content or attributes.
						// Otherwise User stays a freshly created, empty record.
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							gxcookieaux = gxTv_SdtGAMWS_v20LoginOutSDT_User.readxml(oReader, "User");
						}
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationData") )
					{
						gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata = oReader.Value;
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known element matched in this pass. The tag name and the raw XML are
					// appended to the context error text, and the result becomes minus the pass
					// count, which ends the loop. For example, an unknown element on the second
					// pass returns -2.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						gxcookieaux = (short)(nOutParmCount*-1); ;
					}
				}
			}
			return gxcookieaux ;
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes the element by hand. A namespace that starts with the ten-character marker
		/// [*:nosend] suppresses the xmlns attribute and is then stripped, so [*:nosend]GAM becomes
		/// GAM.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWS_v20LoginOutSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("WSVersion", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion));
			// When the surrounding namespace is not GAM, an xmlns attribute of GAM is written
			// after the element just emitted.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// The status is formatted as a whole number in a five-character field and then
			// trimmed, so 200 is written as 200.
			oWriter.WriteElement("WSStatus", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus), 5, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("WSMessage", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// User is written only when present. When this element is already in GAM, the marker
			// prefix is passed so the child does not repeat the declaration.
			if ( gxTv_SdtGAMWS_v20LoginOutSDT_User != null )
			{
				string sNameSpace1;
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginOutSDT_User.writexml(oWriter, "User", sNameSpace1);
			}
			oWriter.WriteElement("ApplicationData", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// User is added only when it exists, while the other four keys are always added.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("WSVersion", gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion, false);

			AddObjectProperty("WSStatus", gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus, false);

			AddObjectProperty("WSMessage", gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage, false);

			if (gxTv_SdtGAMWS_v20LoginOutSDT_User != null)
			{
				AddObjectProperty("User", gxTv_SdtGAMWS_v20LoginOutSDT_User, false);
			}

			AddObjectProperty("ApplicationData", gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata, false);
		}

		[SoapElement(ElementName="WSVersion")]
		[XmlElement(ElementName="WSVersion")]
		public string gxTpr_Wsversion
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion = (string)(value);
			}
		}

		[SoapElement(ElementName="WSStatus")]
		[XmlElement(ElementName="WSStatus")]
		public int gxTpr_Wsstatus
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus = (int)(value);
			}
		}

		[SoapElement(ElementName="WSMessage")]
		[XmlElement(ElementName="WSMessage")]
		public string gxTpr_Wsmessage
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage = (string)(value);
			}
		}

		[SoapElement(ElementName="User")]
		[XmlElement(ElementName="User")]
		public SdtGAMWS_v20LoginOutUserSDT gxTpr_User
		{
			// Reading this property creates an empty user, so a later writexml or ToJSON includes
			// a User element.
			get {
				if (gxTv_SdtGAMWS_v20LoginOutSDT_User == null)
				{
					gxTv_SdtGAMWS_v20LoginOutSDT_User = new SdtGAMWS_v20LoginOutUserSDT(context);
				}
				return gxTv_SdtGAMWS_v20LoginOutSDT_User; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutSDT_User = value;
			}
		}

		public void gxTv_SdtGAMWS_v20LoginOutSDT_User_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginOutSDT_User = null;
			return  ;
		}

		public bool gxTv_SdtGAMWS_v20LoginOutSDT_User_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginOutSDT_User == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="ApplicationData")]
		[XmlElement(ElementName="ApplicationData")]
		public string gxTpr_Applicationdata
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata = (string)(value);
			}
		}

		public void initialize( )
		{
			gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion = "";
			gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage = "";
			gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata = "";
			sTagName = "";
			return  ;
		}

		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtGAMWS_v20LoginOutSDT_Wsstatus ;
		protected string gxTv_SdtGAMWS_v20LoginOutSDT_Wsversion ;
		protected string gxTv_SdtGAMWS_v20LoginOutSDT_Wsmessage ;
		protected string sTagName ;
		protected string gxTv_SdtGAMWS_v20LoginOutSDT_Applicationdata ;
		protected SdtGAMWS_v20LoginOutUserSDT gxTv_SdtGAMWS_v20LoginOutSDT_User = null ;
	}

	/// <summary>
	/// Data-contract wrapper around one SdtGAMWS_v20LoginOutSDT. Each member reads and writes the
	/// wrapped instance.
	/// </summary>
	[DataContract(Name="GAMWS_v20LoginOutSDT", Namespace="GAM")]
	public class SdtGAMWS_v20LoginOutSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginOutSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v20LoginOutSDT_RESTInterface( ) : base()
		{	
		}

		public SdtGAMWS_v20LoginOutSDT_RESTInterface( SdtGAMWS_v20LoginOutSDT psdt ) : base(psdt)
		{	
		}

		#region Json
		[DataMember(Name="WSVersion", Order=0)]
		public  string gxTpr_Wsversion
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Wsversion);
			}
			set { 
				 sdt.gxTpr_Wsversion = value;
			}
		}

		[DataMember(Name="WSStatus", Order=1)]
		public Nullable<int> gxTpr_Wsstatus
		{
			get { 
				return sdt.gxTpr_Wsstatus;
			}
			// A missing status in the incoming data sets the status to 0.
			set { 
				sdt.gxTpr_Wsstatus = Convert.ToInt32(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name="WSMessage", Order=2)]
		public  string gxTpr_Wsmessage
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Wsmessage);
			}
			set { 
				 sdt.gxTpr_Wsmessage = value;
			}
		}

		[DataMember(Name="User", Order=3)]
		public  SdtGAMWS_v20LoginOutUserSDT_RESTInterface gxTpr_User
		{
			// Always returns a wrapper, because sdt.gxTpr_User creates the user when it is
			// missing.
			get { 
				return new SdtGAMWS_v20LoginOutUserSDT_RESTInterface(sdt.gxTpr_User);
			}
			set { 
				// Stores the incoming wrapper's inner object itself, so both wrappers share that
				// user record.
				sdt.gxTpr_User = value.sdt;
			}
		}

		[DataMember(Name="ApplicationData", Order=4)]
		public  string gxTpr_Applicationdata
		{
			// Returned as stored, without the right-trim that the other string members apply.
			get { 
				return sdt.gxTpr_Applicationdata;
			}
			set { 
				 sdt.gxTpr_Applicationdata = value;
			}
		}

		#endregion

		public SdtGAMWS_v20LoginOutSDT sdt
		{
			get { 
				return (SdtGAMWS_v20LoginOutSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Ensures a wrapped instance exists before the member setters write through sdt during
		/// deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v20LoginOutSDT() ;
			}
		}
	}
}
