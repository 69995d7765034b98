/*
 * Holds one language entry of an application environment as a serializable object. It has three
 * data fields (AppEnvLngId, AppEnvNameLng, AppEnvDscLng) and state fields: Mode, Modified,
 * Initialized, the three _Z fields and the two _N null flags. Most setters set Modified to 1; the
 * Mode and Modified setters and the SetNull methods do not. The fields travel through three
 * routes: ToXml and FromXml use the .NET XmlSerializer over the gxTpr_ properties, readxml and
 * writexml walk a GeneXus XML reader and writer element by element, and ToJSON adds object
 * properties. ToXml, writexml and ToJSON leave out the state fields when asked to exclude state.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using VeltaZa.Web;
using VeltaZa.Domain;
using System.Reflection;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// These attributes give the root element name and type namespace that ToXml and FromXml use
	/// through XmlSerializer; writexml reuses the same name only as its fallback when sName is
	/// blank.
	/// </summary>
	[XmlRoot(ElementName="AppEnvironment.Language")]
	[XmlType(TypeName="AppEnvironment.Language" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtAppEnvironment_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, and FromXml's Deserialize builds
		/// its temporary instance through this one. It blanks the same strings as initialize but
		/// leaves context and sTagName unset and does not call initialize.
		/// </summary>
		public SdtAppEnvironment_Language( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvlngid = "";
			gxTv_SdtAppEnvironment_Language_Appenvnamelng = "";
			gxTv_SdtAppEnvironment_Language_Appenvdsclng = "";
			gxTv_SdtAppEnvironment_Language_Mode = "";
			gxTv_SdtAppEnvironment_Language_Appenvlngid_Z = "";
			gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z = "";
			gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z = "";
		}

		/// <summary>
		/// Keeps the context, which readxml uses to collect error text, and records the calling
		/// assembly before setting the string fields to empty through initialize.
		/// </summary>
		public SdtAppEnvironment_Language( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The static mapper is created on first use and nothing in this class adds entries, so
		/// every lookup here returns null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		/// <summary>
		/// Builds a new property set on each call: the primary key and the three-column foreign key
		/// list are JSON array text, and the Allow flags are the strings "True".
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "AppEnvironmentLng");
			metadata.Set("PK", "[ \"AppEnvLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppEnvId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Cache of the stateless serializers, keyed by type and namespace. XmlSerializer instances
		/// built with attribute overrides are not cached by .NET, so without this each stateless
		/// ToXml call would generate a new serializer assembly; the synchronized wrapper serializes
		/// concurrent access to the table.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override String ToXml( bool includeHeader ,
		bool includeState ,
		string name ,
		string sNameSpace )
		{
			string sXml;
			System.Xml.Serialization.XmlSerializer oXmlSerializer;
			// Without state, the eight state properties are hidden through XmlIgnore overrides, so
			// only the three data elements are written.
			if (!includeState)
			{
				System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();
				System.Xml.Serialization.XmlAttributes attributesXmlIgnore = new System.Xml.Serialization.XmlAttributes();
				attributesXmlIgnore.XmlIgnore = true;
				overrides.Add(GetType(), "gxTpr_Mode", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Modified", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Initialized", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Appenvlngid_Z", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Appenvnamelng_Z", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Appenvdsclng_Z", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Appenvnamelng_N", attributesXmlIgnore);
				overrides.Add(GetType(), "gxTpr_Appenvdsclng_N", attributesXmlIgnore);

				// Looks up a serializer for this type and namespace, and builds and stores one on
				// the first call for that pair.
				oXmlSerializer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
				if ( oXmlSerializer == null )
					statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = oXmlSerializer = new System.Xml.Serialization.XmlSerializer( GetType(), overrides, new Type[0], null, sNameSpace);
			}
			else
			{
				// The (Type, string) constructor is cached internally by .NET, so this route needs
				// no table of its own.
				oXmlSerializer = new System.Xml.Serialization.XmlSerializer( GetType(), sNameSpace) ;
			}
			System.IO.MemoryStream oMemoryStream = new System.IO.MemoryStream();
			System.IO.MemoryStream stream = oMemoryStream;
			System.Xml.XmlWriter writer;
			System.Xml.Serialization.XmlSerializerNamespaces ns;
			System.IO.StreamReader reader;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// includeHeader decides whether the XML declaration is written, e.g. false gives
			// output starting at the root element.
			settings.OmitXmlDeclaration = !includeHeader;
			writer = System.Xml.XmlWriter.Create(stream, settings);
			ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			ns.Add(string.Empty, sNameSpace);
			oXmlSerializer.Serialize(writer, this, ns) ;
			// Serialize leaves the stream positioned at its end, so it is rewound before being
			// read back as a string.
			oMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			reader = new System.IO.StreamReader(oMemoryStream);
			sXml = reader.ReadToEnd();
			oMemoryStream.Close();
			return sXml ;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object untouched. Otherwise the XML is parsed
		/// into a separate instance and each property is copied into this one through its setter.
		/// </summary>
		public override void FromXml(string s, string name )
		{
			if (s.Trim().Length == 0) return;
			SdtAppEnvironment_Language deserialized;
			// This parse always uses the "jalnora.security" namespace, whatever namespace ToXml
			// was given, so XML written under another namespace may not read back.
			System.Xml.Serialization.XmlSerializer oXmlSerializer =  new System.Xml.Serialization.XmlSerializer(GetType(), "jalnora.security");
			System.IO.StringReader oStringReader =  new System.IO.StringReader(s);
			deserialized = (SdtAppEnvironment_Language)oXmlSerializer.Deserialize(oStringReader);
			oStringReader.Close();
			SdtAppEnvironment_Language sdt;
			sdt = this;
			sdt.gxTpr_Appenvlngid = deserialized.gxTpr_Appenvlngid;
			sdt.gxTpr_Appenvnamelng = deserialized.gxTpr_Appenvnamelng;
			sdt.gxTpr_Appenvdsclng = deserialized.gxTpr_Appenvdsclng;
			sdt.gxTpr_Mode = deserialized.gxTpr_Mode;
			// Modified is copied here, but the setters that follow it set Modified to 1 again, so
			// after FromXml it is always 1 whatever the input held.
			sdt.gxTpr_Modified = deserialized.gxTpr_Modified;
			sdt.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			sdt.gxTpr_Appenvlngid_Z = deserialized.gxTpr_Appenvlngid_Z;
			sdt.gxTpr_Appenvnamelng_Z = deserialized.gxTpr_Appenvnamelng_Z;
			sdt.gxTpr_Appenvdsclng_Z = deserialized.gxTpr_Appenvdsclng_Z;
			// The _N flags must be copied after the name and description, because those two
			// setters reset _N to 0; copying in the other order would lose a null flag read from
			// the XML.
			sdt.gxTpr_Appenvnamelng_N = deserialized.gxTpr_Appenvnamelng_N;
			sdt.gxTpr_Appenvdsclng_N = deserialized.gxTpr_Appenvdsclng_N;
		}

		/// <summary>
		/// Returns 1 without reading when IsSimple is nonzero. Otherwise it reads child elements
		/// until the closing tag, and returns a positive reader result on success or minus the
		/// number of loop passes when it meets an element it does not know.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,
		string sName )
		{
			short result = 1 ;
			// The start tag's name is kept so the loop can stop at the matching node.
			sTagName = oReader.Name ;
			if ( oReader.IsSimple == 0 )
			{
				result = oReader.Read() ;
				nOutParmCount = 0 ;
				// Continues while the current node is not a node named like the start tag whose
				// NodeType is other than 1, and while the last read succeeded.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( result > 0 ) )
				{
					// The ifs below are not else-if: after one element is read the next test sees
					// the new current node, so one pass can consume several consecutive elements
					// when they come in this field order.
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvLngId") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvlngid = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvNameLng") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvnamelng = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvDscLng") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvdsclng = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtAppEnvironment_Language_Mode = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// Numeric elements are parsed with "." as the decimal separator and cast
						// to short, e.g. "1" gives 1.
						gxTv_SdtAppEnvironment_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtAppEnvironment_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvLngId_Z") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvlngid_Z = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvNameLng_Z") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvDscLng_Z") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z = oReader.Value;
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvNameLng_N") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvnamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AppEnvDscLng_N") )
					{
						gxTv_SdtAppEnvironment_Language_Appenvdsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( result > 0 )
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					// Counts loop passes, not elements, since one pass may read several elements.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known element matched in this pass: the tag and raw XML are appended to
					// the context's SOAP error text, and the negative pass count ends the loop,
					// e.g. failing on the third pass returns -3.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						result = (short)(nOutParmCount*-1);
					}
				}
			}
			return result ;
		}

		/// <summary>
		/// Writes the state elements as well, as if sIncludeState were true.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
		string sName ,
		string sNameSpace )
		{
			writexml( oWriter,  sName,  sNameSpace,  true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
		string sName ,
		string sNameSpace ,
		bool sIncludeState )
		{
			// RTrim removes only trailing spaces, so a name of all spaces also falls back to the
			// default.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AppEnvironment.Language";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker "[*:nosend]" suppresses the xmlns
			// attribute on the root, and the marker is stripped so the remainder is compared
			// below. For "[*:nosend]jalnora.security" the remainder is "jalnora.security", and
			// no child gets its own xmlns either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("AppEnvLngId", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvlngid));
			// With a namespace other than jalnora.security, e.g. "other", the root carries
			// xmlns="other" and each child element is marked xmlns="jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvNameLng", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvnamelng));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvDscLng", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvdsclng));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The state elements follow the three data elements only when state is requested, in
			// the same order readxml tests them.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Short values go through Str with width 4 and no decimals and are then trimmed,
				// so 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Language_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Language_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvLngId_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvlngid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvNameLng_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvDscLng_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flags use width 1, which fits their values 0 and 1.
				oWriter.WriteElement("AppEnvNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Language_Appenvnamelng_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Language_Appenvdsclng_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// The parameterless form always includes the state properties.
		/// </summary>
		public override void ToJSON( )
		{
			ToJSON( true) ;
			return  ;
		}

		/// <summary>
		/// Property names match the XML element names, so JSON and XML carry the same keys; the
		/// state properties are added only when includeState is true.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppEnvLngId", gxTv_SdtAppEnvironment_Language_Appenvlngid, false);
			AddObjectProperty("AppEnvNameLng", gxTv_SdtAppEnvironment_Language_Appenvnamelng, false);
			AddObjectProperty("AppEnvDscLng", gxTv_SdtAppEnvironment_Language_Appenvdsclng, false);
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtAppEnvironment_Language_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtAppEnvironment_Language_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtAppEnvironment_Language_Initialized, false);
				AddObjectProperty("AppEnvLngId_Z", gxTv_SdtAppEnvironment_Language_Appenvlngid_Z, false);
				AddObjectProperty("AppEnvNameLng_Z", gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z, false);
				AddObjectProperty("AppEnvDscLng_Z", gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z, false);
				AddObjectProperty("AppEnvNameLng_N", gxTv_SdtAppEnvironment_Language_Appenvnamelng_N, false);
				AddObjectProperty("AppEnvDscLng_N", gxTv_SdtAppEnvironment_Language_Appenvdsclng_N, false);
			}
			return  ;
		}



		[  SoapElement( ElementName = "AppEnvLngId" )]
		[  XmlElement( ElementName = "AppEnvLngId"   )]
		public string gxTpr_Appenvlngid
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvlngid ;
			}
			// Any assignment, even of an unchanged value, sets Modified to 1.
			set {
				gxTv_SdtAppEnvironment_Language_Appenvlngid = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		[  SoapElement( ElementName = "AppEnvNameLng" )]
		[  XmlElement( ElementName = "AppEnvNameLng"   )]
		public string gxTpr_Appenvnamelng
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvnamelng ;
			}
			// Assigning a name, even an empty one, clears the null flag, so IsNull reports false
			// afterwards.
			set {
				gxTv_SdtAppEnvironment_Language_Appenvnamelng_N = 0;
				gxTv_SdtAppEnvironment_Language_Appenvnamelng = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		/// <summary>
		/// Sets the null flag and blanks the value but leaves Modified as it was.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Language_Appenvnamelng_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvnamelng_N = 1;
			gxTv_SdtAppEnvironment_Language_Appenvnamelng = "";
			return  ;
		}

		/// <summary>
		/// Reports true when the _N flag is set, as it is after SetNull.
		/// </summary>
		public bool gxTv_SdtAppEnvironment_Language_Appenvnamelng_IsNull( )
		{
			return (gxTv_SdtAppEnvironment_Language_Appenvnamelng_N==1) ;
		}

		[  SoapElement( ElementName = "AppEnvDscLng" )]
		[  XmlElement( ElementName = "AppEnvDscLng"   )]
		public string gxTpr_Appenvdsclng
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvdsclng ;
			}
			// Same rule as the name: assigning clears the null flag and marks the object modified.
			set {
				gxTv_SdtAppEnvironment_Language_Appenvdsclng_N = 0;
				gxTv_SdtAppEnvironment_Language_Appenvdsclng = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		/// <summary>
		/// Sets the null flag and blanks the description without touching Modified.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Language_Appenvdsclng_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvdsclng_N = 1;
			gxTv_SdtAppEnvironment_Language_Appenvdsclng = "";
			return  ;
		}

		/// <summary>
		/// True only while the description's _N flag is 1.
		/// </summary>
		public bool gxTv_SdtAppEnvironment_Language_Appenvdsclng_IsNull( )
		{
			return (gxTv_SdtAppEnvironment_Language_Appenvdsclng_N==1) ;
		}

		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Mode ;
			}
			// Unlike the data setters, changing Mode does not mark the object modified.
			set {
				gxTv_SdtAppEnvironment_Language_Mode = (string)(value);
			}
		}

		/// <summary>
		/// Mode has no null flag: SetNull only blanks it and IsNull always reports false.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Language_Mode_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Mode = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Mode_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "Modified" )]
		[  XmlElement( ElementName = "Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Modified ;
			}
			// Writes the flag directly, so a caller can reset Modified to 0 after an update; it is
			// the only way to clear it here.
			set {
				gxTv_SdtAppEnvironment_Language_Modified = (short)(value);
			}
		}

		public void gxTv_SdtAppEnvironment_Language_Modified_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Modified_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Initialized ;
			}
			// Setting Initialized also sets Modified to 1.
			set {
				gxTv_SdtAppEnvironment_Language_Initialized = (short)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		public void gxTv_SdtAppEnvironment_Language_Initialized_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Initialized_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "AppEnvLngId_Z" )]
		[  XmlElement( ElementName = "AppEnvLngId_Z"   )]
		public string gxTpr_Appenvlngid_Z
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvlngid_Z ;
			}
			// The _Z setters mark the object modified just as the data setters do.
			set {
				gxTv_SdtAppEnvironment_Language_Appenvlngid_Z = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		public void gxTv_SdtAppEnvironment_Language_Appenvlngid_Z_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvlngid_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Appenvlngid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "AppEnvNameLng_Z" )]
		[  XmlElement( ElementName = "AppEnvNameLng_Z"   )]
		public string gxTpr_Appenvnamelng_Z
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z ;
			}
			set {
				gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		public void gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "AppEnvDscLng_Z" )]
		[  XmlElement( ElementName = "AppEnvDscLng_Z"   )]
		public string gxTpr_Appenvdsclng_Z
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z ;
			}
			set {
				gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z = (string)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		public void gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "AppEnvNameLng_N" )]
		[  XmlElement( ElementName = "AppEnvNameLng_N"   )]
		public short gxTpr_Appenvnamelng_N
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvnamelng_N ;
			}
			// Assigning a null flag directly sets Modified and does not blank the related value,
			// unlike the name's SetNull.
			set {
				gxTv_SdtAppEnvironment_Language_Appenvnamelng_N = (short)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		/// <summary>
		/// SetNull on the flag itself sets it to 0, which makes the name report as not null.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Language_Appenvnamelng_N_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvnamelng_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Appenvnamelng_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "AppEnvDscLng_N" )]
		[  XmlElement( ElementName = "AppEnvDscLng_N"   )]
		public short gxTpr_Appenvdsclng_N
		{
			get {
				return gxTv_SdtAppEnvironment_Language_Appenvdsclng_N ;
			}
			set {
				gxTv_SdtAppEnvironment_Language_Appenvdsclng_N = (short)(value);
				gxTv_SdtAppEnvironment_Language_Modified = 1 ;
			}
		}

		/// <summary>
		/// Same as the name's flag: clearing it makes the description report as not null.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Language_Appenvdsclng_N_SetNull( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvdsclng_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Language_Appenvdsclng_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets only the strings and sTagName; the short flags are not reset here, so calling it
		/// on a used object keeps Modified, Initialized and the _N flags.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAppEnvironment_Language_Appenvlngid = "";
			gxTv_SdtAppEnvironment_Language_Appenvnamelng = "";
			gxTv_SdtAppEnvironment_Language_Appenvdsclng = "";
			gxTv_SdtAppEnvironment_Language_Mode = "";
			gxTv_SdtAppEnvironment_Language_Appenvlngid_Z = "";
			gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z = "";
			gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Static, so the JsonMap table is shared by every instance of this class.
		/// </summary>
		private static Hashtable mapper;
		private short gxTv_SdtAppEnvironment_Language_Modified ;
		private short gxTv_SdtAppEnvironment_Language_Initialized ;
		private short gxTv_SdtAppEnvironment_Language_Appenvnamelng_N ;
		private short gxTv_SdtAppEnvironment_Language_Appenvdsclng_N ;
		/// <summary>
		/// Scratch state for readxml: readOk records whether the current loop pass matched an
		/// element, and nOutParmCount counts passes for the error result.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private string gxTv_SdtAppEnvironment_Language_Appenvlngid ;
		private string gxTv_SdtAppEnvironment_Language_Appenvnamelng ;
		private string gxTv_SdtAppEnvironment_Language_Appenvdsclng ;
		private string gxTv_SdtAppEnvironment_Language_Mode ;
		private string gxTv_SdtAppEnvironment_Language_Appenvlngid_Z ;
		private string gxTv_SdtAppEnvironment_Language_Appenvnamelng_Z ;
		private string gxTv_SdtAppEnvironment_Language_Appenvdsclng_Z ;
		/// <summary>
		/// Name of the element readxml started on; the loop ends at the matching node.
		/// </summary>
		private string sTagName;



		/// <summary>
		/// Set only by the context constructor; null when the object is built by the parameterless
		/// one.
		/// </summary>
		private System.Reflection.Assembly constructorCallingAssembly;
	}
}
