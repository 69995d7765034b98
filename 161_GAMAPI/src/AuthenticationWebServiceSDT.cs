/*
 * Holds a record of web service settings (a private encryption key, a timeout, version, package,
 * name, extension, namespace, SOAP action, method and a nested server object) and converts it to
 * and from XML, JSON and a REST data contract. Two XML paths exist: ToXml and FromXml go through
 * the .NET XmlSerializer, while readxml and writexml walk the GeneXus reader and writer one
 * element at a time. The nested server object is created lazily and takes part in every format. A
 * second class wraps an instance for data-contract serialization and forwards each member to the
 * wrapped object.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Web.Security;
using System.Web.SessionState;
namespace GAM.API
{
	/// <summary>
	/// XmlInclude registers the nested server type, so XmlSerializer can handle the Server property
	/// when it builds a serializer for this type.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationWebServiceSDT")]
	[XmlType(TypeName="AuthenticationWebServiceSDT" , Namespace="GAM" )]
	[XmlSerializerFormat]
[XmlInclude(typeof(SdtAuthenticationWebServiceSDT_Server ))]
	[Serializable]
	public class SdtAuthenticationWebServiceSDT : GxUserType
	{
		/// <summary>
		/// Leaves context unset, Timeout at 0 and Server null. Only the string fields are set, each
		/// to an empty string.
		/// </summary>
		public SdtAuthenticationWebServiceSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = "";

			gxTv_SdtAuthenticationWebServiceSDT_Version = "";

			gxTv_SdtAuthenticationWebServiceSDT_Package = "";

			gxTv_SdtAuthenticationWebServiceSDT_Name = "";

			gxTv_SdtAuthenticationWebServiceSDT_Extension = "";

			gxTv_SdtAuthenticationWebServiceSDT_Namespace = "";

			gxTv_SdtAuthenticationWebServiceSDT_Soapaction = "";

			gxTv_SdtAuthenticationWebServiceSDT_Method = "";

		}

		/// <summary>
		/// Keeps the context that is later handed to a lazily created Server, then resets the
		/// string fields and the reader tag name through initialize.
		/// </summary>
		public SdtAuthenticationWebServiceSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// The table is static and is created on first use. This class never adds an entry to it,
		/// so every lookup returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer into memory. The namespace is bound to
		/// the empty prefix, so elements carry it as the default namespace instead of a generated
		/// prefix. includeHeader only controls whether the XML declaration is written.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser = new XmlSerializer(this.GetType(),sNameSpace);
			var stringWriter = new System.IO.MemoryStream();
			var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
			var namespaces = new XmlSerializerNamespaces(); // To remove namespaces
			namespaces.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, namespaces);
			// The stream position sits at the end after writing, so it must be rewound before the
			// reader can return the text.
			stringWriter.Seek(0,System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stringWriter);
			s=sr.ReadToEnd() ;
			stringWriter.Close();
			return s;
		}

		/// <summary>
		/// Empty or whitespace-only input returns early and leaves the object unchanged. Otherwise
		/// the text is deserialized into a temporary instance in the "GAM" namespace, and each
		/// property is copied into this instance, so existing references to this object see the new
		/// values. Server is copied as a reference to the temporary's object.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return ;
			SdtAuthenticationWebServiceSDT d;
			XmlSerializer ser = new XmlSerializer(this.GetType(),"GAM");
			System.IO.StringReader st= new System.IO.StringReader(s);
			d= (SdtAuthenticationWebServiceSDT)ser.Deserialize(st);
			st.Close();
			SdtAuthenticationWebServiceSDT sdt ;
			sdt = this ;
			sdt.gxTpr_Privateencryptkey = d.gxTpr_Privateencryptkey;
			sdt.gxTpr_Timeout = d.gxTpr_Timeout;
			sdt.gxTpr_Version = d.gxTpr_Version;
			sdt.gxTpr_Package = d.gxTpr_Package;
			sdt.gxTpr_Name = d.gxTpr_Name;
			sdt.gxTpr_Extension = d.gxTpr_Extension;
			sdt.gxTpr_Namespace = d.gxTpr_Namespace;
			sdt.gxTpr_Soapaction = d.gxTpr_Soapaction;
			sdt.gxTpr_Method = d.gxTpr_Method;
			sdt.gxTpr_Server = d.gxTpr_Server;

		}
		#endregion

		#region GxUnknownNode
		 /// <summary>
		 /// Reads child elements until it reaches a node with the starting tag's name whose node
		 /// type is not 1. It returns a positive value on success, or the negated pass count when a
		 /// pass consumes nothing it recognizes. The checks are separate ifs, and each match
		 /// advances the reader, so one pass can consume several consecutive children when they
		 /// appear in this order.
		 /// </summary>
		 public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			// An element reported as simple is not descended into: the method returns 1 and every
			// field is unchanged.
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while (( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ))
				{
					readOk = 0;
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
						// The text is parsed with "." as the decimal separator and cast to int, so
						// "30" gives 30.
						gxTv_SdtAuthenticationWebServiceSDT_Timeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Version") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Version = oReader.Value;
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
					if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Namespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SOAPAction") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Soapaction = oReader.Value;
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
						// Creates the nested object when it is absent. The reader is only handed
						// to the nested readxml when the element has content or attributes; an
						// empty Server element still counts as read.
						if ( gxTv_SdtAuthenticationWebServiceSDT_Server == null )
						{
							gxTv_SdtAuthenticationWebServiceSDT_Server = new SdtAuthenticationWebServiceSDT_Server(context);
						}
						if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_SdtAuthenticationWebServiceSDT_Server.readxml(oReader, "Server");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts passes of the loop. The count becomes the error value below.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// Appends to the context's message text, so errors from several reads
						// accumulate.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						// Setting a negative value ends the loop. For example, an unrecognized
						// element met on the third pass makes the method return -3.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}
		/// <summary>
		/// Uses true for sIncludeState.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name or namespace falls back to "AuthenticationWebServiceSDT" and "GAM". A
		/// namespace beginning with "[*:nosend]" suppresses the xmlns attribute and has the
		/// 10-character prefix removed, so "[*:nosend]GAM" becomes "GAM". Strings are right-trimmed
		/// before they are written.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sWorkspace;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationWebServiceSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			oWriter.WriteElement("PrivateEncryptKey", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey));
			// When the working namespace is not "GAM", an xmlns of "GAM" is written after each
			// child element.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Formatted with length 5 and 0 decimals, then trimmed, so 30 is written as "30".
			oWriter.WriteElement("Timeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationWebServiceSDT_Timeout), 5, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Version));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Package", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Package));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Extension", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Extension));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("SOAPAction", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Soapaction));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Method", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Method));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// A null Server is omitted. When the enclosing namespace is already "GAM", the nested
			// element is told not to repeat the declaration; otherwise it declares "GAM" itself.
			if ( gxTv_SdtAuthenticationWebServiceSDT_Server != null )
			{
				if (StringUtil.StrCmp(sNameSpace, "GAM") == 0)
					sWorkspace = "[*:nosend]GAM";
				else
					sWorkspace = "GAM";
				gxTv_SdtAuthenticationWebServiceSDT_Server.writexml(oWriter, "Server", sWorkspace);
			}

			oWriter.WriteEndElement();
		}


		/// <summary>
		/// Uses true for includeState.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true);
			return;
		}

		/// <summary>
		/// Adds the properties in a fixed order. Server is read from the field rather than the
		/// property, so building JSON never creates it, and it is left out when null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("PrivateEncryptKey", gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey, false);

			AddObjectProperty("Timeout", gxTv_SdtAuthenticationWebServiceSDT_Timeout, false);

			AddObjectProperty("Version", gxTv_SdtAuthenticationWebServiceSDT_Version, false);

			AddObjectProperty("Package", gxTv_SdtAuthenticationWebServiceSDT_Package, false);

			AddObjectProperty("Name", gxTv_SdtAuthenticationWebServiceSDT_Name, false);

			AddObjectProperty("Extension", gxTv_SdtAuthenticationWebServiceSDT_Extension, false);

			AddObjectProperty("NameSpace", gxTv_SdtAuthenticationWebServiceSDT_Namespace, false);

			AddObjectProperty("SOAPAction", gxTv_SdtAuthenticationWebServiceSDT_Soapaction, false);

			AddObjectProperty("Method", gxTv_SdtAuthenticationWebServiceSDT_Method, false);

			if (gxTv_SdtAuthenticationWebServiceSDT_Server != null)
			{
				AddObjectProperty("Server", gxTv_SdtAuthenticationWebServiceSDT_Server, false);
			}
			return;
		}
		#endregion

		#region Properties

		[ SoapElement( ElementName = "PrivateEncryptKey" )]
		[XmlElement( ElementName = "PrivateEncryptKey"   )]
		public  string gxTpr_Privateencryptkey
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = value;
			}
		}

		[ SoapElement( ElementName = "Timeout" )]
		[XmlElement( ElementName = "Timeout"   )]
		public  int gxTpr_Timeout
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Timeout; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Timeout = value;
			}
		}

		[ SoapElement( ElementName = "Version" )]
		[XmlElement( ElementName = "Version"   )]
		public  string gxTpr_Version
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Version; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Version = value;
			}
		}

		[ SoapElement( ElementName = "Package" )]
		[XmlElement( ElementName = "Package"   )]
		public  string gxTpr_Package
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Package; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Package = value;
			}
		}

		[ SoapElement( ElementName = "Name" )]
		[XmlElement( ElementName = "Name"   )]
		public  string gxTpr_Name
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Name; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Name = value;
			}
		}

		[ SoapElement( ElementName = "Extension" )]
		[XmlElement( ElementName = "Extension"   )]
		public  string gxTpr_Extension
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Extension; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Extension = value;
			}
		}

		[ SoapElement( ElementName = "NameSpace" )]
		[XmlElement( ElementName = "NameSpace"   )]
		public  string gxTpr_Namespace
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Namespace; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Namespace = value;
			}
		}

		[ SoapElement( ElementName = "SOAPAction" )]
		[XmlElement( ElementName = "SOAPAction"   )]
		public  string gxTpr_Soapaction
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Soapaction; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Soapaction = value;
			}
		}

		[ SoapElement( ElementName = "Method" )]
		[XmlElement( ElementName = "Method"   )]
		public  string gxTpr_Method
		{
			get { 
				return gxTv_SdtAuthenticationWebServiceSDT_Method; 
			}
			set { 
				gxTv_SdtAuthenticationWebServiceSDT_Method = value;
			}
		}

		/// <summary>
		/// The getter creates the nested object on first read, using this instance's context.
		/// Merely reading this property therefore makes Server appear in later writexml and ToJSON
		/// output.
		/// </summary>
		[ SoapElement( ElementName = "Server" )]
		[XmlElement(  ElementName = "Server"  )]
		public SdtAuthenticationWebServiceSDT_Server gxTpr_Server
		{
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
		/// Clearing the field makes writexml and ToJSON omit Server until it is set again or read
		/// through the property.
		/// </summary>
		public void gxTv_SdtAuthenticationWebServiceSDT_Server_SetNull()
		{
			gxTv_SdtAuthenticationWebServiceSDT_Server = null;
			return  ;
		}

		/// <summary>
		/// Tests the field directly, so, unlike the property getter, it never creates the object.
		/// </summary>
		public bool gxTv_SdtAuthenticationWebServiceSDT_Server_IsNull()
		{
			if (gxTv_SdtAuthenticationWebServiceSDT_Server == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion

		/// <summary>
		/// Resets the strings and the reader tag name but leaves Timeout and Server as they are.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey = "";
			gxTv_SdtAuthenticationWebServiceSDT_Version = "";
			gxTv_SdtAuthenticationWebServiceSDT_Package = "";
			gxTv_SdtAuthenticationWebServiceSDT_Name = "";
			gxTv_SdtAuthenticationWebServiceSDT_Extension = "";
			gxTv_SdtAuthenticationWebServiceSDT_Namespace = "";
			gxTv_SdtAuthenticationWebServiceSDT_Soapaction = "";
			gxTv_SdtAuthenticationWebServiceSDT_Method = "";
			sTagName = "";

		}


		#region Declaration


		/// <summary>
		/// A single table shared by every instance of this class.
		/// </summary>
		private static Hashtable mapper;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Privateencryptkey;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Version;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Package;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Name;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Extension;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Namespace;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Soapaction;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Method;
		protected int gxTv_SdtAuthenticationWebServiceSDT_Timeout;
		/// <summary>
		/// Working state of readxml. It is overwritten on every call and kept between calls.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected SdtAuthenticationWebServiceSDT_Server gxTv_SdtAuthenticationWebServiceSDT_Server = null;
		#endregion
	}
	/// <summary>
	/// Data-contract view of a wrapped instance, held by the base class. The Order values fix
	/// member order 0 to 9 in serialized output. String getters return right-trimmed copies, while
	/// setters store values unchanged.
	/// </summary>
	[DataContract(Name="AuthenticationWebServiceSDT", Namespace="GAM")]
	public class SdtAuthenticationWebServiceSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationWebServiceSDT>, System.Web.SessionState.IRequiresSessionState
	{

		public SdtAuthenticationWebServiceSDT_RESTInterface( ) : base()
		{	
		}

		public SdtAuthenticationWebServiceSDT_RESTInterface(SdtAuthenticationWebServiceSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// Right-trims on read, so trailing spaces stored in the wrapped object are not sent.
		/// </summary>
		[DataMember( Name="PrivateEncryptKey", Order=0 )]
		public  string gxTpr_Privateencryptkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Privateencryptkey);
			}
			set { 
				sdt.gxTpr_Privateencryptkey = value; 
			}
		}

		/// <summary>
		/// A null incoming value is stored as 0. The getter always yields a value because the
		/// wrapped field is a plain int.
		/// </summary>
		[DataMember( Name="Timeout", Order=1 )]
		public  Nullable<int> gxTpr_Timeout
		{
			get { 
				return sdt.gxTpr_Timeout; 
			}
			set { 
				sdt.gxTpr_Timeout = (int)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember( Name="Version", Order=2 )]
		public  string gxTpr_Version
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Version);
			}
			set { 
				sdt.gxTpr_Version = value; 
			}
		}

		[DataMember( Name="Package", Order=3 )]
		public  string gxTpr_Package
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Package);
			}
			set { 
				sdt.gxTpr_Package = value; 
			}
		}

		[DataMember( Name="Name", Order=4 )]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set { 
				sdt.gxTpr_Name = value; 
			}
		}

		[DataMember( Name="Extension", Order=5 )]
		public  string gxTpr_Extension
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Extension);
			}
			set { 
				sdt.gxTpr_Extension = value; 
			}
		}

		[DataMember( Name="NameSpace", Order=6 )]
		public  string gxTpr_Namespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Namespace);
			}
			set { 
				sdt.gxTpr_Namespace = value; 
			}
		}

		[DataMember( Name="SOAPAction", Order=7 )]
		public  string gxTpr_Soapaction
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Soapaction);
			}
			set { 
				sdt.gxTpr_Soapaction = value; 
			}
		}

		[DataMember( Name="Method", Order=8 )]
		public  string gxTpr_Method
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Method);
			}
			set { 
				sdt.gxTpr_Method = value; 
			}
		}

		/// <summary>
		/// Reading goes through the wrapped object's lazy getter, so Server is always present in
		/// this view. Each read returns a new wrapper around that same nested object.
		/// </summary>
		[DataMember( Name="Server", Order=9 )]
		public SdtAuthenticationWebServiceSDT_Server_RESTInterface gxTpr_Server
		{
			get { 
				return new SdtAuthenticationWebServiceSDT_Server_RESTInterface(sdt.gxTpr_Server);
			}
			set { 
				sdt.gxTpr_Server = value.sdt;
			}
		}
		#endregion
		/// <summary>
		/// Casts the base class's stored item back to this type.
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
		/// Runs before the data-contract serializer assigns members, so the property setters above
		/// have a wrapped object to write into. That object is built without a context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationWebServiceSDT() ;
			}
		}


	}

}
