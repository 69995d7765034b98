/*
 * Holds an authentication web service settings record (version, private encryption key, timeout,
 * package, name, extension, method and a nested Server record) and moves it between object form,
 * XML and JSON. ToXml and FromXml go through the .NET XmlSerializer, which is driven by the
 * attributes on the gxTpr_ properties. readxml and writexml walk the elements by hand through the
 * GeneXus reader and writer, and hand the Server element to the nested type's own readxml and
 * writexml. A second class wraps an instance for REST data-contract serialization: it forwards
 * each member to the wrapped record and trims trailing spaces from strings when they are read.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections;
using System.Web.SessionState;
using System.IO;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using System.Threading;
using GeneXus.XML;


namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="AuthenticationWebServiceSDT")]
	[XmlType(TypeName="AuthenticationWebServiceSDT" , Namespace="jalnora.security" )]
	[XmlInclude(typeof(SdtAuthenticationWebServiceSDT_Server))]
   [Serializable]
   [XmlSerializerFormat]
	public class SdtAuthenticationWebServiceSDT : GxUserType
	{
		/// <summary>
		/// Used by the XmlSerializer, so it must stay parameterless. It sets every string field to
		/// "" so unset fields serialize as empty rather than null. Timeout stays 0 and context
		/// stays unset, so a Server created later through the getter receives that unset context.
		/// </summary>
		public SdtAuthenticationWebServiceSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationWebServiceSDT_Version = "";
			gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = "";
			gxTv_SdtAuthenticationWebServiceSDT_Package = "";
			gxTv_SdtAuthenticationWebServiceSDT_Name = "";
			gxTv_SdtAuthenticationWebServiceSDT_Extension = "";
			gxTv_SdtAuthenticationWebServiceSDT_Method = "";
		}

		/// <summary>
		/// The context given here is where readxml appends SOAP error text, and it is passed to any
		/// Server record this object creates.
		/// </summary>
		public SdtAuthenticationWebServiceSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

	    /// <summary>
	    /// Creates the static mapper on first use. Nothing in this class adds entries to it, so any
	    /// lookup returns null, which is what a Hashtable indexer gives for a missing key.
	    /// </summary>
	    public override String JsonMap(String value)
	    {
	       if (mapper == null)
	       {
	           mapper = new Hashtable();
	       }
	       return (String) mapper[value];
   	    }
	    public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String s;
			// The caller's namespace becomes the serializer's default namespace. The name and
			// includeState arguments are not used.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace); 
			MemoryStream stream = new MemoryStream(); 
			System.Xml.XmlWriterSettings default_settings = new System.Xml.XmlWriterSettings();
			default_settings.OmitXmlDeclaration=!includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, default_settings); 
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to the namespace makes elements carry a default xmlns
			// instead of a generated prefix.
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			// Writing leaves the stream position at the end, so it is rewound before the reader
			// collects the XML text.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr=new StreamReader(stream); 
			s = sr.ReadToEnd();
			stream.Close(); 
			return s;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns early and leaves every field unchanged.
			if (s.Trim().Length == 0) return;
			SdtAuthenticationWebServiceSDT new1;
			// Always deserializes in "jalnora.security", whatever the caller passes, and ignores
			// the name argument.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr=new StringReader(s);
			new1 = (SdtAuthenticationWebServiceSDT)ser.Deserialize(sr);
			sr.Close();
			// The parsed values are copied into this instance instead of replacing it, so existing
			// references see them. Reading new1.gxTpr_Server goes through the lazy getter, so
			// after this method Server is never null, even when the XML had no Server element.
			SdtAuthenticationWebServiceSDT sdt = this;
			sdt.gxTpr_Version = new1.gxTpr_Version;
			sdt.gxTpr_Privateencryptkey = new1.gxTpr_Privateencryptkey;
			sdt.gxTpr_Timeout = new1.gxTpr_Timeout;
			sdt.gxTpr_Package = new1.gxTpr_Package;
			sdt.gxTpr_Name = new1.gxTpr_Name;
			sdt.gxTpr_Extension = new1.gxTpr_Extension;
			sdt.gxTpr_Method = new1.gxTpr_Method;
			sdt.gxTpr_Server = new1.gxTpr_Server;
		}

		/// <summary>
		/// Returns a positive value on success and a negative pass count on failure. For an element
		/// with content it steps onto the children and loops until it reaches the end tag with the
		/// saved name, or until a read returns zero or less. The field checks are consecutive ifs
		/// and each match reads ahead, so a single pass can consume several elements that appear in
		/// field order. For example, Version followed by PrivateEncryptKey is consumed in one pass.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				// The first Read moves off the opening tag onto the first child.
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Version") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Version = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PrivateEncryptKey") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Timeout") )
					{
						// Parsed with "." as the decimal separator and cast to int, so "30"
						// becomes 30.
						gxTv_SdtAuthenticationWebServiceSDT_Timeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Package") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Package = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Extension") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Extension = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Method") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Method = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Server") )
					{
						// A missing Server record is created first, using this object's context,
						// so its readxml has somewhere to store values.
						if ( gxTv_SdtAuthenticationWebServiceSDT_Server == null )
						{
							gxTv_SdtAuthenticationWebServiceSDT_Server = new SdtAuthenticationWebServiceSDT_Server(context);
						}
						// Delegates only when the element has content or attributes. An empty
						// <Server/> leaves a default Server record. The Read that follows moves
						// past the element.
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_SdtAuthenticationWebServiceSDT_Server.readxml(oReader, "Server");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes. The count becomes the error code below.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matched no known element records the tag name and the raw XML in
					// context.sSOAPErrMsg.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						// A negative value ends the loop. For example, an unknown element met on
						// the third pass returns -3.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// For a simple (empty) element the loop never runs, so this returns 1 with the fields
			// unchanged.
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// sIncludeState is not used here.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			String sFullNamespace;
			// Blank names and namespaces fall back to the type's own element name and
			// "jalnora.security".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationWebServiceSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" writes no xmlns
			// attribute. The marker is then stripped, so "[*:nosend]jalnora.security" is compared
			// below as "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Version));
			// When the effective namespace is not "jalnora.security", an xmlns attribute for it is
			// written after each child element.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("PrivateEncryptKey", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str formats the value to width 5 with no decimals, and Trim removes the padding, so
			// 30 becomes "   30" and then "30".
			oWriter.WriteElement("Timeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationWebServiceSDT_Timeout), 5, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Package", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Package));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Extension", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Extension));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Method", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Method));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null Server writes no Server element at all. Unlike the getter, the field is read
			// directly, so no record is created.
			if ( gxTv_SdtAuthenticationWebServiceSDT_Server != null )
			{
				// If the parent already declared "jalnora.security", the marker prefix stops
				// Server from repeating the xmlns. Otherwise Server is told to declare it.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sFullNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					sFullNamespace = "jalnora.security";
				}
				gxTv_SdtAuthenticationWebServiceSDT_Server.writexml(oWriter, "Server", sFullNamespace);
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Same output as ToJSON(true). includeState has no effect on the properties written.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Version", gxTv_SdtAuthenticationWebServiceSDT_Version, false);
			AddObjectProperty("PrivateEncryptKey", gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey, false);
			AddObjectProperty("Timeout", gxTv_SdtAuthenticationWebServiceSDT_Timeout, false);
			AddObjectProperty("Package", gxTv_SdtAuthenticationWebServiceSDT_Package, false);
			AddObjectProperty("Name", gxTv_SdtAuthenticationWebServiceSDT_Name, false);
			AddObjectProperty("Extension", gxTv_SdtAuthenticationWebServiceSDT_Extension, false);
			AddObjectProperty("Method", gxTv_SdtAuthenticationWebServiceSDT_Method, false);
			// Server is added only when set. The field is read directly, so converting to JSON
			// never creates an empty Server.
			if (gxTv_SdtAuthenticationWebServiceSDT_Server != null)
			{
				AddObjectProperty("Server", gxTv_SdtAuthenticationWebServiceSDT_Server, false);
			}
			return;
		}

		[XmlElement(ElementName="Version")]
		[SoapElement(ElementName="Version")]
		public string gxTpr_Version
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Version; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Version = value;
			}
		}
		[XmlElement(ElementName="PrivateEncryptKey")]
		[SoapElement(ElementName="PrivateEncryptKey")]
		public string gxTpr_Privateencryptkey
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = value;
			}
		}
		[XmlElement(ElementName="Timeout")]
		[SoapElement(ElementName="Timeout")]
		public int gxTpr_Timeout
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Timeout; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Timeout = value;
			}
		}
		[XmlElement(ElementName="Package")]
		[SoapElement(ElementName="Package")]
		public string gxTpr_Package
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Package; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Package = value;
			}
		}
		[XmlElement(ElementName="Name")]
		[SoapElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Name; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Name = value;
			}
		}
		[XmlElement(ElementName="Extension")]
		[SoapElement(ElementName="Extension")]
		public string gxTpr_Extension
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Extension; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Extension = value;
			}
		}
		[XmlElement(ElementName="Method")]
		[SoapElement(ElementName="Method")]
		public string gxTpr_Method
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Method; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Method = value;
			}
		}
		[XmlElement(ElementName="Server")]
		[SoapElement(ElementName="Server")]
		public SdtAuthenticationWebServiceSDT_Server gxTpr_Server
		{
			// Any read creates an empty Server when none exists, including reads by the
			// XmlSerializer and by FromXml. Use the _IsNull method to test for a Server without
			// creating one.
			get {
				if ( gxTv_SdtAuthenticationWebServiceSDT_Server == null )
				{
					gxTv_SdtAuthenticationWebServiceSDT_Server = new SdtAuthenticationWebServiceSDT_Server(context);
				}
				return gxTv_SdtAuthenticationWebServiceSDT_Server; 
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Server = value;
			}
		}
		/// <summary>
		/// Clearing the field makes writexml and ToJSON leave Server out, until the getter is read
		/// again and creates a new empty one.
		/// </summary>
		public void gxTv_SdtAuthenticationWebServiceSDT_Server_SetNull()
		{
			gxTv_SdtAuthenticationWebServiceSDT_Server = null;
			return;
		}

		public bool gxTv_SdtAuthenticationWebServiceSDT_Server_IsNull()
		{
			if (gxTv_SdtAuthenticationWebServiceSDT_Server == null)
			{
				return true;
			}
			return false ;
		}

		/// <summary>
		/// Called from the context constructor only. It does not reset Timeout or Server.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationWebServiceSDT_Version = "";
			gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = "";
			gxTv_SdtAuthenticationWebServiceSDT_Package = "";
			gxTv_SdtAuthenticationWebServiceSDT_Name = "";
			gxTv_SdtAuthenticationWebServiceSDT_Extension = "";
			gxTv_SdtAuthenticationWebServiceSDT_Method = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Static, so one table is shared by every instance.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Per-pass flag in readxml: 1 once some known element was read in the current pass.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Number of readxml loop passes, used to build the negative error code.
		/// </summary>
		protected short nOutParmCount;
		protected int gxTv_SdtAuthenticationWebServiceSDT_Timeout;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Version;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Package;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Name;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Extension;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Method;
		/// <summary>
		/// Name of the element readxml started on. The loop ends at the closing tag with this name.
		/// </summary>
		protected string sTagName;
		protected SdtAuthenticationWebServiceSDT_Server gxTv_SdtAuthenticationWebServiceSDT_Server=null;
	}
	/// <summary>
	/// Exposes the record to REST data-contract serialization. The DataMember orders 0 to 7 fix the
	/// element order.
	/// </summary>
	[DataContractAttribute(Name="AuthenticationWebServiceSDT" , Namespace="jalnora.security" )]
	public class SdtAuthenticationWebServiceSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationWebServiceSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationWebServiceSDT_RESTInterface( ) : base()
		{	
		}

		public SdtAuthenticationWebServiceSDT_RESTInterface( SdtAuthenticationWebServiceSDT psdt ) : base(psdt)
		{	
		}
		[DataMember(Name="Version", Order=0)]
		public  String gxTpr_Version
		{
			get { 
					// Trailing spaces are removed on output only. Values set through the setter
					// are stored as given.
					return StringUtil.RTrim( sdt.gxTpr_Version);
				}
			set {
					sdt.gxTpr_Version = value;
				}
		}

		[DataMember(Name="PrivateEncryptKey", Order=1)]
		public  String gxTpr_Privateencryptkey
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Privateencryptkey);
				}
			set {
					sdt.gxTpr_Privateencryptkey = value;
				}
		}

		[DataMember(Name="Timeout", Order=2)]
		public  Nullable<int> gxTpr_Timeout
		{
			// On output the stored int always has a value. On input a missing or null Timeout is
			// stored as 0.
			get { 
					return sdt.gxTpr_Timeout;
				}
			set {
					sdt.gxTpr_Timeout = value.HasValue ? value.Value : 0;
				}
		}

		[DataMember(Name="Package", Order=3)]
		public  String gxTpr_Package
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Package);
				}
			set {
					sdt.gxTpr_Package = value;
				}
		}

		[DataMember(Name="Name", Order=4)]
		public  String gxTpr_Name
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}
			set {
					sdt.gxTpr_Name = value;
				}
		}

		[DataMember(Name="Extension", Order=5)]
		public  String gxTpr_Extension
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Extension);
				}
			set {
					sdt.gxTpr_Extension = value;
				}
		}

		[DataMember(Name="Method", Order=6)]
		public  String gxTpr_Method
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Method);
				}
			set {
					sdt.gxTpr_Method = value;
				}
		}

		[DataMember(Name="Server", Order=7)]
		public  SdtAuthenticationWebServiceSDT_Server_RESTInterface gxTpr_Server
		{
			get { 
					// Each get wraps the current Server in a new wrapper. Through the lazy getter
					// this creates an empty Server when none exists.
					return new SdtAuthenticationWebServiceSDT_Server_RESTInterface(sdt.gxTpr_Server);
				}
			set {
					// Stores the record inside the incoming wrapper, not the wrapper itself.
					sdt.gxTpr_Server = value.sdt;
				}
		}


		/// <summary>
		/// Typed view of the base class's Sdt, cast to this record type.
		/// </summary>
		public SdtAuthenticationWebServiceSDT sdt
		{
			get { 
				return (SdtAuthenticationWebServiceSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so a wrapper being deserialized would
		/// have no record. This creates one before the setters forward values into it.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationWebServiceSDT() ;
			}
		}
	}
}
