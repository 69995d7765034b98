/*
 * Holds one security-policy property record, made of an id, a token and a value, and converts it
 * to and from XML and JSON. Beside the three data fields it carries state fields: Mode, Modified,
 * Initialized and a _Z copy of each data field. ToXml and FromXml go through XmlSerializer and the
 * attributed gxTpr_ properties, while readxml and writexml walk the elements by hand through the
 * GeneXus reader and writer. ToXml, writexml and ToJSON always emit the data fields and emit the
 * state fields only when asked. The readers take whatever known elements are present. Writing a
 * data field, Initialized or a _Z field through its property sets Modified to 1, while initialize
 * and the SetNull methods assign the backing fields directly and so bypass that rule.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
	 [Serializable()]
	 [System.Xml.Serialization.XmlRootAttribute(ElementName = "SecurityPolicy.Property" )]
	 [System.Xml.Serialization.XmlType(TypeName =  "SecurityPolicy.Property" , Namespace = "jalnora.security" )]
	 [System.ServiceModel.XmlSerializerFormat]
	 public class SdtSecurityPolicy_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	 {
		 /// <summary>
		 /// Created on the first JsonMap call and shared by all instances of the class.
		 /// </summary>
		 private static Hashtable mapper;
		/// <summary>
		/// Set to 1 by most property setters, and written to XML and JSON only when state is
		/// included.
		/// </summary>
		private short gxTv_SdtSecurityPolicy_Property_Modified ;
		private short gxTv_SdtSecurityPolicy_Property_Initialized ;
		/// <summary>
		/// Scratch state for readxml: readOk records whether the current loop pass matched any
		/// known element, and nOutParmCount counts passes so that a failure can be reported as its
		/// negated pass number.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
	 private string gxTv_SdtSecurityPolicy_Property_Secpolpropid ;
	 private string gxTv_SdtSecurityPolicy_Property_Secpolproptoken ;
	 private string gxTv_SdtSecurityPolicy_Property_Mode ;
	 private string gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z ;
	 private string gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z ;
	 /// <summary>
	 /// Name of the element that readxml started on; its loop ends when the reader comes back to a
	 /// non-start node with this name.
	 /// </summary>
	 private string sTagName;
		 private string gxTv_SdtSecurityPolicy_Property_Secpolpropvalue ;
		 private string gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z ;
		/// <summary>
		/// Records the assembly that called the context-taking constructor; the parameterless
		/// constructor leaves it null.
		/// </summary>
		private System.Reflection.Assembly constructorCallingAssembly;
		/// <summary>
		/// Sets every string field to empty without storing a context; XmlSerializer requires a
		/// public parameterless constructor, and FromXml builds its temporary instance through it.
		/// </summary>
		public SdtSecurityPolicy_Property( )
		 {
	    gxTv_SdtSecurityPolicy_Property_Secpolpropid = "";
		 gxTv_SdtSecurityPolicy_Property_Secpolproptoken = "";
		 gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = "";
		 gxTv_SdtSecurityPolicy_Property_Mode = "";
		 gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z = "";
		 gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z = "";
		 gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z = "";
		 }

		 /// <summary>
		 /// Stores the context that readxml's error path appends messages to, then clears the
		 /// fields through initialize.
		 /// </summary>
		 public SdtSecurityPolicy_Property(IGxContext context)
		 {
			 this.context = context;
			 constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			 initialize();
		}

		 /// <summary>
		 /// Creates the shared table lazily and looks the value up in it; the Hashtable indexer
		 /// yields null for an absent key, so an unmapped name comes back as null.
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
		/// Builds a new description on each call: the primary key is the pair SecPolPropId and
		/// SecPolPropToken, one foreign key covers RepId and SecPolId, and insert, update and
		/// delete are all allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "SecurityPolicyProp");
			metadata.Set("PK", "[ \"SecPolPropId\",\"SecPolPropToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Holds serializers built with the state-hiding overrides, keyed by a (type, namespace)
		/// Tuple, which compares by value; the synchronized wrapper lets concurrent ToXml calls
		/// share the table.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		/// <summary>
		/// Serializes this record with XmlSerializer into a memory stream and returns the text;
		/// includeState chooses between a cached serializer that hides the state properties and a
		/// full one.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer ser;
			// Each of the six state members is marked XmlIgnore, so only the three data elements
			// are written.
			if (!includeState)
			{
				 System.Xml.Serialization.XmlAttributeOverrides xover = new System.Xml.Serialization.XmlAttributeOverrides();
				 System.Xml.Serialization.XmlAttributes xa = new System.Xml.Serialization.XmlAttributes();
				 xa.XmlIgnore = true;
				 xover.Add(GetType(), "gxTpr_Mode", xa);
				 xover.Add(GetType(), "gxTpr_Modified", xa);
				 xover.Add(GetType(), "gxTpr_Initialized", xa);
				 xover.Add(GetType(), "gxTpr_Secpolpropid_Z", xa);
				 xover.Add(GetType(), "gxTpr_Secpolproptoken_Z", xa);
				 xover.Add(GetType(), "gxTpr_Secpolpropvalue_Z", xa);
				 // Reuses a serializer for this type and namespace, building and storing one only
				 // when none is cached for that pair.
				 ser = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				 if ( ser == null )
				 	statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), xover, new Type[]{}, null, sNameSpace);
			}
			else
			{
				// Built on every call with no overrides, so all nine attributed properties are
				// written.
				ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.MemoryStream ms1 = stream;
           System.Xml.XmlWriter writer;
           System.Xml.Serialization.XmlSerializerNamespaces ns;
		      System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
		      // The XML declaration appears only when includeHeader is true.
		      settings.OmitXmlDeclaration = !includeHeader;
		      writer = System.Xml.XmlWriter.Create(ms1, settings);
		      ns = new System.Xml.Serialization.XmlSerializerNamespaces();
		      // Mapping the empty prefix to sNameSpace makes it the default namespace, so the
		      // elements carry no prefix.
		      ns.Add(string.Empty, sNameSpace);
			  ser.Serialize(writer, this, ns);
			  // Rewinds before reading, because serializing left the position at the end of the
			  // stream.
			  stream.Seek(0, System.IO.SeekOrigin.Begin);
			  System.IO.StreamReader reader = new System.IO.StreamReader(stream);
			  string xmlString = reader.ReadToEnd();
			  stream.Close();
			  return xmlString;
		}
		/// <summary>
		/// Input that is empty or only whitespace leaves the record untouched; any other input is
		/// deserialized into a temporary instance whose nine properties are then copied onto this
		/// one.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) 
			 return;
		   System.Xml.Serialization.XmlSerializer ser;
		   // Deserialization always expects the "jalnora.security" namespace, whatever namespace
		   // ToXml was given.
		   ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
		   System.IO.StringReader sr = new System.IO.StringReader(s);
		   SdtSecurityPolicy_Property sort = (SdtSecurityPolicy_Property)ser.Deserialize(sr);
		   sr.Close();
		   // The copy goes through the setters, so order matters: Modified is copied from the
		   // input, but the Initialized and _Z setters that run after it set it back to 1, so
		   // Modified is always 1 when this method returns.
		   SdtSecurityPolicy_Property sdt = (SdtSecurityPolicy_Property)(this);
		   sdt.gxTpr_Secpolpropid = sort.gxTpr_Secpolpropid;
		   sdt.gxTpr_Secpolproptoken = sort.gxTpr_Secpolproptoken;
		   sdt.gxTpr_Secpolpropvalue = sort.gxTpr_Secpolpropvalue;
		   sdt.gxTpr_Mode = sort.gxTpr_Mode;
		   sdt.gxTpr_Modified = sort.gxTpr_Modified;
		   sdt.gxTpr_Initialized = sort.gxTpr_Initialized;
		   sdt.gxTpr_Secpolpropid_Z = sort.gxTpr_Secpolpropid_Z;
		   sdt.gxTpr_Secpolproptoken_Z = sort.gxTpr_Secpolproptoken_Z;
		   sdt.gxTpr_Secpolpropvalue_Z = sort.gxTpr_Secpolpropvalue_Z;
		}

		/// <summary>
		/// Reads the current element's children into the fields and returns the last reader status,
		/// or the negated pass number of the first pass that matches no known child; when IsSimple
		/// is nonzero nothing is read and 1 is returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on this element's own closing node (same name,
				// not a start node) or a read returns a non-positive status.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
				readOk = 0;
				// The checks are separate ifs rather than else-ifs, so after one match and Read,
				// the checks that follow test whatever node the reader has moved to within the
				// same pass.
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropId") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolpropid = oReader.Value;
					// readOk is set only if the earlier Read had succeeded.
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropToken") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolproptoken = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropValue") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
				{
					gxTv_SdtSecurityPolicy_Property_Mode = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
				{
					// Numeric elements are parsed with '.' as the decimal separator and then cast
					// to short.
					gxTv_SdtSecurityPolicy_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
				{
					gxTv_SdtSecurityPolicy_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropId_Z") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropToken_Z") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPropValue_Z") )
				{
					gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk = 1;
					}
					GXSoapError = oReader.Read();
				}
				// Counts passes so that an error can report which pass failed.
				nOutParmCount = (short)(nOutParmCount + 1);
				// A pass that matched no known name appends the tag name and the raw XML to the
				// context's SOAP error text and makes the status negative, which ends the loop;
				// for example, an unknown child on the third pass returns -3.
				if ( readOk == 0 )
				{
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( );
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					GXSoapError = (short)((-1)*(nOutParmCount));
				}
			}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Delegates with state included.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes the record as an element named sName, falling back to SecurityPolicy.Property
		/// when sName is empty or only spaces; text values lose trailing spaces, and the state
		/// elements follow the data elements only when sIncludeState is true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "SecurityPolicy.Property";
			}
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute on the root. The marker is then stripped, so "[*:nosend]jalnora.security"
			// is compared as "jalnora.security" below.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("SecPolPropId", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolpropid));
			// When the caller's namespace differs from the record's own, each child element gets
			// its own xmlns so that it still resolves to "jalnora.security".
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("SecPolPropToken", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolproptoken));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("SecPolPropValue", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolpropvalue));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
				// The short is formatted with a width of 4 and no decimals, then trimmed so that
				// the padding doesn't reach the XML.
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Property_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Property_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
				oWriter.WriteElement("SecPolPropId_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
				oWriter.WriteElement("SecPolPropToken_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
				oWriter.WriteElement("SecPolPropValue_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Includes the state fields by default.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Adds the fields to the base object's properties; unlike writexml, strings are passed
		/// untrimmed and the shorts as numbers.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("SecPolPropId", gxTv_SdtSecurityPolicy_Property_Secpolpropid, false);
			AddObjectProperty("SecPolPropToken", gxTv_SdtSecurityPolicy_Property_Secpolproptoken, false);
			AddObjectProperty("SecPolPropValue", gxTv_SdtSecurityPolicy_Property_Secpolpropvalue, false);
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtSecurityPolicy_Property_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtSecurityPolicy_Property_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtSecurityPolicy_Property_Initialized, false);
				AddObjectProperty("SecPolPropId_Z", gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z, false);
				AddObjectProperty("SecPolPropToken_Z", gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z, false);
				AddObjectProperty("SecPolPropValue_Z", gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z, false);
			}
			return;
		}

		 /// <summary>
		 /// Setting this marks the record as modified.
		 /// </summary>
		 [SoapElement(ElementName = "SecPolPropId" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropId"   )]
		 public string gxTpr_Secpolpropid
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolpropid ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolpropid = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }


		 [SoapElement(ElementName = "SecPolPropToken" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropToken"   )]
		 public string gxTpr_Secpolproptoken
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolproptoken ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolproptoken = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }


		 [SoapElement(ElementName = "SecPolPropValue" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropValue"   )]
		 public string gxTpr_Secpolpropvalue
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolpropvalue ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }



		 /// <summary>
		 /// Unlike the data properties, setting Mode leaves Modified unchanged.
		 /// </summary>
		 [SoapElement(ElementName = "Mode" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "Mode"   )]
		 public string gxTpr_Mode
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Mode ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Mode = value;
				}
		 }

		/// <summary>
		/// Resets the field directly, bypassing the setter; the matching IsNull method, like every
		/// IsNull method here, always reports false.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Property_Mode_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Mode = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Mode_IsNull()
		{
			return false ;
		}

		 [SoapElement(ElementName = "Modified" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "Modified"   )]
		 public short gxTpr_Modified
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Modified ;
				}
				set {
					// Plain assignment, with no side effect on any other field.
					gxTv_SdtSecurityPolicy_Property_Modified = value;
				}
		 }

		public void gxTv_SdtSecurityPolicy_Property_Modified_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Modified_IsNull()
		{
			return false ;
		}

		 /// <summary>
		 /// Setting Initialized also marks the record as modified.
		 /// </summary>
		 [SoapElement(ElementName = "Initialized" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "Initialized"   )]
		 public short gxTpr_Initialized
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Initialized ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Initialized = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }

		public void gxTv_SdtSecurityPolicy_Property_Initialized_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Initialized_IsNull()
		{
			return false ;
		}

		 /// <summary>
		 /// The _Z strings are serialized only when state is included, and setting any of them
		 /// marks the record as modified.
		 /// </summary>
		 [SoapElement(ElementName = "SecPolPropId_Z" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropId_Z"   )]
		 public string gxTpr_Secpolpropid_Z
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }

		public void gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z_IsNull()
		{
			return false ;
		}

		 [SoapElement(ElementName = "SecPolPropToken_Z" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropToken_Z"   )]
		 public string gxTpr_Secpolproptoken_Z
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }

		public void gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z_IsNull()
		{
			return false ;
		}

		 [SoapElement(ElementName = "SecPolPropValue_Z" )]
		 [System.Xml.Serialization.XmlElement(ElementName = "SecPolPropValue_Z"   )]
		 public string gxTpr_Secpolpropvalue_Z
		 {
			 get {
				 return gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z ;
				}
				set {
					gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z = value;
					gxTv_SdtSecurityPolicy_Property_Modified = 1;
				}
		 }

		public void gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z_SetNull()
		{
			gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z_IsNull()
		{
			return false ;
		}



		 /// <summary>
		 /// Clears all strings and sTagName; Modified and Initialized are not reset, so calling
		 /// this on an instance already in use keeps their values.
		 /// </summary>
		 public void initialize( )
		 {
			gxTv_SdtSecurityPolicy_Property_Secpolpropid = "";
			gxTv_SdtSecurityPolicy_Property_Secpolproptoken = "";
			gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = "";
			gxTv_SdtSecurityPolicy_Property_Mode = "";
			gxTv_SdtSecurityPolicy_Property_Secpolpropid_Z = "";
			gxTv_SdtSecurityPolicy_Property_Secpolproptoken_Z = "";
			gxTv_SdtSecurityPolicy_Property_Secpolpropvalue_Z = "";
			sTagName = "";
			return  ;
		}
	 }
}
