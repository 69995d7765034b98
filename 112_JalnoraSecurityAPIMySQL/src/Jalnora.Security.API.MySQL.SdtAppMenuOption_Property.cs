/*
 * Holds one menu-option property record (an id, a token and a value) together with a mode string,
 * modified and initialized flags, "_Z" copies of the three data fields and an "_N" null flag for
 * the value, and converts it to and from XML and JSON. Public setters mark the record modified, so
 * data set through them is flagged as changed. Each converter has two depths: with state, the
 * mode, the flags and the _Z and _N members go out too; without state, only the three data fields
 * do. XML goes either through XmlSerializer (ToXml/FromXml) or through the element-by-element
 * readxml/writexml pair, and both use the element names declared on the gxTpr properties.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.XML;
using GeneXus.Programs;
using System.Reflection;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlRoot and XmlType give XmlSerializer the root element name and the "jalnora.security"
	/// namespace for this type.
	/// </summary>
	[XmlRoot(ElementName="AppMenuOption.Property")]
	[XmlType(TypeName="AppMenuOption.Property" , Namespace="jalnora.security" )]
	[XmlSerializerFormat()]
	[Serializable]
	public class SdtAppMenuOption_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Sets all seven string fields to empty so no getter returns null; the short flags keep
		/// their default of 0. Unlike the context constructor, it stores no context and does not
		/// run initialize.
		/// </summary>
		public SdtAppMenuOption_Property( )
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropid = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue = "";
			gxTv_SdtAppMenuOption_Property_Mode = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z = "";
		}

		/// <summary>
		/// The stored context is where readxml appends its error text. The calling assembly is
		/// captured before initialize resets the fields.
		/// </summary>
		public SdtAppMenuOption_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Shared by all instances and created on first use by JsonMap. This class adds no entries,
		/// so a lookup here returns null for any key that no other code has stored.
		/// </summary>
		static Hashtable mapper;
		public override string JsonMap(string value) 
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		} 

		/// <summary>
		/// A new property set is built on each call. PK names the composite key (id plus token) as
		/// a JSON array, and FKList lists two foreign keys whose FKMap arrays are empty.
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "AppMenuOptionProp");
			metadata.Set("PK", "[ \"AppMnuOptPropId\",\"AppMnuOptPropToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\",\"AppMnuOptId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// A synchronized table shared across instances, keyed by (runtime type, namespace). The
		/// framework does not reuse serializers built with attribute overrides, so without this
		/// cache each stateless ToXml call would generate a new one.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXMLValue;
			XmlSerializer ser;
			XmlAttributes attrs;
			XmlAttributeOverrides xOver;
			// Without state, the seven state members (Mode, Modified, Initialized, the three _Z
			// copies and _N) are marked XmlIgnore. The output then carries only the id, token and
			// value.
			if (!includeState)
			{
				xOver = new XmlAttributeOverrides();
				attrs = new XmlAttributes();        
				attrs.XmlIgnore = true;
				xOver.Add(GetType(), "gxTpr_Mode", attrs);
				xOver.Add(GetType(), "gxTpr_Modified", attrs);
				xOver.Add(GetType(), "gxTpr_Initialized", attrs);
				xOver.Add(GetType(), "gxTpr_Appmnuoptpropid_Z", attrs);
				xOver.Add(GetType(), "gxTpr_Appmnuoptproptoken_Z", attrs);
				xOver.Add(GetType(), "gxTpr_Appmnuoptpropvalue_Z", attrs);
				xOver.Add(GetType(), "gxTpr_Appmnuoptpropvalue_N", attrs);
				// The lookup and the store are separate steps, so two threads that both miss may
				// each build a serializer; whichever stores second replaces the first entry.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = ser = new XmlSerializer(GetType(),xOver, new Type[] {}, null,sNameSpace);
			}
			else 
			{
				// With state, no overrides are needed, so a plain serializer is built for each
				// call.
				ser = new XmlSerializer(GetType(),sNameSpace);
			}

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			// includeHeader controls the XML declaration: passing false omits it.
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create (stream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			ns.Add ( string.Empty, sNameSpace);
			ser.Serialize( writer ,this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			var streamReader = new System.IO.StreamReader(stream);
			sXMLValue = streamReader.ReadToEnd(); 
			stream.Close();
			return sXMLValue ;
		}

		public override void FromXml(string s, string name)
		{
			// An empty or whitespace-only string leaves the object unchanged; a null string throws
			// on Trim.
			if (s.Trim().Length == 0) return;
			{
				// Always deserializes with the fixed "jalnora.security" namespace, so XML that
				// ToXml wrote under a different sNameSpace will not map back.
				XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security");
				System.IO.StringReader sr = new System.IO.StringReader(s);
				SdtAppMenuOption_Property dt = (SdtAppMenuOption_Property)ser.Deserialize(sr);
				sr.Close();
				// Values are copied through the public setters, so the order matters. The value
				// setter clears _N, and _N is restored only later, on the last line. Modified is
				// copied on its own line, but the setters that run after it (Initialized, the _Z
				// copies and _N) each set it back to 1, so it always ends at 1.
				gxTpr_Appmnuoptpropid = dt.gxTpr_Appmnuoptpropid;
				gxTpr_Appmnuoptproptoken = dt.gxTpr_Appmnuoptproptoken;
				gxTpr_Appmnuoptpropvalue = dt.gxTpr_Appmnuoptpropvalue;
				gxTpr_Mode = dt.gxTpr_Mode;
				gxTpr_Modified = dt.gxTpr_Modified;
				gxTpr_Initialized = dt.gxTpr_Initialized;
				gxTpr_Appmnuoptpropid_Z = dt.gxTpr_Appmnuoptpropid_Z;
				gxTpr_Appmnuoptproptoken_Z = dt.gxTpr_Appmnuoptproptoken_Z;
				gxTpr_Appmnuoptpropvalue_Z = dt.gxTpr_Appmnuoptpropvalue_Z;
				gxTpr_Appmnuoptpropvalue_N = dt.gxTpr_Appmnuoptpropvalue_N;
			}
		}

		/// <summary>
		/// Returns 1 on success and a negative count on the first unknown element. An element the
		/// reader reports as simple returns 1 without reading anything. sTagName remembers the
		/// outer element's name so the loop can stop at its end tag.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{ 
			short GXSoapError= 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0 ;
				// The loop runs until it reaches the outer element's end tag or a read fails.
				// NodeType 1 is an element start, so a start tag with the outer name still
				// continues the loop.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// Within one pass the name checks run in sequence. After a match the reader
					// advances, so the next check may match the following sibling in the same
					// pass.
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropId") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptpropid = oReader.Value;
						// readOk is set only if the previous Read succeeded, so a failed read with
						// a matching name still counts as unread.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropToken") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropValue") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtAppMenuOption_Property_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// NumberUtil.Val parses the text with "." as the decimal point, and the
						// cast to short drops any fraction.
						gxTv_SdtAppMenuOption_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtAppMenuOption_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropId_Z") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropToken_Z") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropValue_Z") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptPropValue_N") )
					{
						gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The count goes up once per pass, not once per field. For example, an unknown
					// element met on the third pass gives nOutParmCount 3, and readxml returns -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// Error text is appended to the context, not replaced, so messages from
						// several reads pile up.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// With no state flag given, the mode, flags, _Z and _N elements are written too.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A null, empty or blank name falls back to the type's own XML root name.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AppMenuOption.Property";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute on the outer element. The marker is then stripped:
			// "[*:nosend]jalnora.security" is 27 characters, so Right(…, 17) leaves
			// "jalnora.security" for the child checks below.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Each child element gets its own xmlns attribute only when the effective namespace
			// differs from "jalnora.security", so a caller already in that namespace gets
			// unqualified-looking children that still resolve to it.
			oWriter.WriteElement("AppMnuOptPropId", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptpropid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppMnuOptPropToken", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppMnuOptPropValue", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// String fields are written with trailing spaces removed by RTrim, so padded values do
			// not round-trip exactly.
			if (sIncludeState)
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Str(value, 4, 0) gives a right-aligned field four wide with no decimals, and
				// Trim removes the padding: Modified 1 becomes "   1", then "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Property_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Property_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppMnuOptPropId_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppMnuOptPropToken_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppMnuOptPropValue_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flag uses a width of 1, which fits its 0 or 1 values.
				oWriter.WriteElement("AppMnuOptPropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// The parameterless form always includes state.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Properties are added in the same order as the XML elements. Unlike writexml, the strings
		/// are passed without trimming.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("AppMnuOptPropId", gxTv_SdtAppMenuOption_Property_Appmnuoptpropid, false);
			AddObjectProperty("AppMnuOptPropToken", gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken, false);
			AddObjectProperty("AppMnuOptPropValue", gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue, false);
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtAppMenuOption_Property_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtAppMenuOption_Property_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtAppMenuOption_Property_Initialized, false);
				AddObjectProperty("AppMnuOptPropId_Z", gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z, false);
				AddObjectProperty("AppMnuOptPropToken_Z", gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z, false);
				AddObjectProperty("AppMnuOptPropValue_Z", gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z, false);
				AddObjectProperty("AppMnuOptPropValue_N", gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N, false);
			}
			return  ;
		}



		/// <summary>
		/// Setting the id marks the record modified; reading it has no side effect.
		/// </summary>
		[XmlElement(ElementName="AppMnuOptPropId")]
		[SoapElement(ElementName="AppMnuOptPropId")]
		public string gxTpr_Appmnuoptpropid
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptpropid ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropid = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}


		[XmlElement(ElementName="AppMnuOptPropToken")]
		[SoapElement(ElementName="AppMnuOptPropToken")]
		public string gxTpr_Appmnuoptproptoken
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}


		/// <summary>
		/// Any assignment, even an empty string, clears the null flag first, so the value counts as
		/// present afterward.
		/// </summary>
		[XmlElement(ElementName="AppMnuOptPropValue")]
		[SoapElement(ElementName="AppMnuOptPropValue")]
		public string gxTpr_Appmnuoptpropvalue
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N = 0;
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		/// <summary>
		/// Sets the null flag and empties the text but leaves Modified as it was, unlike the
		/// setter.
		/// </summary>
		public void gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N = 1;
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue = "";
			return  ;
		}

		/// <summary>
		/// Reports true when the _N flag is set.
		/// </summary>
		public bool gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_IsNull()
		{
			return (gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N==1) ;
		}
		/// <summary>
		/// This is the only setter here that leaves Modified unchanged.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		[SoapElement(ElementName="Mode")]

		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Mode ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Mode = value;
			}
		}

		/// <summary>
		/// Members without a null flag are reset to "" or 0 by SetNull, and their IsNull methods
		/// return false.
		/// </summary>
		public void gxTv_SdtAppMenuOption_Property_Mode_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Mode = "";
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Mode_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// This setter writes the flag directly, so callers can clear it by assigning 0.
		/// </summary>
		[XmlElement(ElementName="Modified")]
		[SoapElement(ElementName="Modified")]

		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Modified ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Modified = value;
			}
		}

		public void gxTv_SdtAppMenuOption_Property_Modified_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Modified_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Setting Initialized also raises Modified.
		/// </summary>
		[XmlElement(ElementName="Initialized")]
		[SoapElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Initialized ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Initialized = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		public void gxTv_SdtAppMenuOption_Property_Initialized_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Initialized_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// The _Z setters raise Modified just like the data setters do.
		/// </summary>
		[XmlElement(ElementName="AppMnuOptPropId_Z")]
		[SoapElement(ElementName="AppMnuOptPropId_Z")]

		public string gxTpr_Appmnuoptpropid_Z
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		public void gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z_IsNull()
		{
			return false ;
		}
		[XmlElement(ElementName="AppMnuOptPropToken_Z")]
		[SoapElement(ElementName="AppMnuOptPropToken_Z")]

		public string gxTpr_Appmnuoptproptoken_Z
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		public void gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="AppMnuOptPropValue_Z")]
		[SoapElement(ElementName="AppMnuOptPropValue_Z")]
		public string gxTpr_Appmnuoptpropvalue_Z
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		public void gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Sets the null flag directly without touching the value text, so a value can be flagged
		/// null while its text stays non-empty.
		/// </summary>
		[XmlElement(ElementName="AppMnuOptPropValue_N")]
		[SoapElement(ElementName="AppMnuOptPropValue_N")]

		public short gxTpr_Appmnuoptpropvalue_N
		{
			get {
				return gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N ; 
			}
			set {
				gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N = value;
				gxTv_SdtAppMenuOption_Property_Modified = 1;
			}
		}

		/// <summary>
		/// Resetting this flag to 0 marks the value as not null; the text is not touched.
		/// </summary>
		public void gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N_SetNull()
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N_IsNull()
		{
			return false ;
		}









		/// <summary>
		/// Resets the string fields and sTagName. The short flags keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropid = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue = "";
			gxTv_SdtAppMenuOption_Property_Mode = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z = "";
			gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z = "";
			sTagName = "";
			return  ;
		}
		private short gxTv_SdtAppMenuOption_Property_Modified ;
		private short gxTv_SdtAppMenuOption_Property_Initialized ;
		private short gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_N ;
		/// <summary>
		/// Scratch state for readxml kept on the instance: readOk is reset on each pass and
		/// nOutParmCount at the start of each non-simple read.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptpropid ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken ;
		private string gxTv_SdtAppMenuOption_Property_Mode ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptpropid_Z ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptproptoken_Z ;
		private string sTagName ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue ;
		private string gxTv_SdtAppMenuOption_Property_Appmnuoptpropvalue_Z ;
		[XmlIgnore]
		private Assembly constructorCallingAssembly ;
	}
}
