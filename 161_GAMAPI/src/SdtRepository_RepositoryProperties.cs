/*
 * Holds one GAM repository property, an id and value pair, as a GeneXus silent-transaction item
 * that can be written to and read from XML and JSON. Alongside the data it carries change-tracking
 * state: Mode, Modified, Initialized and _Z copies of the id and value. ToXml and FromXml go
 * through the .NET XmlSerializer and the gxTpr_ properties, while readxml and writexml use the
 * GeneXus XML reader and writer on the backing fields directly. Most data setters raise Modified,
 * so the order in which properties are assigned decides the final flag.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus;
using GeneXus.Reorg;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Web;
using System.Xml;
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http;
namespace GAM.API
{
	[XmlRoot(ElementName="Repository.RepositoryProperties")]
	[XmlType(TypeName="Repository.RepositoryProperties" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtRepository_RepositoryProperties : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Used by XmlSerializer, including the one FromXml builds; it blanks the strings but sets
		/// no context, and Modified and Initialized keep their default 0.
		/// </summary>
		public SdtRepository_RepositoryProperties(  )
		{
			/* Constructor for serialization */
			gxTv_SdtRepository_RepositoryProperties_Reppropid = "";

			gxTv_SdtRepository_RepositoryProperties_Reppropval = "";

			gxTv_SdtRepository_RepositoryProperties_Mode = "";
			gxTv_SdtRepository_RepositoryProperties_Reppropid_Z = "";
			gxTv_SdtRepository_RepositoryProperties_Reppropval_Z = "";

		}

		/// <summary>
		/// The stored context is where readxml appends its error messages, and initialize blanks
		/// every string field before use.
		/// </summary>
		public SdtRepository_RepositoryProperties(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();

			initialize();
		}

		/// <summary>
		/// Nothing in this class adds entries to mapper, so the lookup returns null for any key;
		/// the table is static and shared by all instances.
		/// </summary>
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String) mapper[value];
		}
		/// <summary>
		/// Describes the record for the framework: RepPropId is the key, RepId is the single
		/// foreign key with an empty map, and insert, update and delete are all allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "RepositoryProperties");
			metadata.Set("BT", "RepositoryProp");
			metadata.Set("PK", "[ \"RepPropId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}
		/// <summary>
		/// Caches stateless serializers per type and namespace pair, because an XmlSerializer built
		/// with attribute overrides is not reused by .NET itself and building one is costly; the
		/// table is wrapped for concurrent access.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override String ToXml(bool includeHeader, bool includeState, String name, String sNameSpace)
		{
			String sXmlString = "";
			XmlSerializer ser;
			// Without state, the five tracking properties are hidden through XmlIgnore overrides,
			// so only RepPropId and RepPropVal are written.
			if (!includeState)
			{
				XmlAttributeOverrides xaover = new XmlAttributeOverrides();
				XmlAttributes xaSetToIgnore = new XmlAttributes();
				xaSetToIgnore.XmlIgnore = true;
				xaover.Add(this.GetType(), "gxTpr_Mode", xaSetToIgnore);
				xaover.Add(this.GetType(), "gxTpr_Modified", xaSetToIgnore);
				xaover.Add(this.GetType(), "gxTpr_Initialized", xaSetToIgnore);
				xaover.Add(this.GetType(), "gxTpr_Reppropid_Z", xaSetToIgnore);
				xaover.Add(this.GetType(), "gxTpr_Reppropval_Z", xaSetToIgnore);
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if (ser == null)
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), xaover, new Type[]{}, null, sNameSpace);
			}
			else
				ser = new XmlSerializer(this.GetType(), sNameSpace);

			MemoryStream stream = new MemoryStream();
			MemoryStream stream2 = stream;
			XmlWriterSettings settings = new XmlWriterSettings();
			// Leaves out the XML declaration unless a header was asked for.
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream2,settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the target namespace makes it the default namespace of
			// the output.
			ns.Add(String.Empty,sNameSpace);
			ser.Serialize(writer, this, ns);
			// The stream must be rewound after writing, or the reader would start at the end and
			// return an empty string.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXmlString = sr.ReadToEnd();
			stream.Close();
			return sXmlString;
		}
		/// <summary>
		/// A blank or whitespace-only string leaves the object unchanged, while a null string
		/// throws on Trim; the name argument has no effect and the namespace is always GAM.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0)
				return;
			SdtRepository_RepositoryProperties deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
			StringReader reader = new StringReader(s);
			deserialized = (SdtRepository_RepositoryProperties)(ser.Deserialize(reader));
			reader.Close();
			// Values are copied through the property setters, so tracking flags change as they go.
			SdtRepository_RepositoryProperties sdt = (SdtRepository_RepositoryProperties)deserialized;
			this.gxTpr_Reppropid = sdt.gxTpr_Reppropid;
			this.gxTpr_Reppropval = sdt.gxTpr_Reppropval;
			this.gxTpr_Mode = sdt.gxTpr_Mode;
			this.gxTpr_Modified = sdt.gxTpr_Modified;
			// This setter and the two _Z setters after it set Modified back to 1 once the copied
			// value is in place, so Modified ends as 1 whatever the XML held.
			this.gxTpr_Initialized = sdt.gxTpr_Initialized;
			this.gxTpr_Reppropid_Z = sdt.gxTpr_Reppropid_Z;
			this.gxTpr_Reppropval_Z = sdt.gxTpr_Reppropval_Z;

		}
		/// <summary>
		/// Returns 1 on success, or the negative count of passes when an element is not recognised;
		/// a simple element returns 1 without reading any children.
		/// </summary>
		public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			Int16 soapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				soapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the closing tag that matches the opening name, or until a read
				// fails; element nodes, type 1, keep the loop going even when their name matches.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (soapError > 0))
				{
					// Each pass tries every known name in turn, and because each match reads
					// ahead, several consecutive elements can be consumed in one pass.
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "RepPropId"))
					{
						gxTv_SdtRepository_RepositoryProperties_Reppropid = oReader.Value;

						// The check uses the result of the previous read, taken before this
						// element's own Read.
						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RepPropVal"))
					{
						gxTv_SdtRepository_RepositoryProperties_Reppropval = oReader.Value;

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Mode"))
					{
						gxTv_SdtRepository_RepositoryProperties_Mode = oReader.Value;

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Modified"))
					{
						// Parsed with '.' as the decimal separator and cast to short; the value
						// goes into the field directly, so no setter logic runs.
						gxTv_SdtRepository_RepositoryProperties_Modified = (short)(NumberUtil.Val( oReader.Value, "."));

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Initialized"))
					{
						gxTv_SdtRepository_RepositoryProperties_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RepPropId_Z"))
					{
						gxTv_SdtRepository_RepositoryProperties_Reppropid_Z = oReader.Value;

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RepPropVal_Z"))
					{
						gxTv_SdtRepository_RepositoryProperties_Reppropval_Z = oReader.Value;

						if ( soapError > 0 )
						{
							readOk = 1;
						}
						soapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known name matched in this pass: the raw XML is logged and the negative
					// pass count ends the loop, for example -3 on the third pass.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						soapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return soapError;
		}
		/// <summary>
		/// Writes state by default.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter,  sName,  sNameSpace,  true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			// A null, empty or space-only name falls back to the default element name.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "Repository.RepositoryProperties";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that begins with the 10-character "[*:nosend]" marker writes no xmlns on
			// the outer element and has the marker removed, so "[*:nosend]GAM" becomes "GAM" and
			// the children then get no xmlns either.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("RepPropId", StringUtil.RTrim( gxTv_SdtRepository_RepositoryProperties_Reppropid));
			// When the namespace is not GAM, each child element is followed by an xmlns attribute
			// of GAM.
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RepPropVal", StringUtil.RTrim( gxTv_SdtRepository_RepositoryProperties_Reppropval));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if (sIncludeState)
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepository_RepositoryProperties_Mode));
				if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				// Numbers are formatted four wide with no decimals and then trimmed, so a Modified
				// of 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_RepositoryProperties_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_RepositoryProperties_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("RepPropId_Z", StringUtil.RTrim( gxTv_SdtRepository_RepositoryProperties_Reppropid_Z));
				if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("RepPropVal_Z", StringUtil.RTrim( gxTv_SdtRepository_RepositoryProperties_Reppropval_Z));
				if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
			}
			oWriter.WriteEndElement();
		}
		public override void ToJSON( )
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Adds to the base JSON object: the id and value always, and the five tracking fields only
		/// when state is included.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RepPropId", gxTv_SdtRepository_RepositoryProperties_Reppropid, false);

			AddObjectProperty("RepPropVal", gxTv_SdtRepository_RepositoryProperties_Reppropval, false);
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtRepository_RepositoryProperties_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtRepository_RepositoryProperties_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtRepository_RepositoryProperties_Initialized, false);
				AddObjectProperty("RepPropId_Z", gxTv_SdtRepository_RepositoryProperties_Reppropid_Z, false);
				AddObjectProperty("RepPropVal_Z", gxTv_SdtRepository_RepositoryProperties_Reppropval_Z, false);

			}
			return  ;
		}
		[  XmlElement(ElementName="RepPropId")]
		[  SoapElement(ElementName="RepPropId")]
		public string gxTpr_Reppropid
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Reppropid ;
			}

			// Any assignment, even of the same value, marks the record as modified.
			set {
				gxTv_SdtRepository_RepositoryProperties_Reppropid = value;
				gxTv_SdtRepository_RepositoryProperties_Modified = 1;
			}
		}

		[  SoapElement(ElementName="RepPropVal")]
		[  XmlElement(ElementName="RepPropVal")]
		public string gxTpr_Reppropval
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Reppropval ;
			}

			set {
				gxTv_SdtRepository_RepositoryProperties_Reppropval = value;
				gxTv_SdtRepository_RepositoryProperties_Modified = 1;
			}
		}

		[  XmlElement(ElementName="Mode")]
		[  SoapElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Mode ;
			}

			// Unlike the data setters, setting Mode leaves Modified untouched.
			set {
				gxTv_SdtRepository_RepositoryProperties_Mode = value;
			}
		}

		public void gxTv_SdtRepository_RepositoryProperties_Mode_SetNull()
		{
			gxTv_SdtRepository_RepositoryProperties_Mode = "";
			return  ;
		}

		/// <summary>
		/// These IsNull checks always return false, and SetNull only resets the value to empty or
		/// zero.
		/// </summary>
		public bool gxTv_SdtRepository_RepositoryProperties_Mode_IsNull()
		{
			return false ;
		}

		[  XmlElement(ElementName="Modified")]
		[  SoapElement(ElementName="Modified")]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Modified ;
			}

			// Assigns the flag directly, so callers can clear it back to 0.
			set {
				gxTv_SdtRepository_RepositoryProperties_Modified = value;
			}
		}

		public void gxTv_SdtRepository_RepositoryProperties_Modified_SetNull()
		{
			gxTv_SdtRepository_RepositoryProperties_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_RepositoryProperties_Modified_IsNull()
		{
			return false ;
		}

		[  XmlElement(ElementName="Initialized")]
		[  SoapElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Initialized ;
			}

			// Setting Initialized also marks the record as modified.
			set {
				gxTv_SdtRepository_RepositoryProperties_Initialized = value;
				gxTv_SdtRepository_RepositoryProperties_Modified = 1;
			}
		}

		public void gxTv_SdtRepository_RepositoryProperties_Initialized_SetNull()
		{
			gxTv_SdtRepository_RepositoryProperties_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_RepositoryProperties_Initialized_IsNull()
		{
			return false ;
		}

		[  XmlElement(ElementName="RepPropId_Z")]
		[  SoapElement(ElementName="RepPropId_Z")]
		public string gxTpr_Reppropid_Z
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Reppropid_Z ;
			}

			set {
				gxTv_SdtRepository_RepositoryProperties_Reppropid_Z = value;
				gxTv_SdtRepository_RepositoryProperties_Modified = 1;
			}
		}

		public void gxTv_SdtRepository_RepositoryProperties_Reppropid_Z_SetNull()
		{
			gxTv_SdtRepository_RepositoryProperties_Reppropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_RepositoryProperties_Reppropid_Z_IsNull()
		{
			return false ;
		}

		[  XmlElement(ElementName="RepPropVal_Z")]
		[  SoapElement(ElementName="RepPropVal_Z")]
		public string gxTpr_Reppropval_Z
		{
			get {
				return gxTv_SdtRepository_RepositoryProperties_Reppropval_Z ;
			}

			set {
				gxTv_SdtRepository_RepositoryProperties_Reppropval_Z = value;
				gxTv_SdtRepository_RepositoryProperties_Modified = 1;
			}
		}

		public void gxTv_SdtRepository_RepositoryProperties_Reppropval_Z_SetNull()
		{
			gxTv_SdtRepository_RepositoryProperties_Reppropval_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_RepositoryProperties_Reppropval_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Blanks every string field, including the readxml tag scratch, but leaves the Modified
		/// and Initialized shorts as they are.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepository_RepositoryProperties_Reppropid = "";

			gxTv_SdtRepository_RepositoryProperties_Reppropval = "";

			gxTv_SdtRepository_RepositoryProperties_Mode = "";
			gxTv_SdtRepository_RepositoryProperties_Reppropid_Z = "";
			gxTv_SdtRepository_RepositoryProperties_Reppropval_Z = "";

			sTagName = "";
			return  ;
		}
		/// <summary>
		/// Static, so one table is shared by every instance.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Works as a 0 or 1 change flag that the data setters raise.
		/// </summary>
		private short gxTv_SdtRepository_RepositoryProperties_Modified ;
		private short gxTv_SdtRepository_RepositoryProperties_Initialized ;
		/// <summary>
		/// readOk, nOutParmCount and sTagName are per-instance scratch state for readxml, so one
		/// instance should not run two reads at once.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private string gxTv_SdtRepository_RepositoryProperties_Reppropid ;
		private string gxTv_SdtRepository_RepositoryProperties_Mode ;
		private string gxTv_SdtRepository_RepositoryProperties_Reppropid_Z ;
		private string sTagName ;
		private string gxTv_SdtRepository_RepositoryProperties_Reppropval ;
		private string gxTv_SdtRepository_RepositoryProperties_Reppropval_Z ;
		private System.Reflection.Assembly constructorCallingAssembly;
	}
}
