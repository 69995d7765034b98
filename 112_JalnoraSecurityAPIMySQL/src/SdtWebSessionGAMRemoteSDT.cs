/*
 * Defines two serializable records: a web session description and the error record used as its
 * list items. The session holds a type, an application id, login and client URLs, a client id,
 * three scope flags, a state string and an Errors list; the error record holds a numeric code and
 * a message. Each record has three separate round trips: ToXml/FromXml through .NET XmlSerializer,
 * readxml/writexml through the GeneXus XML reader and writer, and ToJSON through
 * AddObjectProperty. The session hands its Errors list to the collection's readxmlcollection and
 * writexmlcollection, with list items named Item. Both classes keep readxml's progress in instance
 * fields, which are reset at the start of every call.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Utils;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlInclude lets XmlSerializer recognise SdtErrorSDT inside the Errors array. The root and
	/// type names fix the element name WebSessionGAMRemoteSDT in namespace jalnora.security for
	/// ToXml and FromXml.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="WebSessionGAMRemoteSDT")]
	[XmlType(TypeName="WebSessionGAMRemoteSDT" , Namespace="jalnora.security" )]
	[XmlInclude( typeof(SdtErrorSDT))]
	[Serializable]
	public class SdtWebSessionGAMRemoteSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer uses this constructor inside FromXml. It sets the strings to empty but
		/// does not assign context or sTagName, unlike the context constructor.
		/// </summary>
		public SdtWebSessionGAMRemoteSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtWebSessionGAMRemoteSDT_Type = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Clientid = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Clienturl = "";
			gxTv_SdtWebSessionGAMRemoteSDT_State = "";

		}

		/// <summary>
		/// Stores the context that readxml appends SOAP error text to and that new Errors
		/// collections receive, then resets the strings through initialize.
		/// </summary>
		public SdtWebSessionGAMRemoteSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		static Hashtable mapper;
		/// <summary>
		/// Looks the key up in a static table shared by all instances of this class and created on
		/// the first call. A key with no entry gives null, as Hashtable's indexer returns null for
		/// missing keys.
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
		/// Serializes the whole object with XmlSerializer rather than writexml, so element names
		/// come from the XmlElement and XmlArray attributes on the gxTpr properties. The
		/// includeState and name arguments do not affect the output.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string outStringValue;
			XmlSerializer s = new XmlSerializer(this.GetType(), sNameSpace);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			System.IO.MemoryStream stream;
			System.Xml.XmlWriter writer;
			stream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings ws = new System.Xml.XmlWriterSettings();
			// When includeHeader is false, the XML declaration line is left out.
			ws.OmitXmlDeclaration = !(includeHeader);
			writer = System.Xml.XmlWriter.Create(stream, ws);
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			ns.Add(string.Empty, sNameSpace);
			s.Serialize(writer, this, ns);
			// Rewinds the memory stream so the reader returns the output from its start.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
			outStringValue = streamReader.ReadToEnd();
			stream.Close();
			return outStringValue;
		}

		/// <summary>
		/// Deserializes into a fresh object and copies each property onto this instance, so
		/// existing references to this object stay valid. An empty or whitespace-only string leaves
		/// every field unchanged; s must not be null, because Trim is called on it.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 ) return ;

			SdtWebSessionGAMRemoteSDT newObject;
			// The namespace here is always "jalnora.security", whatever namespace ToXml was
			// called with.
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader;
			stringReader = new System.IO.StringReader(s);
			newObject = (SdtWebSessionGAMRemoteSDT) deserializer.Deserialize(stringReader);
			stringReader.Close();
			this.gxTpr_Type = newObject.gxTpr_Type;

			this.gxTpr_Applicationid = newObject.gxTpr_Applicationid;

			this.gxTpr_Localloginurl = newObject.gxTpr_Localloginurl;

			this.gxTpr_Clientid = newObject.gxTpr_Clientid;

			this.gxTpr_Clienturl = newObject.gxTpr_Clienturl;

			this.gxTpr_Scopeuserdata = newObject.gxTpr_Scopeuserdata;

			this.gxTpr_Scopeuseradditionaldata = newObject.gxTpr_Scopeuseradditionaldata;

			this.gxTpr_Scopeuserroles = newObject.gxTpr_Scopeuserroles;

			this.gxTpr_State = newObject.gxTpr_State;

			// Errors is copied by reference from the parsed object. Reading gxTpr_Errors there
			// builds a new collection when none was parsed, so after this call the Errors field is
			// not null and ToJSON and writexml emit an Errors entry.
			this.gxTpr_Errors = newObject.gxTpr_Errors;

		}
		/// <summary>
		/// Reads one element whose known children may appear in any order. On success it returns a
		/// positive reader result, and on the first unrecognised child it returns a negative value.
		/// An element the reader reports as simple is not read into: the method returns 1 and
		/// changes no field.
		/// </summary>
		public  override short readxml(GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The opening element's name marks where the loop stops, which is at a non-start node
			// with this same name, the closing tag.
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// NodeType 1 is a start element, so a nested element that shares the outer name
				// does not end the loop.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && (GXSoapError > 0) )
				{
					readOk = 0;
					// The checks below are separate ifs, not else-ifs. After a match, Read moves
					// to the next child, and the later checks can take that child in the same
					// pass. For Type followed by ApplicationId, one pass fills both fields while
					// nOutParmCount rises by only one.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Type = oReader.Value;
						// This tests the result of the Read that brought the reader to this child,
						// so readOk marks a match only when that read succeeded.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
					{
						// NumberUtil.Val parses the text with '.' as the decimal separator before
						// the cast to long.
						gxTv_SdtWebSessionGAMRemoteSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LocalLoginURL") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ClientId") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Clientid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ClientURL") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Clienturl = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ScopeUserData") )
					{
						// Only the text 'true' or '1' gives true; 'false', '0', an empty value or
						// any other text gives false. The other two scope flags use the same rule.
						gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata = System.Convert.ToBoolean( ((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ScopeUserAdditionalData") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata = System.Convert.ToBoolean( ((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ScopeUserRoles") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles = System.Convert.ToBoolean( ((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "State") )
					{
						gxTv_SdtWebSessionGAMRemoteSDT_State = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Errors") )
					{
						// The collection is created here only if none exists yet, and it receives
						// this object's context.
						if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors == null )
						{
							gxTv_SdtWebSessionGAMRemoteSDT_Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
						}
						// For a simple Errors element the collection is not read into and stays as
						// it is. Otherwise the collection reads its own children, named Item.
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_SdtWebSessionGAMRemoteSDT_Errors.readxmlcollection(oReader, "Errors", "Item");
						}
						// If the collection read returns zero or less, readOk stays 0 and the pass
						// is reported as an error below.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// nOutParmCount counts loop passes, and its negative becomes the error code.
					// An unknown child met on the third pass makes readxml return -3, which also
					// ends the loop.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						// Error text accumulates on the context, so earlier messages stay in
						// sSOAPErrMsg ahead of this one.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						// ReadRawXML appends the unrecognised element's markup to the message.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						GXSoapError = (short)((-1)*nOutParmCount);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes with state included; the flag does not change this type's output.
		/// </summary>
		public  override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		
		/// <summary>
		/// Writes every scalar child in a fixed order, then Errors only when the collection exists.
		/// A blank or whitespace-only name falls back to WebSessionGAMRemoteSDT, and a blank or
		/// whitespace-only namespace falls back to jalnora.security.
		/// </summary>
		public  override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "WebSessionGAMRemoteSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker '[*:nosend]' gets no xmlns
			// attribute, and the marker is stripped. For example, '[*:nosend]jalnora.security'
			// becomes 'jalnora.security' for the comparisons below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// RTrim drops trailing spaces, so a Type that ends in spaces does not come back
			// unchanged through readxml; the other string fields behave the same way.
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtWebSessionGAMRemoteSDT_Type));
			// Each child element gets its own xmlns attribute when the outer namespace differs
			// from "jalnora.security". This keeps every field in "jalnora.security" under any
			// parent namespace.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str with width 12 and 0 decimals, followed by Trim, writes the id as plain digits,
			// so 42 becomes '42'.
			oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtWebSessionGAMRemoteSDT_Applicationid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LocalLoginURL", StringUtil.RTrim( gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ClientId", StringUtil.RTrim( gxTv_SdtWebSessionGAMRemoteSDT_Clientid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ClientURL", StringUtil.RTrim( gxTv_SdtWebSessionGAMRemoteSDT_Clienturl));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// BoolToStr gives the flag's text form, and readxml turns it back into true only for
			// 'true' or '1'.
			oWriter.WriteElement("ScopeUserData", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ScopeUserAdditionalData", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ScopeUserRoles", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("State", StringUtil.RTrim( gxTv_SdtWebSessionGAMRemoteSDT_State));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null collection writes no Errors element at all; the SetNull and IsNull helpers
			// below control and test that case.
			if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors != null )
			{
				// When the outer namespace is already "jalnora.security", the collection gets the
				// "[*:nosend]" marker, so it does not declare the same namespace a second time.
				if ( (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0) )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				// The list and its items share one namespace argument, and items are named Item,
				// matching the name readxml passes to readxmlcollection.
				gxTv_SdtWebSessionGAMRemoteSDT_Errors.writexmlcollection(oWriter, "Errors", sNameSpace1, "Item", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		
		/// <summary>
		/// Delegates with state included.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds every scalar property under its XML element name, even when it is empty, zero or
		/// false. Errors is added only when the collection is not null, which is already the case
		/// once FromXml or any gxTpr_Errors read has run.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Type", gxTv_SdtWebSessionGAMRemoteSDT_Type, false);


			AddObjectProperty("ApplicationId", gxTv_SdtWebSessionGAMRemoteSDT_Applicationid, false);


			AddObjectProperty("LocalLoginURL", gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl, false);


			AddObjectProperty("ClientId", gxTv_SdtWebSessionGAMRemoteSDT_Clientid, false);


			AddObjectProperty("ClientURL", gxTv_SdtWebSessionGAMRemoteSDT_Clienturl, false);


			AddObjectProperty("ScopeUserData", gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata, false);


			AddObjectProperty("ScopeUserAdditionalData", gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata, false);


			AddObjectProperty("ScopeUserRoles", gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles, false);


			AddObjectProperty("State", gxTv_SdtWebSessionGAMRemoteSDT_State, false);

			if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors != null )
			{
				AddObjectProperty("Errors", gxTv_SdtWebSessionGAMRemoteSDT_Errors, false);
			}
		}

		/// <summary>
		/// The SoapElement and XmlElement names on these properties must match the names readxml
		/// and writexml use, or the XmlSerializer and GeneXus XML paths will disagree.
		/// </summary>
		[SoapElement(ElementName="Type")]
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Type; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Type = value;
			}
		}

		[SoapElement(ElementName="ApplicationId")]
		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Applicationid; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Applicationid = value;
			}
		}

		[SoapElement(ElementName="LocalLoginURL")]
		[XmlElement(ElementName="LocalLoginURL")]
		public string gxTpr_Localloginurl
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl = value;
			}
		}

		[SoapElement(ElementName="ClientId")]
		[XmlElement(ElementName="ClientId")]
		public string gxTpr_Clientid
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Clientid; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Clientid = value;
			}
		}

		[SoapElement(ElementName="ClientURL")]
		[XmlElement(ElementName="ClientURL")]
		public string gxTpr_Clienturl
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Clienturl; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Clienturl = value;
			}
		}

		[SoapElement(ElementName="ScopeUserData")]
		[XmlElement(ElementName="ScopeUserData")]
		public bool gxTpr_Scopeuserdata
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata = value;
			}
		}

		[SoapElement(ElementName="ScopeUserAdditionalData")]
		[XmlElement(ElementName="ScopeUserAdditionalData")]
		public bool gxTpr_Scopeuseradditionaldata
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata = value;
			}
		}

		[SoapElement(ElementName="ScopeUserRoles")]
		[XmlElement(ElementName="ScopeUserRoles")]
		public bool gxTpr_Scopeuserroles
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles = value;
			}
		}
		[SoapElement(ElementName="State")]
		[XmlElement(ElementName="State")]
		public string gxTpr_State
		{
			get {
				return gxTv_SdtWebSessionGAMRemoteSDT_State; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_State = value;
			}
		}

		/// <summary>
		/// In this file its only role is the second XmlArrayItem mapping below: items named
		/// ErrorSDT deserialize as this type, and items named Item deserialize as SdtErrorSDT.
		/// </summary>
		public class gxTv_SdtWebSessionGAMRemoteSDT_Errors_SdtErrorSDT_80compatibility:SdtErrorSDT {}
		/// <summary>
		/// This is the property XmlSerializer sees in ToXml and FromXml. The getter creates the
		/// collection on demand and casts the field to GxObjectCollection, so any other
		/// IGxCollection stored through gxTpr_Errors makes it throw InvalidCastException.
		/// </summary>
		[SoapElement(ElementName="Errors" )]
		[XmlArray(ElementName="Errors"  )]
		[XmlArrayItemAttribute(Type=typeof( SdtErrorSDT ), ElementName="Item"  , Namespace="jalnora.security" , IsNullable=false )]
		[XmlArrayItemAttribute(Type=typeof( gxTv_SdtWebSessionGAMRemoteSDT_Errors_SdtErrorSDT_80compatibility ), ElementName="ErrorSDT"  , Namespace="jalnora.security" , IsNullable=false )]
		public GxObjectCollection gxTpr_Errors_GxObjectCollection
		{
			get {
				if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors == null )
				{
					gxTv_SdtWebSessionGAMRemoteSDT_Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
				}
				GxObjectCollection intValue;
				intValue = (GxObjectCollection)gxTv_SdtWebSessionGAMRemoteSDT_Errors;
				return intValue;
			}
			set {
				if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors == null )
				{
					gxTv_SdtWebSessionGAMRemoteSDT_Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtWebSessionGAMRemoteSDT_Errors = (GxObjectCollection)(value);
			}
		}

		/// <summary>
		/// Typed access for program code, hidden from XmlSerializer. Reading it never returns null,
		/// because a missing collection is created first, while the setter accepts any value
		/// including null.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Errors
		{
			get {
				if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors == null )
				{
					gxTv_SdtWebSessionGAMRemoteSDT_Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtWebSessionGAMRemoteSDT_Errors; 
			}
			set {
				gxTv_SdtWebSessionGAMRemoteSDT_Errors = value;
			}
		}

		/// <summary>
		/// Clearing the field makes writexml and ToJSON leave Errors out until a getter, a setter
		/// or readxml supplies a collection again.
		/// </summary>
		public void gxTv_SdtWebSessionGAMRemoteSDT_Errors_SetNull()
		{
			gxTv_SdtWebSessionGAMRemoteSDT_Errors = null;
			return  ;
		}

		/// <summary>
		/// Checks presence without the side effect of the getters, which would create an empty
		/// collection.
		/// </summary>
		public bool gxTv_SdtWebSessionGAMRemoteSDT_Errors_IsNull()
		{
			if ( gxTv_SdtWebSessionGAMRemoteSDT_Errors == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// The context constructor calls this to reset the strings and clear readxml's tag name.
		/// The numeric and boolean fields keep their current values, 0 and false on a new object,
		/// and Errors stays as it is.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtWebSessionGAMRemoteSDT_Type = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Clientid = "";
			gxTv_SdtWebSessionGAMRemoteSDT_Clienturl = "";
			gxTv_SdtWebSessionGAMRemoteSDT_State = "";

			sTagName = "";
		}

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml, set again at the start
		/// of each call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtWebSessionGAMRemoteSDT_Applicationid;
		protected string gxTv_SdtWebSessionGAMRemoteSDT_Type;
		protected string gxTv_SdtWebSessionGAMRemoteSDT_Clientid;
		protected string gxTv_SdtWebSessionGAMRemoteSDT_State;
		protected string sTagName;
		protected bool gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserdata;
		protected bool gxTv_SdtWebSessionGAMRemoteSDT_Scopeuseradditionaldata;
		protected bool gxTv_SdtWebSessionGAMRemoteSDT_Scopeuserroles;
		protected string gxTv_SdtWebSessionGAMRemoteSDT_Localloginurl;
		protected string gxTv_SdtWebSessionGAMRemoteSDT_Clienturl;
		/// <summary>
		/// Starts null; only readxml, the getters and the setters create or replace it.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		protected IGxCollection gxTv_SdtWebSessionGAMRemoteSDT_Errors=null ;

	}

	/// <summary>
	/// Error record with a code and a message, serialized as element ErrorSDT in namespace
	/// jalnora.security and used as the item type of the session's Errors collection.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="ErrorSDT")]
	[XmlType(TypeName="ErrorSDT" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtErrorSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer uses this constructor; Code stays 0 and context is not assigned.
		/// </summary>
		public SdtErrorSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtErrorSDT_Message = "";

		}

		public SdtErrorSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		static Hashtable mapper;
		/// <summary>
		/// Works like the session's JsonMap, but the table is separate because each class declares
		/// its own static field.
		/// </summary>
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
			string outStringValue;
			XmlSerializer s = new XmlSerializer(this.GetType(), sNameSpace);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			System.IO.MemoryStream stream;
			System.Xml.XmlWriter writer;
			stream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings ws = new System.Xml.XmlWriterSettings();
			ws.OmitXmlDeclaration = !(includeHeader);
			writer = System.Xml.XmlWriter.Create(stream, ws);
			ns.Add(string.Empty, sNameSpace);
			s.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
			outStringValue = streamReader.ReadToEnd();
			stream.Close();
			return outStringValue;
		}

		/// <summary>
		/// Parses with an XmlSerializer fixed to namespace jalnora.security, whatever namespace
		/// ToXml used, and copies Code and Message. Blank input leaves both unchanged.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 ) return ;

			SdtErrorSDT newObject;
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader;
			stringReader = new System.IO.StringReader(s);
			newObject = (SdtErrorSDT) deserializer.Deserialize(stringReader);
			stringReader.Close();
			this.gxTpr_Code = newObject.gxTpr_Code;

			this.gxTpr_Message = newObject.gxTpr_Message;

		}
		/// <summary>
		/// Uses the same loop as the session's readxml with two children. A Code followed by
		/// Message fills both in one pass, and an unknown child on the first pass returns -1.
		/// </summary>
		public  override short readxml(GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && (GXSoapError > 0) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
					{
						// The Code text goes through NumberUtil.Val with '.' as the decimal
						// separator, then is cast to long.
						gxTv_SdtErrorSDT_Code = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Message") )
					{
						gxTv_SdtErrorSDT_Message = oReader.Value;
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
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						GXSoapError = (short)((-1)*nOutParmCount);
					}
				}
			}
			return GXSoapError ;
		}

		public  override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		
		/// <summary>
		/// Writes Code then Message, with the same name and namespace defaults and '[*:nosend]'
		/// handling as the session's writexml. That marker is what the session passes for its
		/// Errors list when it is itself in jalnora.security.
		/// </summary>
		public  override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "ErrorSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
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
			// The code is written with width 12 and no decimals, then trimmed, so 7 becomes '7'.
			oWriter.WriteElement("Code", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtErrorSDT_Code), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Message", StringUtil.RTrim( gxTv_SdtErrorSDT_Message));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Both properties are always added, so a default record gives Code 0 and an empty Message.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Code", gxTv_SdtErrorSDT_Code, false);


			AddObjectProperty("Message", gxTv_SdtErrorSDT_Message, false);
		}

		[SoapElement(ElementName="Code")]
		[XmlElement(ElementName="Code")]
		public long gxTpr_Code
		{
			get {
				return gxTv_SdtErrorSDT_Code; 
			}
			set {
				gxTv_SdtErrorSDT_Code = value;
			}
		}

		[SoapElement(ElementName="Message")]
		[XmlElement(ElementName="Message")]
		public string gxTpr_Message
		{
			get {
				return gxTv_SdtErrorSDT_Message; 
			}
			set {
				gxTv_SdtErrorSDT_Message = value;
			}
		}

		/// <summary>
		/// Resets Message and the readxml tag name; Code keeps its current value, which is 0 on a
		/// new object.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtErrorSDT_Message = "";

			sTagName = "";
		}

		/// <summary>
		/// Scratch state for readxml, as in the session class.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtErrorSDT_Code;
		protected string gxTv_SdtErrorSDT_Message;
		protected string sTagName;
	}
}
