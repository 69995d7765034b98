/*
 * Defines the data shape for a user (a code, first and last name, e-mail and a list of role codes)
 * and converts it to and from XML and JSON in several ways. The readxml/writexml pair walks a
 * GXXMLReader or GXXMLWriter element by element, and the parent hands its Roles list to a
 * collection object built with the RoleItem type names. ToXml/FromXml instead go through the .NET
 * XmlSerializer, steered by the Xml attributes on the properties. The two _RESTInterface classes
 * wrap an SDT instance as a data contract, forwarding each property to the wrapped object and
 * right-trimming strings on the way out.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL {
	/// <summary>
	/// The XML type and root name match the default element name used by writexml, and XmlInclude
	/// lets XmlSerializer recognise RoleItem objects inside the Roles array.
	/// </summary>
	[XmlType(TypeName="GAMWS_v10LoginOutUserSDT", Namespace="http://gxportal.com")]
	[XmlRoot(ElementName="GAMWS_v10LoginOutUserSDT")]
	[XmlSerializerFormat]
	[XmlInclude(typeof(SdtGAMWS_v10LoginOutUserSDT_RoleItem))]
[Serializable]
	public class SdtGAMWS_v10LoginOutUserSDT : GxUserType
	{
		/// <summary>
		/// Used by serializers; context stays unset and Roles stays null, so only the four strings
		/// start out empty.
		/// </summary>
		public SdtGAMWS_v10LoginOutUserSDT( )
		{
			/* Constructor for Service, we do not need to initialize it */
			/* We just need to instantiate to match the xml and json formats */
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Code = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Email = "";
		}

		/// <summary>
		/// The context given here is passed to any Roles collection created later, and it receives
		/// readxml error text through sSOAPErrMsg.
		/// </summary>
		public SdtGAMWS_v10LoginOutUserSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// One table shared by all instances of this class, created on the first JsonMap call;
		/// RoleItem has its own separate table.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Creates the shared table on first use and looks the name up in it; a key that is not
		/// present yields null from the Hashtable.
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
		/// Serializes this object through XmlSerializer into a memory stream. The given namespace
		/// is registered under an empty prefix, so elements carry no prefix, and the XML
		/// declaration is left out when includeHeader is false.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriter writer;
			XmlWriterSettings settings = new XmlWriterSettings();
			XmlSerializerNamespaces ns;
			settings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, ns);
			// Rewinds the stream so the reader starts at the serialized text rather than at its
			// end.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			sXml = sr.ReadToEnd();
			stream.Close();
			return sXml;

		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. Otherwise a fresh instance
		/// is deserialized in the default namespace and its values are copied into this one, so
		/// references already held to this object see the new data. Roles is assigned by reference,
		/// so the deserialized collection is shared rather than copied.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length == 0)
				return;
			SdtGAMWS_v10LoginOutUserSDT obj;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "http://gxportal.com");
			StringReader sr = new StringReader(s);
			obj = (SdtGAMWS_v10LoginOutUserSDT) serializer.Deserialize(sr);
			sr.Close();
			Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT sdt= this;
			sdt.gxTpr_Code = obj.gxTpr_Code;
			sdt.gxTpr_Firstname = obj.gxTpr_Firstname;
			sdt.gxTpr_Lastname = obj.gxTpr_Lastname;
			sdt.gxTpr_Email = obj.gxTpr_Email;
			sdt.gxTpr_Roles = obj.gxTpr_Roles;
		}

		#endregion

		#region GeneXus xml serialization 

		/// <summary>
		/// Reads the current element's children into the fields. sTagName records the opening tag
		/// name, and the loop runs until the reader returns to a node of that name whose node type
		/// is not 1, or until a read returns 0 or less. On success the result is 1 or the last read
		/// result; a negative result signals failure.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name ;
			if (oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// The checks below are separate ifs rather than else-ifs. After one field is
					// read and the reader advances, the next check sees the following element, so
					// a single pass can consume several fields when they appear in this order.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
					{
						gxTv_SdtGAMWS_v10LoginOutUserSDT_Code = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FirstName") )
					{
						gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LastName") )
					{
						gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "EMail") )
					{
						gxTv_SdtGAMWS_v10LoginOutUserSDT_Email = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The collection is created on demand with the RoleItem type names so
					// readxmlcollection can build the items. It is filled only when IsSimple is 0;
					// otherwise the existing collection is left as it is.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Roles") )
					{
						if ( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles == null )
						{
							gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = new GxObjectCollection( context, "GAMWS_v10LoginOutUserSDT.RoleItem", "http://gxportal.com", "SdtGAMWS_v10LoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles.readxmlcollection(oReader, "Roles", "RoleItem");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// nOutParmCount counts loop passes, not fields. If a pass matched no name,
					// readOk is still 0: the error text with the raw XML is appended to the
					// context, and the result becomes the negative pass count, which ends the
					// loop. Example: an unknown element met on the third pass returns -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the start element, then one child per field with trailing spaces trimmed, then
		/// Roles only when it is not null, then the end element. A blank name or namespace falls
		/// back to the type name and the default namespace.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sSDT_namespace;
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMWS_v10LoginOutUserSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "http://gxportal.com";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the ten-character marker [*:nosend] suppresses the
			// xmlns attribute on the start element. The marker is then stripped, so the
			// comparisons below see the bare namespace; for example, the marker followed by the
			// default namespace leaves exactly the default namespace.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Code", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutUserSDT_Code));
			// An explicit xmlns is written after each child only when the outer namespace differs
			// from the default one, which keeps the children in the default namespace.
			if (StringUtil.StrCmp(sNameSpace, "http://gxportal.com") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://gxportal.com");
			}
			oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname));
			if (StringUtil.StrCmp(sNameSpace, "http://gxportal.com") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://gxportal.com");
			}
			oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname));
			if (StringUtil.StrCmp(sNameSpace, "http://gxportal.com") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://gxportal.com");
			}
			oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutUserSDT_Email));
			if (StringUtil.StrCmp(sNameSpace, "http://gxportal.com") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://gxportal.com");
			}
			if (gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles != null)
			{
				// When the parent already sits in the default namespace, the collection gets the
				// marker prefix so it does not repeat the xmlns. Otherwise it gets the bare
				// default namespace and writes it.
				if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com") == 0 )
				{
					sSDT_namespace = "[*:nosend]http://gxportal.com";
				}
				else
				{
					sSDT_namespace = "http://gxportal.com";
				}
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles.writexmlcollection(oWriter, "Roles", sSDT_namespace, "RoleItem", sSDT_namespace);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// The four strings are always added. Roles appears only when the collection is not null,
		/// so an object built by the parameterless constructor has no Roles property until the
		/// collection is touched.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Code", gxTv_SdtGAMWS_v10LoginOutUserSDT_Code, false);

			AddObjectProperty("FirstName", gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname, false);

			AddObjectProperty("LastName", gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname, false);

			AddObjectProperty("EMail", gxTv_SdtGAMWS_v10LoginOutUserSDT_Email, false);
			if (gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles != null)
			{
				AddObjectProperty("Roles", gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles, false);
			}
			return  ;
		}



		#endregion

		#region Properties

		[SoapElement(ElementName="Code")]
		[XmlElement(ElementName="Code")]
		public string gxTpr_Code
		{
			get { 
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_Code; 
			}
			set { 
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Code = value;
			}
		}

		[SoapElement(ElementName="FirstName")]
		[XmlElement(ElementName="FirstName")]
		public string gxTpr_Firstname
		{
			get { 
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname; 
			}
			set { 
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname = value;
			}
		}

		[SoapElement(ElementName="LastName")]
		[XmlElement(ElementName="LastName")]
		public string gxTpr_Lastname
		{
			get { 
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname; 
			}
			set { 
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname = value;
			}
		}

		[SoapElement(ElementName="EMail")]
		[XmlElement(ElementName="EMail")]
		public string gxTpr_Email
		{
			get { 
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_Email; 
			}
			set { 
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Email = value;
			}
		}


		/// <summary>
		/// The XmlSerializer-facing view of Roles. Items named RoleItem, or named by the dotted
		/// type name, both map to role objects; the dotted name goes through the empty
		/// compatibility subclass. The getter creates an empty collection when none exists, so
		/// serialization always meets a collection.
		/// </summary>
		[SoapElement(ElementName="Roles")]
		[XmlArray(ElementName="Roles")]
		[XmlArrayItem(ElementName="RoleItem", Type= typeof(Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT_RoleItem ), IsNullable=false)]
		[XmlArrayItem(ElementName="GAMWS_v10LoginOutUserSDT.RoleItem", Type= typeof( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles_SdtGAMWS_v10LoginOutUserSDT_RoleItem_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Roles_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = new GxObjectCollection(context, "GAMWS_v10LoginOutUserSDT.RoleItem", "http://gxportal.com", "SdtGAMWS_v10LoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles;
			}
			set {
				if ( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = new GxObjectCollection(context, "GAMWS_v10LoginOutUserSDT.RoleItem", "http://gxportal.com", "SdtGAMWS_v10LoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles=value;
			}
		}

		/// <summary>
		/// The code-facing view of the same field, hidden from XmlSerializer. Reading it creates an
		/// empty collection, so after any get IsNull reports false; the setter accepts null.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]

		public IGxCollection gxTpr_Roles
		{
			get {
				if ( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = new GxObjectCollection(context, "GAMWS_v10LoginOutUserSDT.RoleItem", "http://gxportal.com", "SdtGAMWS_v10LoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles;
			}
			set {
				gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = value;
			}
		}

		/// <summary>
		/// Clears Roles so that writexml and ToJSON omit it. IsNull reports this state without
		/// creating a collection, unlike the getter.
		/// </summary>
		public void gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles_SetNull()
		{
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles = null;
			return  ;
		}

		public bool gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles_IsNull()
		{
			if ( gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles == null )
			{
				return true ;
			}
			return false ;
		}
	#endregion

		/// <summary>
		/// Resets the strings and the recorded tag name; Roles is left as it was.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Code = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname = "";
			gxTv_SdtGAMWS_v10LoginOutUserSDT_Email = "";
			sTagName = "";
			return  ;
		}





		/// <summary>
		/// Scratch state for readxml: readOk marks whether the current pass matched a field, and
		/// nOutParmCount counts passes. Because these are fields, one instance should not run
		/// readxml on two readers at once.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v10LoginOutUserSDT_Code;
		 
		protected string gxTv_SdtGAMWS_v10LoginOutUserSDT_Firstname;
		 
		protected string gxTv_SdtGAMWS_v10LoginOutUserSDT_Lastname;
		 
		protected string gxTv_SdtGAMWS_v10LoginOutUserSDT_Email;
		 
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v10LoginOutUserSDT_RoleItem ))]
		protected IGxCollection gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles=null ;
		/// <summary>
		/// The opening tag name recorded by readxml, used to detect the matching close.
		/// </summary>
		protected string sTagName;
		/// <summary>
		/// An empty subclass used only as the XmlArrayItem type for elements named by the dotted
		/// type name.
		/// </summary>
		public class gxTv_SdtGAMWS_v10LoginOutUserSDT_Roles_SdtGAMWS_v10LoginOutUserSDT_RoleItem_80compatibility:SdtGAMWS_v10LoginOutUserSDT_RoleItem {}
	}
	/// <summary>
	/// A single role code, with the same XmlSerializer, readxml/writexml and JSON paths as the
	/// parent.
	/// </summary>
	[XmlType(TypeName="GAMWS_v10LoginOutUserSDT.RoleItem", Namespace="http://gxportal.com")]
	[XmlRoot(ElementName="GAMWS_v10LoginOutUserSDT.RoleItem")]
	[XmlSerializerFormat]
[Serializable]
	public class SdtGAMWS_v10LoginOutUserSDT_RoleItem : GxUserType
	{
		/// <summary>
		/// Used by serializers; sets only the role code to an empty string and leaves context
		/// unset.
		/// </summary>
		public SdtGAMWS_v10LoginOutUserSDT_RoleItem( )
		{
			/* Constructor for Service, we do not need to initialize it */
			/* We just need to instantiate to match the xml and json formats */
			gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode = "";
		}

		public SdtGAMWS_v10LoginOutUserSDT_RoleItem(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriter writer;
			XmlWriterSettings settings = new XmlWriterSettings();
			XmlSerializerNamespaces ns;
			settings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			sXml = sr.ReadToEnd();
			stream.Close();
			return sXml;

		}

		/// <summary>
		/// Blank input is ignored; otherwise only the role code is copied from the deserialized
		/// instance into this one.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length == 0)
				return;
			SdtGAMWS_v10LoginOutUserSDT_RoleItem obj;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "http://gxportal.com");
			StringReader sr = new StringReader(s);
			obj = (SdtGAMWS_v10LoginOutUserSDT_RoleItem) serializer.Deserialize(sr);
			sr.Close();
			Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT_RoleItem sdt= this;
			sdt.gxTpr_Rolecode = obj.gxTpr_Rolecode;
		}

		#endregion

		#region GeneXus xml serialization 

		/// <summary>
		/// The same loop as the parent's readxml with one field, RoleCode. Any other child element
		/// ends reading with a negative pass count and an error message in the context.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name ;
			if (oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "RoleCode") )
					{
						gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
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
		/// <summary>
		/// Unlike the parent, a blank namespace is not defaulted here, so the caller's namespace
		/// decides whether xmlns is written. Example: a parent in the default namespace passes the
		/// marker, so no xmlns is written on the item or after RoleCode.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMWS_v10LoginOutUserSDT.RoleItem";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("RoleCode", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode));
			if (StringUtil.StrCmp(sNameSpace, "http://gxportal.com") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://gxportal.com");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Only the role code is added; the includeState flag is not consulted.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RoleCode", gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode, false);
			return  ;
		}



		#endregion

		#region Properties

		[SoapElement(ElementName="RoleCode")]
		[XmlElement(ElementName="RoleCode")]
		public string gxTpr_Rolecode
		{
			get { 
				return gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode; 
			}
			set { 
				gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode = value;
			}
		}

	#endregion

		public void initialize( )
		{
			gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode = "";
			sTagName = "";
			return  ;
		}





		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v10LoginOutUserSDT_RoleItem_Rolecode;
		 
		protected string sTagName;
	}
	/// <summary>
	/// A REST data contract view over the parent SDT. Each property reads and writes through the
	/// wrapped object, and members are emitted in their Order values.
	/// </summary>
	[DataContract(Name = @"GAMWS_v10LoginOutUserSDT", Namespace = "http://gxportal.com")]
	public class SdtGAMWS_v10LoginOutUserSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v10LoginOutUserSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v10LoginOutUserSDT_RESTInterface() : base()	{ }
		public SdtGAMWS_v10LoginOutUserSDT_RESTInterface( SdtGAMWS_v10LoginOutUserSDT psdt ) : base(psdt)	{ }

		#region Properties

		[DataMember(Name="Code", Order=0)]
		public  string gxTpr_Code
		{
			// Trailing spaces are trimmed when reading; values are stored untrimmed when writing.
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Code) ;
			}
			set { 
				sdt.gxTpr_Code = value;
			}
		}

		[DataMember(Name="FirstName", Order=1)]
		public  string gxTpr_Firstname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Firstname) ;
			}
			set { 
				sdt.gxTpr_Firstname = value;
			}
		}

		[DataMember(Name="LastName", Order=2)]
		public  string gxTpr_Lastname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Lastname) ;
			}
			set { 
				sdt.gxTpr_Lastname = value;
			}
		}

		[DataMember(Name="EMail", Order=3)]
		public  string gxTpr_Email
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Email) ;
			}
			set { 
				sdt.gxTpr_Email = value;
			}
		}

		/// <summary>
		/// Each read wraps the current Roles collection in a new generic collection. A write loads
		/// the incoming items into the wrapped object's collection through LoadCollection; reading
		/// sdt.gxTpr_Roles there creates the collection first if it is null.
		/// </summary>
		[DataMember(Name="Roles", Order=4)]
		public GxGenericCollection<SdtGAMWS_v10LoginOutUserSDT_RoleItem_RESTInterface> gxTpr_Roles
		{
			get {
				return new GxGenericCollection<SdtGAMWS_v10LoginOutUserSDT_RoleItem_RESTInterface>(sdt.gxTpr_Roles);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Roles); 
			}
		}
		#endregion

		/// <summary>
		/// Typed access to the base class's Sdt, cast to the parent SDT type.
		/// </summary>
		public SdtGAMWS_v10LoginOutUserSDT sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this hook creates an empty SDT
		/// before members are set; without it the property setters would dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT() ;
			}
		}
	}
	/// <summary>
	/// A REST data contract view over one role item, forwarding RoleCode to the wrapped object.
	/// </summary>
	[DataContract(Name = @"GAMWS_v10LoginOutUserSDT.RoleItem", Namespace = "http://gxportal.com")]
	public class SdtGAMWS_v10LoginOutUserSDT_RoleItem_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v10LoginOutUserSDT_RoleItem>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v10LoginOutUserSDT_RoleItem_RESTInterface() : base()	{ }
		public SdtGAMWS_v10LoginOutUserSDT_RoleItem_RESTInterface( SdtGAMWS_v10LoginOutUserSDT_RoleItem psdt ) : base(psdt)	{ }

		#region Properties

		[DataMember(Name="RoleCode", Order=0)]
		public  string gxTpr_Rolecode
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Rolecode) ;
			}
			set { 
				sdt.gxTpr_Rolecode = value;
			}
		}

	#endregion

		public SdtGAMWS_v10LoginOutUserSDT_RoleItem sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT_RoleItem)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the wrapped item before deserialization fills members, for the same
		/// constructor-skipping reason as the parent wrapper.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtGAMWS_v10LoginOutUserSDT_RoleItem() ;
			}
		}
	}
}
