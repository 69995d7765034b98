/*
 * Holds one language entry of a country (an id and a name) together with record-state fields:
 * Mode, Modified, Initialized and the _Z copies of the id and name. Any setter of the id, the
 * name, Initialized or a _Z field sets Modified to 1. ToXml, writexml and ToJSON always write the
 * id and name, and write the state fields only when state is requested; FromXml and readxml read
 * those same values back into this instance. The two REST wrapper classes expose a country and a
 * country language as data contracts and pass every read and write through to the wrapped object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	[System.Xml.Serialization.XmlRoot(ElementName="Country.Language")]
	[System.Xml.Serialization.XmlType(TypeName="Country.Language" , Namespace="jalnora.security" )]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtCountry_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Parameterless constructor for XmlSerializer; it sets every string field to empty so none
		/// starts out null, but it does not assign context.
		/// </summary>
		public SdtCountry_Language(  )
		{
			/* Constructor for serialization */
			gxTv_SdtCountry_Language_Countrylngid = "";
			gxTv_SdtCountry_Language_Countrynamelng = "";
			gxTv_SdtCountry_Language_Mode = "";
			gxTv_SdtCountry_Language_Countrylngid_Z = "";
			gxTv_SdtCountry_Language_Countrynamelng_Z = "";
		}

		/// <summary>
		/// Stores the context and the calling assembly, then initialize resets the strings and the
		/// reader's tag name.
		/// </summary>
		public SdtCountry_Language(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The mapper starts empty and nothing in this class adds to it, so the Hashtable indexer
		/// returns null for every key.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		/// <summary>
		/// Describes the record with JSON-formatted strings: the key is CountryLngId, there is one
		/// foreign key on CountryId, and insert, update and delete are all allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "CountryLng");
			metadata.Set("PK", "[ \"CountryLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"CountryId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Caches serializers for stateless output, keyed by a (Type, namespace) tuple; Tuple
		/// compares by value, so a repeated namespace reuses its entry, and the Synchronized
		/// wrapper guards concurrent writes.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xmlSerialized;
			XmlSerializer serializer;

			// Without state, the five state properties are marked XmlIgnore; XmlSerializer
			// instances built with attribute overrides are not reused by the runtime, so the cache
			// avoids building one on each call.
			if (!(includeState))
			{
				XmlAttributeOverrides xattributes = new XmlAttributeOverrides();
				XmlAttributes xignored = new XmlAttributes();
				xignored.XmlIgnore = true;

				xattributes.Add(this.GetType(), "gxTpr_Mode", xignored);
				xattributes.Add(this.GetType(), "gxTpr_Modified", xignored);
				xattributes.Add(this.GetType(), "gxTpr_Initialized", xignored);
				xattributes.Add(this.GetType(), "gxTpr_Countrylngid_Z", xignored);
				xattributes.Add(this.GetType(), "gxTpr_Countrynamelng_Z", xignored);

				serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( serializer == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), xattributes, new Type[] { }, null, sNameSpace);
			}
			else
			serializer = new XmlSerializer(this.GetType(), sNameSpace);

			// Serializes into a memory stream, then rewinds it so the StreamReader reads the XML
			// text from the start.
			var stringWriter=new System.IO.MemoryStream();
			var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() {OmitXmlDeclaration = !includeHeader});
			var xserializer = new XmlSerializerNamespaces();
			xserializer.Add("", sNameSpace);
			serializer.Serialize(writer, this, xserializer);
			stringWriter.Seek(0,System.IO.SeekOrigin.Begin);
			var streamReader = new System.IO.StreamReader(stringWriter);
			xmlSerialized = streamReader.ReadToEnd();
			stringWriter.Close();

			return xmlSerialized;
		}

		/// <summary>
		/// Empty or whitespace-only input leaves this object unchanged. Otherwise the text is
		/// deserialized into a new instance in the "jalnora.security" namespace and its seven
		/// properties are copied here through their setters. Modified is copied before the
		/// Initialized and _Z setters run, and each of those setters sets Modified to 1, so
		/// Modified ends as 1 whatever the XML held.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length == 0) return;
			SdtCountry_Language deserialized;
			XmlSerializer serializer = new XmlSerializer(this.GetType(),"jalnora.security");
			var p = new System.IO.StringReader(s);
			deserialized = (SdtCountry_Language)serializer.Deserialize(p);
			p.Close();

			this.gxTpr_Countrylngid = deserialized.gxTpr_Countrylngid;
			this.gxTpr_Countrynamelng = deserialized.gxTpr_Countrynamelng;
			this.gxTpr_Mode = deserialized.gxTpr_Mode;
			this.gxTpr_Modified = deserialized.gxTpr_Modified;
			this.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			this.gxTpr_Countrylngid_Z = deserialized.gxTpr_Countrylngid_Z;
			this.gxTpr_Countrynamelng_Z = deserialized.gxTpr_Countrynamelng_Z;
		}

		/// <summary>
		/// Returns 1 without reading anything when the element is simple. Otherwise it reads
		/// children until the closing tag of sTagName or a failed read. One pass can match several
		/// children, because each match advances the reader and the later checks see the next
		/// element. A pass that matches nothing appends an error to context.sSOAPErrMsg and returns
		/// the negative pass count; for example, an unknown element on the third pass returns -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short readResult = 1;

			// Remembers the enclosing element's name so the loop can recognize its closing tag.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "CountryLngId") )
					{
						gxTv_SdtCountry_Language_Countrylngid = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CountryNameLng") )
					{
						gxTv_SdtCountry_Language_Countrynamelng = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtCountry_Language_Mode = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
					{
						// Parsed as a number with "." as the decimal separator, then cast to
						// short.
						gxTv_SdtCountry_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtCountry_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CountryLngId_Z") )
					{
						gxTv_SdtCountry_Language_Countrylngid_Z = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CountryNameLng_Z") )
					{
						gxTv_SdtCountry_Language_Countrynamelng_Z = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					// Counts loop passes; the error result above is built from this count.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return readResult ;
		}

		/// <summary>
		/// Includes the state fields by default.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank or space-only name falls back to "Country.Language".
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
				sName="Country.Language";
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with "[*:nosend]" suppresses the xmlns attribute on the root.
			// The 10-character prefix is then stripped, so the child checks below compare against
			// the rest. For example, "[*:nosend]jalnora.security" becomes "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
				oWriter.WriteAttribute("xmlns",  sNameSpace);
			else
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10)) ;
			// After each child, an xmlns attribute of "jalnora.security" is written only when the
			// effective namespace differs from it.
			oWriter.WriteElement("CountryLngId", StringUtil.RTrim( gxTv_SdtCountry_Language_Countrylngid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			oWriter.WriteElement("CountryNameLng", StringUtil.RTrim( gxTv_SdtCountry_Language_Countrynamelng));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				oWriter.WriteAttribute("xmlns",  "jalnora.security");

			// The state fields are written only on request, matching what ToXml ignores when
			// includeState is false.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtCountry_Language_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				// Formatted with a width of 4 and no decimals, then trimmed; for example, a
				// Modified of 1 becomes "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCountry_Language_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCountry_Language_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				oWriter.WriteElement("CountryLngId_Z", StringUtil.RTrim( gxTv_SdtCountry_Language_Countrylngid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
				oWriter.WriteElement("CountryNameLng_Z", StringUtil.RTrim( gxTv_SdtCountry_Language_Countrynamelng_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Includes the state fields by default.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds the properties in the same order as writexml, with the state fields only when
		/// includeState is true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("CountryLngId", gxTv_SdtCountry_Language_Countrylngid, false);


			AddObjectProperty("CountryNameLng", gxTv_SdtCountry_Language_Countrynamelng, false);

			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtCountry_Language_Mode, false);


				AddObjectProperty("Modified", gxTv_SdtCountry_Language_Modified, false);


				AddObjectProperty("Initialized", gxTv_SdtCountry_Language_Initialized, false);


				AddObjectProperty("CountryLngId_Z", gxTv_SdtCountry_Language_Countrylngid_Z, false);


				AddObjectProperty("CountryNameLng_Z", gxTv_SdtCountry_Language_Countrynamelng_Z, false);

			}
			return;
		}

		#region Properties

		/// <summary>
		/// Every data setter sets the Modified flag to 1.
		/// </summary>
		[  SoapElement( ElementName = "CountryLngId" )]
		[  XmlElement( ElementName = "CountryLngId"   )]
		public  string gxTpr_Countrylngid
		{
			get { 
				return gxTv_SdtCountry_Language_Countrylngid; 
			}
			set { 
				gxTv_SdtCountry_Language_Countrylngid = value;
				gxTv_SdtCountry_Language_Modified = 1;
			}
		}

		[  SoapElement( ElementName = "CountryNameLng" )]
		[  XmlElement( ElementName = "CountryNameLng"   )]
		public  string gxTpr_Countrynamelng
		{
			get { 
				return gxTv_SdtCountry_Language_Countrynamelng; 
			}
			set { 
				gxTv_SdtCountry_Language_Countrynamelng = value;
				gxTv_SdtCountry_Language_Modified = 1;
			}
		}


		/// <summary>
		/// Unlike the data setters, this setter leaves Modified unchanged.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public  string gxTpr_Mode
		{
			get { 
				return gxTv_SdtCountry_Language_Mode; 
			}
			set { 
				gxTv_SdtCountry_Language_Mode = value;
			}
		}

		/// <summary>
		/// SetNull only empties the field, and IsNull always returns false, so this field never
		/// reports null; the other state fields follow the same pattern.
		/// </summary>
		public void gxTv_SdtCountry_Language_Mode_SetNull()
		{
			gxTv_SdtCountry_Language_Mode = "";
			return  ;
		}

		public bool gxTv_SdtCountry_Language_Mode_IsNull()
		{
			return false ;
		}


		/// <summary>
		/// Stores the given value as it is, so it is the only setter here that can clear the flag.
		/// </summary>
		[  SoapElement( ElementName = "Modified" )]
		[  XmlElement( ElementName = "Modified"   )]
		public  short gxTpr_Modified
		{
			get { 
				return gxTv_SdtCountry_Language_Modified; 
			}
			set { 
				gxTv_SdtCountry_Language_Modified = value;
			}
		}

		public void gxTv_SdtCountry_Language_Modified_SetNull()
		{
			gxTv_SdtCountry_Language_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtCountry_Language_Modified_IsNull()
		{
			return false ;
		}


		/// <summary>
		/// Setting Initialized also sets Modified to 1.
		/// </summary>
		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public  short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtCountry_Language_Initialized; 
			}
			set { 
				gxTv_SdtCountry_Language_Initialized = value;
				gxTv_SdtCountry_Language_Modified = 1;
			}
		}

		public void gxTv_SdtCountry_Language_Initialized_SetNull()
		{
			gxTv_SdtCountry_Language_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtCountry_Language_Initialized_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Setting either _Z copy also sets Modified to 1.
		/// </summary>
		[  SoapElement( ElementName = "CountryLngId_Z" )]
		[  XmlElement( ElementName = "CountryLngId_Z"   )]
		public  string gxTpr_Countrylngid_Z
		{
			get { 
				return gxTv_SdtCountry_Language_Countrylngid_Z; 
			}
			set { 
				gxTv_SdtCountry_Language_Countrylngid_Z = value;
				gxTv_SdtCountry_Language_Modified = 1;
			}
		}

		public void gxTv_SdtCountry_Language_Countrylngid_Z_SetNull()
		{
			gxTv_SdtCountry_Language_Countrylngid_Z = "";
			return  ;
		}

		public bool gxTv_SdtCountry_Language_Countrylngid_Z_IsNull()
		{
			return false ;
		}

		[  SoapElement( ElementName = "CountryNameLng_Z" )]
		[  XmlElement( ElementName = "CountryNameLng_Z"   )]
		public  string gxTpr_Countrynamelng_Z
		{
			get { 
				return gxTv_SdtCountry_Language_Countrynamelng_Z; 
			}
			set { 
				gxTv_SdtCountry_Language_Countrynamelng_Z = value;
				gxTv_SdtCountry_Language_Modified = 1;
			}
		}

		public void gxTv_SdtCountry_Language_Countrynamelng_Z_SetNull()
		{
			gxTv_SdtCountry_Language_Countrynamelng_Z = "";
			return  ;
		}

		public bool gxTv_SdtCountry_Language_Countrynamelng_Z_IsNull()
		{
			return false ;
		}



		#endregion

		/// <summary>
		/// Resets the strings and the reader's tag name; Modified and Initialized are not touched,
		/// so they keep their current values (0 on a new instance).
		/// </summary>
		public void initialize()
		{
			gxTv_SdtCountry_Language_Countrylngid = "";
			gxTv_SdtCountry_Language_Countrynamelng = "";
			gxTv_SdtCountry_Language_Mode = "";
			gxTv_SdtCountry_Language_Countrylngid_Z = "";
			gxTv_SdtCountry_Language_Countrynamelng_Z = "";
			sTagName = "";
		}


		#region Declaration

		/// <summary>
		/// Static, so all instances share one map.
		/// </summary>
		private static Hashtable mapper;
		private short gxTv_SdtCountry_Language_Modified;

		private short gxTv_SdtCountry_Language_Initialized;

		private string gxTv_SdtCountry_Language_Countrylngid;

		private string gxTv_SdtCountry_Language_Countrynamelng;

		private string gxTv_SdtCountry_Language_Mode;

		private string gxTv_SdtCountry_Language_Countrylngid_Z;

		private string gxTv_SdtCountry_Language_Countrynamelng_Z;

		/// <summary>
		/// readxml's working state lives in these fields rather than in locals, so it persists
		/// between calls on the same instance.
		/// </summary>
		private short readOk;
		private short nOutParmCount;
		private string sTagName;

		/// <summary>
		/// Set only by the context constructor.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;
		#endregion
}

#region Rest interface
	/// <summary>
	/// REST view of a country; each property reads from and writes to the wrapped sdt, and the
	/// string getters trim trailing spaces.
	/// </summary>
	[  DataContract(Name="Country", Namespace="jalnora.security" )]
	public class SdtCountry_RESTInterface : GxGenericCollectionItem<SdtCountry>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtCountry_RESTInterface( ) : base()
		{	
		}

		public SdtCountry_RESTInterface( SdtCountry psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="CountryId", Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Countryid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countryid) ;
			}
			set 
			{
				sdt.gxTpr_Countryid = value;
			}
		}

		[DataMember(Name="CountryName", Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Countryname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countryname) ;
			}
			set 
			{
				sdt.gxTpr_Countryname = value;
			}
		}

		[DataMember(Name="Country_iso_3", Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Country_iso_3
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Country_iso_3) ;
			}
			set 
			{
				sdt.gxTpr_Country_iso_3 = value;
			}
		}

		/// <summary>
		/// Every read builds a new wrapper collection over sdt.gxTpr_Lng; a write loads the
		/// incoming items into the existing collection instead of replacing it.
		/// </summary>
		[DataMember(Name="Lng", Order=3 )]
		public GxGenericCollection<SdtCountry_Language_RESTInterface> gxTpr_Lng
		{
			get { 
				return new GxGenericCollection<SdtCountry_Language_RESTInterface>(sdt.gxTpr_Lng); 
			}
			set 
			{ 
				value.LoadCollection(sdt.gxTpr_Lng); 
			}
		}

		/// <summary>
		/// The date-time is exchanged as text, converted with TToC2 when read and CToT2 when
		/// written.
		/// </summary>
		[DataMember(Name="CountryCreDate", Order=4 )]
		[GxSeudo()]
		public  string gxTpr_Countrycredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Countrycredate);
			}
			set 
			{	
				sdt.gxTpr_Countrycredate=DateTimeUtil.CToT2( value);
			}
		}

		/// <summary>
		/// Returned untrimmed, unlike the id and name fields.
		/// </summary>
		[DataMember(Name="CountryCreUser", Order=5 )]
		[GxSeudo()]
		public  string gxTpr_Countrycreuser
		{
			get { 
				return sdt.gxTpr_Countrycreuser;
			}
			set 
			{	
				sdt.gxTpr_Countrycreuser=value;
			}
		}

		[DataMember(Name="CountryUpdDate", Order=6 )]
		[GxSeudo()]
		public  string gxTpr_Countryupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Countryupddate);
			}
			set 
			{	
				sdt.gxTpr_Countryupddate=DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="CountryUpdUser", Order=7 )]
		[GxSeudo()]
		public  string gxTpr_Countryupduser
		{
			get { 
				return sdt.gxTpr_Countryupduser;
			}
			set 
			{	
				sdt.gxTpr_Countryupduser=value;
			}
		}
		#endregion

		#region Sdt
		/// <summary>
		/// Casts the base class's Sdt to the country type.
		/// </summary>
		public SdtCountry sdt
		{
			get { 
				return (SdtCountry)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so this creates the wrapped
		/// country before the members are set into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{ 
				sdt = new SdtCountry() ;
			} 
		}
		#endregion

		#region GAM
		/// <summary>
		/// Computed with getHash and cached when StrCmp reports the stored value equal to null; a
		/// value that is set replaces the cached one.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=22 )]
		public string Hash
		{
			get { 
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)getHash();
				}
				return md5Hash ;
			}

			set { 
				md5Hash = value ;
			}
		}
		private string md5Hash;
		#endregion
	}
	/// <summary>
	/// REST view of one country language; it exposes only the id and name, trimmed when read.
	/// </summary>
	[  DataContract(Name="Country.Language", Namespace="jalnora.security" )]
	public class SdtCountry_Language_RESTInterface : GxGenericCollectionItem<SdtCountry_Language>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtCountry_Language_RESTInterface( ) : base()
		{	
		}

		public SdtCountry_Language_RESTInterface( SdtCountry_Language psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[GxSeudo()]
		[DataMember(Name="CountryLngId", Order=0 )]
		public  string gxTpr_Countrylngid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countrylngid) ;
			}
			set 
			{
				sdt.gxTpr_Countrylngid = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="CountryNameLng", Order=1 )]
		public  string gxTpr_Countrynamelng
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countrynamelng) ;
			}
			set 
			{
				sdt.gxTpr_Countrynamelng = value;
			}
		}
		#endregion

		#region Sdt
		public SdtCountry_Language sdt
		{
			get { 
				return (SdtCountry_Language)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the wrapped language item before deserialization sets its members, as the
		/// country wrapper does for its country.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{ 
				sdt = new SdtCountry_Language() ;
			} 
		}
		#endregion
}
#endregion
}
