/*
 * Holds one role property (an id, a token and a value) together with change-tracking state, and
 * converts it to and from XML and JSON. The data setters mark the instance as modified, and the
 * value has its own null flag. ToXml and FromXml go through the .NET XmlSerializer, which uses the
 * attribute-mapped gxTpr_ properties. readxml and writexml instead walk the elements by hand
 * through the GeneXus reader and writer, and ToJSON feeds the base class's AddObjectProperty.
 * Every output path can leave out the state members (Mode, Modified, Initialized and the _Z and _N
 * members).
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mime;
using System.ServiceModel;
using GeneXus.Metadata;
using GeneXus.DataAccess;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The XML type name "Role.Property" and the namespace "jalnora.security" here match the
	/// default element name in writexml and the namespace that FromXml deserializes with.
	/// </summary>
	[XmlType(TypeName="Role.Property", Namespace="jalnora.security")]
	[Serializable]
	[XmlRoot(ElementName="Role.Property")]
	[XmlSerializerFormat]
	public class SdtRole_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Set to 1 by every data setter except those of Mode and Modified themselves; it is
		/// written out as a plain number such as "1".
		/// </summary>
		private short gxTv_SdtRole_Property_Modified ;
		private short gxTv_SdtRole_Property_Initialized ;
		/// <summary>
		/// A value of 1 means the property value is null.
		/// gxTv_SdtRole_Property_Rolepropvalue_SetNull sets it, and assigning a value through
		/// gxTpr_Rolepropvalue clears it back to 0.
		/// </summary>
		private short gxTv_SdtRole_Property_Rolepropvalue_N ;
		/// <summary>
		/// Scratch state for readxml: whether the current loop pass matched any known element, and
		/// how many passes have run.
		/// </summary>
		private short readOk;
		private short nOutParmCount ;
		private string gxTv_SdtRole_Property_Rolepropid ;
		private string gxTv_SdtRole_Property_Roleproptoken ;
		private string gxTv_SdtRole_Property_Mode ;
		private string gxTv_SdtRole_Property_Rolepropid_Z ;
		private string gxTv_SdtRole_Property_Roleproptoken_Z ;
		/// <summary>
		/// Element name that readxml reads to the end of; it is captured from the reader before the
		/// loop starts.
		/// </summary>
		private string sTagName ;
		private string gxTv_SdtRole_Property_Rolepropvalue ;
		private string gxTv_SdtRole_Property_Rolepropvalue_Z ;


		private System.Reflection.Assembly constructorCallingAssembly;

		/// <summary>
		/// The parameterless constructor is the one XmlSerializer calls when it deserializes.
		/// Starting every string at "" means no string field is null even without a context.
		/// </summary>
		public SdtRole_Property()
		{
			gxTv_SdtRole_Property_Rolepropid = "";
			gxTv_SdtRole_Property_Roleproptoken = "";
			gxTv_SdtRole_Property_Rolepropvalue = "";
			gxTv_SdtRole_Property_Mode = "";
			gxTv_SdtRole_Property_Rolepropid_Z = "";
			gxTv_SdtRole_Property_Roleproptoken_Z = "";
			gxTv_SdtRole_Property_Rolepropvalue_Z = "";
		}

		/// <summary>
		/// Records the calling assembly and resets the fields through initialize.
		/// </summary>
		public SdtRole_Property(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly =  Assembly.GetCallingAssembly() ;
			initialize();
		}

		/// <summary>
		/// Looks up a JSON name in the shared map and returns null when the key has no entry.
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
		/// Describes the record for the base class: the business type "RoleProp", a composite key
		/// of RolePropId and RolePropToken, two foreign-key groups built on RepId, and permission
		/// for insert, update and delete.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "RoleProp");
			metadata.Set("PK", "[ \"RolePropId\",\"RolePropToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Holds one stateless serializer per (type, namespace) pair. Building a serializer with
		/// attribute overrides is costly, so it is cached, and the synchronized wrapper lets
		/// concurrent calls share the table.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xml;
			XmlSerializer xs;
			if (includeState==false)
			{
				// One XmlIgnore attribute set is shared by all seven state members, so the
				// stateless form carries only RolePropId, RolePropToken and RolePropValue.
				XmlAttributeOverrides xOver = new XmlAttributeOverrides();
				XmlAttributes attrs = new XmlAttributes();

				attrs.XmlIgnore = true;
				xOver.Add(this.GetType(), "gxTpr_Mode", attrs);
				xOver.Add(this.GetType(), "gxTpr_Modified", attrs);
				xOver.Add(this.GetType(), "gxTpr_Initialized", attrs);
				xOver.Add(this.GetType(), "gxTpr_Rolepropid_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Roleproptoken_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Rolepropvalue_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Rolepropvalue_N", attrs);
				// Tuple.Create compares by value, so a later call with the same type and namespace
				// finds the cached serializer.
				xs = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( xs == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = xs = new XmlSerializer(this.GetType(), xOver, new Type[0] , null, sNameSpace);

			}
			else
			{
				xs = new XmlSerializer(this.GetType(), sNameSpace); 
			}
			MemoryStream stream = new MemoryStream();
			XmlWriter writer ;
			XmlWriterSettings settings = new XmlWriterSettings();
			// With includeHeader false the "<?xml ...?>" declaration is left out, so the result
			// can be embedded in other XML.
			settings.OmitXmlDeclaration = (!includeHeader);
			writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("",sNameSpace);
			xs.Serialize(writer, this, ns);
			// The stream has to be rewound to its start before the reader can return what was just
			// written.
			stream.Seek(0, SeekOrigin.Begin);

			StreamReader sr = new StreamReader(stream);
			xml = sr.ReadToEnd();

			stream.Close();
			return xml;


		}

		/// <summary>
		/// Deserializes into a temporary object and copies its members onto this instance, so
		/// callers keep their existing reference and context. A blank or whitespace-only string
		/// leaves the instance unchanged.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtRole_Property obj;
			// Always deserializes in "jalnora.security", whatever namespace was used when the XML
			// was written.
			XmlSerializer xs= new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			obj = (SdtRole_Property) xs.Deserialize(sr);
			sr.Close();

			SdtRole_Property sdtOtra = this;

			sdtOtra.gxTpr_Rolepropid = obj.gxTpr_Rolepropid;
			sdtOtra.gxTpr_Roleproptoken = obj.gxTpr_Roleproptoken;
			sdtOtra.gxTpr_Rolepropvalue = obj.gxTpr_Rolepropvalue;
			sdtOtra.gxTpr_Mode = obj.gxTpr_Mode;
			sdtOtra.gxTpr_Modified = obj.gxTpr_Modified;
			sdtOtra.gxTpr_Initialized = obj.gxTpr_Initialized;
			sdtOtra.gxTpr_Rolepropid_Z = obj.gxTpr_Rolepropid_Z;
			sdtOtra.gxTpr_Roleproptoken_Z = obj.gxTpr_Roleproptoken_Z;
			sdtOtra.gxTpr_Rolepropvalue_Z = obj.gxTpr_Rolepropvalue_Z;
			sdtOtra.gxTpr_Rolepropvalue_N = obj.gxTpr_Rolepropvalue_N;
		}

		/// <summary>
		/// Returns a positive value on success. If a loop pass finds no known element, it appends a
		/// message to context.sSOAPErrMsg and returns minus the pass count. A simple (empty)
		/// element returns 1 without reading anything further.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1 ;
			sTagName = oReader.Name ;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read() ;
				nOutParmCount = 0 ;
				// Keeps reading until the closing tag of sTagName is reached (a node of the same
				// name that is not a start element) or a read fails.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 )  )
				{
					readOk = 0 ;
					// These checks are sequential ifs rather than else-ifs. Each match advances
					// the reader, so one pass can consume several elements that arrive in this
					// order, for example RolePropId followed directly by RolePropToken.
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropId") )
					{
						gxTv_SdtRole_Property_Rolepropid = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropToken") )
					{
						gxTv_SdtRole_Property_Roleproptoken = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropValue") )
					{
						gxTv_SdtRole_Property_Rolepropvalue = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtRole_Property_Mode = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// NumberUtil.Val parses the text with "." as the decimal separator, and
						// the result is narrowed to short.
						gxTv_SdtRole_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtRole_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropId_Z") )
					{
						gxTv_SdtRole_Property_Rolepropid_Z = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropToken_Z") )
					{
						gxTv_SdtRole_Property_Roleproptoken_Z = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropValue_Z") )
					{
						gxTv_SdtRole_Property_Rolepropvalue_Z = oReader.Value ;
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RolePropValue_N") )
					{
						gxTv_SdtRole_Property_Rolepropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1 ;
						}
						GXSoapError = oReader.Read() ;
					}
					// Counts passes, not elements, because a single pass can read several
					// elements.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						// For example, if the third pass meets an unknown element, GXSoapError
						// becomes -3 and the loop ends.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes with state included.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A name that is null, empty or only blanks falls back to "Role.Property".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "Role.Property";
			}
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute on the outer element and is stripped. For example,
			// "[*:nosend]jalnora.security" becomes "jalnora.security", and the children then
			// also omit xmlns.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace))-10);
			}
			// String values are written with trailing blanks removed by RTrim.
			oWriter.WriteElement("RolePropId", StringUtil.RTrim( gxTv_SdtRole_Property_Rolepropid));
			// A child element gets its own xmlns attribute only when the effective namespace
			// differs from "jalnora.security".
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
			{
			}
			else
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RolePropToken", StringUtil.RTrim( gxTv_SdtRole_Property_Roleproptoken));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
			{
			}
			else
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RolePropValue", StringUtil.RTrim( gxTv_SdtRole_Property_Rolepropvalue));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
			{
			}
			else
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The state members are written only when sIncludeState is true, which mirrors the
			// override list in ToXml.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRole_Property_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Str formats the value to a width of 4 with no decimals, and Trim drops the
				// padding, so Modified = 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Property_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Property_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RolePropId_Z", StringUtil.RTrim( gxTv_SdtRole_Property_Rolepropid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RolePropToken_Z", StringUtil.RTrim( gxTv_SdtRole_Property_Roleproptoken_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RolePropValue_Z", StringUtil.RTrim( gxTv_SdtRole_Property_Rolepropvalue_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flag is formatted to a width of 1, so it is written as "0" or "1".
				oWriter.WriteElement("RolePropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Property_Rolepropvalue_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
				}
				else
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Emits the three data members first and adds the state members only when includeState is
		/// true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RolePropId", gxTv_SdtRole_Property_Rolepropid, false);

			AddObjectProperty("RolePropToken", gxTv_SdtRole_Property_Roleproptoken, false);

			AddObjectProperty("RolePropValue", gxTv_SdtRole_Property_Rolepropvalue, false);

			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtRole_Property_Mode, false);

				AddObjectProperty("Modified", gxTv_SdtRole_Property_Modified, false);

				AddObjectProperty("Initialized", gxTv_SdtRole_Property_Initialized, false);

				AddObjectProperty("RolePropId_Z", gxTv_SdtRole_Property_Rolepropid_Z, false);

				AddObjectProperty("RolePropToken_Z", gxTv_SdtRole_Property_Roleproptoken_Z, false);

				AddObjectProperty("RolePropValue_Z", gxTv_SdtRole_Property_Rolepropvalue_Z, false);

				AddObjectProperty("RolePropValue_N", gxTv_SdtRole_Property_Rolepropvalue_N, false);
			}
			return;
		}



		[SoapElement(ElementName="RolePropId" )]
		[XmlElement(ElementName="RolePropId"   )]
		public  string gxTpr_Rolepropid
		{
			get {
				return gxTv_SdtRole_Property_Rolepropid ;
			}

			// Any assignment, even one with an unchanged value, marks the instance modified.
			set {
				gxTv_SdtRole_Property_Rolepropid = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		[SoapElement(ElementName="RolePropToken" )]
		[XmlElement(ElementName="RolePropToken"   )]
		public  string gxTpr_Roleproptoken
		{
			get {
				return gxTv_SdtRole_Property_Roleproptoken ;
			}

			set {
				gxTv_SdtRole_Property_Roleproptoken = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		[SoapElement(ElementName="RolePropValue" )]
		[XmlElement(ElementName="RolePropValue"   )]
		public  string gxTpr_Rolepropvalue
		{
			get {
				return gxTv_SdtRole_Property_Rolepropvalue ;
			}

			// Assigning a value, including "", clears the null flag, so the value no longer counts
			// as null.
			set {
				gxTv_SdtRole_Property_Rolepropvalue_N = 0;
				gxTv_SdtRole_Property_Rolepropvalue = value;
				gxTv_SdtRole_Property_Modified = 1;
			}

		}

		/// <summary>
		/// Marks the value as null and blanks it. Unlike the setter, it leaves Modified unchanged.
		/// </summary>
		public void gxTv_SdtRole_Property_Rolepropvalue_SetNull()
		{
			gxTv_SdtRole_Property_Rolepropvalue_N = 1;
			gxTv_SdtRole_Property_Rolepropvalue = "";
			return  ;
		}

		/// <summary>
		/// This is the only IsNull method that can return true, because it reads the _N flag.
		/// </summary>
		public bool gxTv_SdtRole_Property_Rolepropvalue_IsNull()
		{
			return (gxTv_SdtRole_Property_Rolepropvalue_N==1) ;
		}

		[SoapElement(ElementName="Mode" )]
		[XmlElement(ElementName="Mode"   )]
		public  string gxTpr_Mode
		{
			get {
				return gxTv_SdtRole_Property_Mode ;
			}

			// The Mode setter does not touch Modified.
			set {
				gxTv_SdtRole_Property_Mode = value;
			}

		}

		public void gxTv_SdtRole_Property_Mode_SetNull()
		{
			gxTv_SdtRole_Property_Mode = "";
			return  ;
		}

		/// <summary>
		/// Mode has no null flag, so this method always returns false. The same holds for the other
		/// non-value members below.
		/// </summary>
		public bool gxTv_SdtRole_Property_Mode_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Modified" )]
		[XmlElement(ElementName="Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtRole_Property_Modified ;
			}

			// Assigning Modified directly is the way to clear it, for example by setting it to 0
			// after a save.
			set {
				gxTv_SdtRole_Property_Modified = value;
			}

		}

		public void gxTv_SdtRole_Property_Modified_SetNull()
		{
			gxTv_SdtRole_Property_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtRole_Property_Modified_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Initialized" )]
		[XmlElement(ElementName="Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtRole_Property_Initialized ;
			}

			set {
				// Assigning Initialized also marks the instance modified.
				gxTv_SdtRole_Property_Initialized = value;
				gxTv_SdtRole_Property_Modified = 1;
			}

		}

		public void gxTv_SdtRole_Property_Initialized_SetNull()
		{
			gxTv_SdtRole_Property_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtRole_Property_Initialized_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RolePropId_Z" )]
		[XmlElement(ElementName="RolePropId_Z"   )]
		public  string gxTpr_Rolepropid_Z
		{
			get {
				return gxTv_SdtRole_Property_Rolepropid_Z ;
			}

			set {
				gxTv_SdtRole_Property_Rolepropid_Z = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtRole_Property_Rolepropid_Z_SetNull()
		{
			gxTv_SdtRole_Property_Rolepropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtRole_Property_Rolepropid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RolePropToken_Z" )]
		[XmlElement(ElementName="RolePropToken_Z"   )]
		public  string gxTpr_Roleproptoken_Z
		{
			get {
				return gxTv_SdtRole_Property_Roleproptoken_Z ;
			}

			set {
				gxTv_SdtRole_Property_Roleproptoken_Z = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtRole_Property_Roleproptoken_Z_SetNull()
		{
			gxTv_SdtRole_Property_Roleproptoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtRole_Property_Roleproptoken_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RolePropValue_Z" )]
		[XmlElement(ElementName="RolePropValue_Z"   )]
		public  string gxTpr_Rolepropvalue_Z
		{
			get {
				return gxTv_SdtRole_Property_Rolepropvalue_Z ;
			}

			set {
				gxTv_SdtRole_Property_Rolepropvalue_Z = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtRole_Property_Rolepropvalue_Z_SetNull()
		{
			gxTv_SdtRole_Property_Rolepropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtRole_Property_Rolepropvalue_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RolePropValue_N" )]
		[XmlElement(ElementName="RolePropValue_N"   )]
		public short gxTpr_Rolepropvalue_N
		{
			get {
				return gxTv_SdtRole_Property_Rolepropvalue_N ;
			}

			set {
				gxTv_SdtRole_Property_Rolepropvalue_N = value;
				gxTv_SdtRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtRole_Property_Rolepropvalue_N_SetNull()
		{
			gxTv_SdtRole_Property_Rolepropvalue_N = 0;
			return  ;
		}

		public bool gxTv_SdtRole_Property_Rolepropvalue_N_IsNull()
		{
			return false ;
		}


		/// <summary>
		/// Resets the strings and sTagName. The short flags keep their current values, which are 0
		/// on a newly constructed instance.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRole_Property_Rolepropid = "";

			gxTv_SdtRole_Property_Roleproptoken = "";

			gxTv_SdtRole_Property_Rolepropvalue = "";
			gxTv_SdtRole_Property_Mode = "";

			gxTv_SdtRole_Property_Rolepropid_Z = "";

			gxTv_SdtRole_Property_Roleproptoken_Z = "";

			gxTv_SdtRole_Property_Rolepropvalue_Z = "";

			sTagName = "";

		}



	}
}
