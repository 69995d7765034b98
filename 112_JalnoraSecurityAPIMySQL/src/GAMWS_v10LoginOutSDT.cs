/*
 * Holds the result of a login call (a version string, a numeric status, a message and an optional
 * nested user record) and converts it to and from XML and JSON. XML goes through two separate
 * paths: ToXml and FromXml hand the whole object to XmlSerializer, driven by the attributes on the
 * properties, while readxml and writexml walk the elements by hand with the runtime reader and
 * writer. The REST interface class at the end wraps an instance for data-contract serialization,
 * exposing the status as text and the user through its own wrapper. The nested user is created
 * lazily, so reading gxTpr_User turns a null user into an empty one.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	#region "root webservice"
	#pragma warning disable 569
	[Serializable]
	#pragma warning restore 569
	[XmlRoot(ElementName="GAMWS_v10LoginOutSDT")]
	[XmlSerializerFormat]
	[XmlInclude(typeof(SdtGAMWS_v10LoginOutUserSDT))]
	[XmlType(TypeName="GAMWS_v10LoginOutSDT" , Namespace="")]
#pragma warning disable 1591
	public class SdtGAMWS_v10LoginOutSDT : GxUserType
	{
		/// <summary>
		/// Used by serializers; it leaves context null and sets only the two strings, so a user
		/// later created through gxTpr_User on such an instance gets a null context.
		/// </summary>
		public SdtGAMWS_v10LoginOutSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion = "";

			gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage = "";

		}

		/// <summary>
		/// Keeps the context that readxml needs for its error text and for creating the nested
		/// user, then sets the empty defaults.
		/// </summary>
		public SdtGAMWS_v10LoginOutSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// The table is created on first call and nothing in this class adds to it, so every key
		/// maps to null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
				mapper = new Hashtable();
			return (string)mapper[value]; ;
		}
#pragma warning restore 1591

		/// <summary>
		/// Serializes into a memory stream, rewinds it and reads it back as a string; includeHeader
		/// only decides whether the XML declaration is written, and sNameSpace is used both as the
		/// default namespace and as the empty-prefix mapping.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLDocument;
			System.IO.MemoryStream stream;
			System.IO.StreamReader streamReader;
			XmlSerializer xmlSerializer;
			XmlWriterSettings wSettings;
			XmlWriter writer; 
			XmlSerializerNamespaces ns;
			xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			stream = new System.IO.MemoryStream();
			wSettings = new XmlWriterSettings();
			wSettings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, wSettings); 
			ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this, ns);
			stream.Seek(0,SeekOrigin.Begin);
			streamReader = new System.IO.StreamReader(stream);
			sXMLDocument = streamReader.ReadToEnd();
			stream.Close();
			return sXMLDocument;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object as it was. Otherwise a fresh instance
		/// is deserialized and its four values are copied in; because gxTpr_User on that instance
		/// creates a user when none was read, User is never null afterwards.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length > 0 )
			{
				SdtGAMWS_v10LoginOutSDT objSdt;
				XmlSerializer xmlSerializer;
				System.IO.StringReader stringReader;
				xmlSerializer = new XmlSerializer(this.GetType());
				stringReader = new System.IO.StringReader(s);
				objSdt = (SdtGAMWS_v10LoginOutSDT)(xmlSerializer.Deserialize(stringReader));
				stringReader.Close();
				this.gxTpr_Wsversion = objSdt.gxTpr_Wsversion;
				this.gxTpr_Wsstatus = objSdt.gxTpr_Wsstatus;
				this.gxTpr_Wsmessage = objSdt.gxTpr_Wsmessage;
				this.gxTpr_User = objSdt.gxTpr_User;
			}
		}

		/// <summary>
		/// Reads child elements until it reaches the closing tag of the element it started on. Each
		/// pass of the loop must match at least one known child, and several can match in one pass
		/// because each match advances the reader. A pass that matches nothing appends the tag and
		/// raw XML to context.sSOAPErrMsg and returns minus the pass count, so an unknown first
		/// child gives -1. An element reported as simple returns 1 without reading.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short readStatus=(short)(1);
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readStatus = oReader.Read();
				nOutParmCount = 0;
				// Keeps going while the current name differs from the start tag, or its node type
				// is 1, and the last read succeeded.
				while ( ( (GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || (oReader.NodeType == 1 ) ) && (readStatus > 0) )
				{
					readOk = (short)(0);
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "WSVersion") && ( oReader.NodeType != 2 ) && ( GeneXus.Utils.StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion = oReader.Value;
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "WSStatus") && ( oReader.NodeType != 2 ) && ( GeneXus.Utils.StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						// Parsed with '.' as the decimal separator; the cast to long drops any
						// fractional part.
						gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "WSMessage") && ( oReader.NodeType != 2 ) && ( GeneXus.Utils.StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage = oReader.Value;
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "User") && ( oReader.NodeType != 2 ) && ( GeneXus.Utils.StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						// The user is created before reading so that it has a target, and an empty
						// User element with no attributes leaves a fresh, empty user in place.
						if ( gxTv_SdtGAMWS_v10LoginOutSDT_User == null )
						{
							gxTv_SdtGAMWS_v10LoginOutSDT_User = new SdtGAMWS_v10LoginOutUserSDT(context);
						}
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							readStatus = gxTv_SdtGAMWS_v10LoginOutSDT_User.readxml(oReader, "User");
						}
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched no child stops the whole read with a negative result
					// instead of skipping the element.
					if ( (readOk == 0) )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						return (short)(nOutParmCount*-1);
					}
				}
			}
			return readStatus;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
				// A missing name falls back to the type name and a missing namespace stays empty.
				// A namespace starting with the 10-character marker gets no xmlns attribute and
				// has the marker removed, so "[*:nosend]urn:x" continues as "urn:x".
				if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				{
					sName = "GAMWS_v10LoginOutSDT";
				}
				if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
				{
					sNameSpace = "";
				}
				oWriter.WriteStartElement(sName);
				if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
				{
					oWriter.WriteAttribute("xmlns", sNameSpace);
				}
				else
				{
					sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
				}
				oWriter.WriteElement("WSVersion", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion));
				// When the outer namespace is not empty, an empty xmlns attribute is written after
				// each scalar child, so those children are not written in the outer namespace.
				if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "");
				}
				// The status is written as a whole number of up to 18 digits, trimmed of padding.
				oWriter.WriteElement("WSStatus", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus), 18, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "");
				}
				oWriter.WriteElement("WSMessage", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage));
				if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "");
				}
				if ( gxTv_SdtGAMWS_v10LoginOutSDT_User != null )
				{
					string sNameSpace1;
					// With no outer namespace, the user is handed the marker, which this class's
					// own writexml treats as "write no xmlns". Otherwise the user gets an empty
					// namespace.
					if ( StringUtil.StrCmp(sNameSpace, "") == 0 )
					{
						sNameSpace1 = "[*:nosend]";
					}
					else
					{
						sNameSpace1 = "";
					}
					gxTv_SdtGAMWS_v10LoginOutSDT_User.writexml(oWriter, "User", sNameSpace1);
				}
				oWriter.WriteEndElement();
		}

		[System.Xml.Serialization.XmlElement(ElementName="WSVersion")]
		[System.Xml.Serialization.SoapElement(ElementName="WSVersion")]
		public string gxTpr_Wsversion
		{
			get {
				return gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion = value;
			}
		
		}

		[System.Xml.Serialization.XmlElement(ElementName="WSStatus")]
		[System.Xml.Serialization.SoapElement(ElementName="WSStatus")]
		public long gxTpr_Wsstatus
		{
			get {
				return gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus = (long)(value);
			}
		
		}

		[System.Xml.Serialization.XmlElement(ElementName="WSMessage")]
		[System.Xml.Serialization.SoapElement(ElementName="WSMessage")]
		public string gxTpr_Wsmessage
		{
			get {
				return gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage = value;
			}
		
		}

		/// <summary>
		/// The getter creates an empty user on first read, so any read makes the IsNull check below
		/// return false; only SetNull drops it again.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="User")]
		[System.Xml.Serialization.SoapElement(ElementName="User")]
		public SdtGAMWS_v10LoginOutUserSDT gxTpr_User
		{
			get {
				if ( gxTv_SdtGAMWS_v10LoginOutSDT_User == null )
				{
					gxTv_SdtGAMWS_v10LoginOutSDT_User = new SdtGAMWS_v10LoginOutUserSDT(context);
				}
				return gxTv_SdtGAMWS_v10LoginOutSDT_User; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginOutSDT_User = value;
			}
		
		}
		public void gxTv_SdtGAMWS_v10LoginOutSDT_User_SetNull()
		{
			gxTv_SdtGAMWS_v10LoginOutSDT_User = null;
		}

		public bool gxTv_SdtGAMWS_v10LoginOutSDT_User_IsNull()
		{
			if (gxTv_SdtGAMWS_v10LoginOutSDT_User == null)
			{
				return true;
			}
			return false;
		}

		public override void ToJSON()
		{
			this.ToJSON( true) ;
		}

		/// <summary>
		/// The three scalars are always added, with the status as left-trimmed text; User is added
		/// only when present.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("WSVersion", gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion, false);

			AddObjectProperty("WSStatus", StringUtil.LTrim( StringUtil.Str( (decimal)(gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus), 18, 0)), false);

			AddObjectProperty("WSMessage", gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage, false);
			if (gxTv_SdtGAMWS_v10LoginOutSDT_User != null)
			{
				AddObjectProperty("User", gxTv_SdtGAMWS_v10LoginOutSDT_User, false);
			}
			return  ;
		}

		#region "initialization"
		public void initialize( )
		{
			gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion = "";

			gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage = "";

			sTagName = "";
		}
		#endregion

		#region "variable declaration"
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtGAMWS_v10LoginOutSDT_Wsstatus;
		protected string gxTv_SdtGAMWS_v10LoginOutSDT_Wsversion;
		protected string gxTv_SdtGAMWS_v10LoginOutSDT_Wsmessage;
		protected string sTagName;
		protected SdtGAMWS_v10LoginOutUserSDT gxTv_SdtGAMWS_v10LoginOutSDT_User=null ;
		#endregion
		
	}
	#endregion

	#region "soap/rest interface"
	#pragma warning disable 1591
	/// <summary>
	/// Data-contract view over the wrapped SdtGAMWS_v10LoginOutSDT that the base item holds; every
	/// property reads and writes straight through to it.
	/// </summary>
	[DataContract(Name="GAMWS_v10LoginOutSDT", Namespace="")]
	public class SdtGAMWS_v10LoginOutSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v10LoginOutSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v10LoginOutSDT_RESTInterface( ) : base()
		{	
		}

		public SdtGAMWS_v10LoginOutSDT_RESTInterface(SdtGAMWS_v10LoginOutSDT psdt) : base(psdt)
		{	
		}

		[DataMember(Name="WSVersion", Order=0)]
		public  string gxTpr_Wsversion
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Wsversion) ;
			}

			set {
				 sdt.gxTpr_Wsversion = (string)(value);
			}
		}

		/// <summary>
		/// The status travels as text: it is read as a formatted whole number and written back
		/// through the same '.'-separator parse that readxml uses.
		/// </summary>
		[DataMember(Name="WSStatus", Order=1)]
		public  string gxTpr_Wsstatus
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Wsstatus), 18, 0));
			}

			set {
				sdt.gxTpr_Wsstatus = (long)(NumberUtil.Val(value,"."));
			}
		}

		[DataMember(Name="WSMessage", Order=2)]
		public  string gxTpr_Wsmessage
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Wsmessage) ;
			}

			set {
				 sdt.gxTpr_Wsmessage = (string)(value);
			}
		}

		/// <summary>
		/// Each read builds a new wrapper around the wrapped object's user, which that getter
		/// creates when missing, so User is always present in the output.
		/// </summary>
		[DataMember(Name="User", Order=3)]
		public SdtGAMWS_v10LoginOutUserSDT_RESTInterface gxTpr_User
		{
			get {
				return new SdtGAMWS_v10LoginOutUserSDT_RESTInterface(sdt.gxTpr_User) ;
			}

			set {
				sdt.gxTpr_User = value.sdt;
			}
		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so this creates the wrapped
		/// object before any member setter touches it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v10LoginOutSDT() ;
			}
		}


		public SdtGAMWS_v10LoginOutSDT sdt
		{
			get { 
				return (SdtGAMWS_v10LoginOutSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}
	}
	#pragma warning restore 1591
	#endregion
}
