/*
 * Holds one translation row of a language record (an id and its translated text) together with
 * edit-state values, and converts it to and from XML and JSON. Each value lives in a private
 * field. Most setters also set Modified to 1. XML goes out through XmlSerializer in ToXml or
 * through GXXMLWriter in writexml, and comes back through FromXml or readxml; both writers drop
 * the state values when state is excluded. Two REST wrappers expose a language record and a
 * translation row as DataContract members, passing the data properties through to the wrapped
 * object.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace GAM.API
{
	/// <summary>
	/// XmlType, XmlRoot and the GAM namespace fix the element name Language.LanguageTranslation
	/// that XmlSerializer uses; writexml falls back to the same name.
	/// </summary>
	[XmlType(TypeName="Language.LanguageTranslation" , Namespace="GAM" )]
	[XmlSerializerFormat]
	[XmlRoot(ElementName="Language.LanguageTranslation")]
	[Serializable]
	public class SdtLanguage_LanguageTranslation : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Sets the string fields to empty rather than null; unlike the context overload it leaves
		/// context, constructorCallingAssembly and sTagName unset.
		/// </summary>
		public SdtLanguage_LanguageTranslation( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Languagelngid = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagetranslation = "";
			gxTv_SdtLanguage_LanguageTranslation_Mode = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z = "";
		}

		/// <summary>
		/// Stores the context that readxml appends error text to, records the assembly that called
		/// this constructor, then empties the string fields through initialize.
		/// </summary>
		public SdtLanguage_LanguageTranslation( IGxContext context )
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Creates the shared table on first call and returns the entry stored under value, or null
		/// when that key is absent.
		/// </summary>
		public override  string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)(mapper[value]);
		}

		/// <summary>
		/// Describes the row as string pairs for generic callers: PK, PKAssigned and FKList hold
		/// JSON text naming LanguageLngId as key and LanguageId as foreign key, and insert, update
		/// and delete are all allowed.
		/// </summary>
		public override  GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "LanguageTranslation" );
			metadata.Set("BT", "LanguageTran" );
			metadata.Set("PK", "[ \"LanguageLngId\" ]" );
			metadata.Set("PKAssigned", "[ \"LanguageLngId\" ]" );
			metadata.Set("FKList", "[ { \"FK\":[ \"LanguageId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"LanguageId\" ],\"FKMap\":[ \"LanguageLngId-LanguageId\" ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Shared by every instance and created lazily by JsonMap.
		/// </summary>
		static Hashtable mapper;
		/// <summary>
		/// XmlSerializer instances built with attribute overrides are not reused by the framework,
		/// so one is kept here per (type, namespace) pair; Synchronized lets concurrent calls share
		/// the table.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String intNameSpace;
			String attrName;
			XmlSerializer ser;
			// Without state the five state properties are marked XmlIgnore, so a row with an id
			// and a text yields only the LanguageLngId and LanguageTranslation elements.
			if (!includeState)
			{
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				XmlAttributes ignoreAttrs = new XmlAttributes();
				ignoreAttrs.XmlIgnore = true;
				overrides.Add(this.GetType(), "gxTpr_Mode", ignoreAttrs);
				overrides.Add(this.GetType(), "gxTpr_Modified", ignoreAttrs);
				overrides.Add(this.GetType(), "gxTpr_Initialized", ignoreAttrs);
				overrides.Add(this.GetType(), "gxTpr_Languagelngid_Z", ignoreAttrs);
				overrides.Add(this.GetType(), "gxTpr_Languagetranslation_Z", ignoreAttrs);
				// The overrides matter only when nothing is cached for this type and namespace
				// yet; later calls reuse the first serializer built.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[0], null, sNameSpace);
			}
			else
			{
				// With state included a new serializer is built on every call.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stream = new MemoryStream();
			MemoryStream osWrite = stream;
			XmlWriterSettings settings = new XmlWriterSettings();
			// includeHeader false leaves out the XML declaration.
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(osWrite, settings);
			XmlSerializerNamespaces xmlserializernamespaces2 = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace instead of a
			// generated prefix.
			xmlserializernamespaces2.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, xmlserializernamespaces2);
			// Rewinds so the reader starts at the first written byte.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			string strRet = sr.ReadToEnd();
			stream.Close();
			return strRet;
		}

		/// <summary>
		/// Empty or whitespace-only input leaves the object unchanged; otherwise the text is
		/// deserialized into a new instance under namespace GAM and each value is copied over
		/// through the public setters.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0)return;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
			StringReader rdr = new StringReader(s);
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// With DTDs prohibited and no resolver, the input cannot pull in external entities or
			// documents.
			readerSettings.DtdProcessing = DtdProcessing.Prohibit;
			readerSettings.XmlResolver = null;
			XmlReader xmlRdr = XmlReader.Create(rdr, readerSettings);
			SdtLanguage_LanguageTranslation sdt;
			sdt = (SdtLanguage_LanguageTranslation)(ser.Deserialize(xmlRdr));
			xmlRdr.Close();
			rdr.Close();
			this.gxTpr_Languagelngid = sdt.gxTpr_Languagelngid;
			this.gxTpr_Languagetranslation = sdt.gxTpr_Languagetranslation;
			this.gxTpr_Mode = sdt.gxTpr_Mode;
			// The Initialized and _Z setters run after Modified is copied, so Modified ends as 1
			// whatever the input held.
			this.gxTpr_Modified = sdt.gxTpr_Modified;
			this.gxTpr_Initialized = sdt.gxTpr_Initialized;
			this.gxTpr_Languagelngid_Z = sdt.gxTpr_Languagelngid_Z;
			this.gxTpr_Languagetranslation_Z = sdt.gxTpr_Languagetranslation_Z;
			return ;
		}

		/// <summary>
		/// Reads the current element's children by local name into the fields and returns the last
		/// Read result, or a negative pass count when a child is not recognised.
		/// </summary>
		public override short readxml(GXXMLReader oReader, String sName)
		{
			short RETURN = 1 ;
			sTagName = (String)(oReader.Name) ;
			// When IsSimple is nonzero nothing is read and 1 is returned.
			if ( (oReader.IsSimple == 0) )
			{
				RETURN = (short)(oReader.Read()) ;
				nOutParmCount = (short)(0) ;
				// Loops until the reader is on a node named like the opening tag whose NodeType is
				// not 1, or until RETURN drops to zero or below.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( RETURN > 0 ) )
				{
					// The checks below are separate ifs, so once one element is consumed the next
					// sibling can match in the same pass.
					readOk = (short)(0) ;
					if ( StringUtil.StrCmp2( oReader.LocalName, "LanguageLngId") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Languagelngid = (String)(oReader.Value);
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "LanguageTranslation") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Languagetranslation = (String)(oReader.Value);
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Mode = (String)(oReader.Value);
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// The text is parsed with '.' as the decimal separator and narrowed to
						// short.
						gxTv_SdtLanguage_LanguageTranslation_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "LanguageLngId_Z") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z = (String)(oReader.Value);
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "LanguageTranslation_Z") )
					{
						gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z = (String)(oReader.Value);
						if ( (RETURN > 0) )
						{
							readOk = (short)(1) ;
						}
						RETURN = (short)(oReader.Read());
					}
					// Counts passes, not matched elements.
					nOutParmCount = (short)(nOutParmCount+1) ;
					if ( (readOk == 0) )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// The negative count ends the loop and tells the caller where reading
						// failed: an unknown element on the third pass gives -3.
						RETURN = (short)(nOutParmCount*-1);
					}
				}
			}
			return RETURN  ;
		}

		/// <summary>
		/// Writes with state included.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			// A name that is empty or only spaces falls back to Language.LanguageTranslation.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "Language.LanguageTranslation";
			}
			((GXXMLWriter)oWriter).WriteStartElement(sName);
			// A namespace beginning with the ten-character marker [*:nosend] suppresses the xmlns
			// attribute, and the marker is stripped: [*:nosend]GAM has length 13, so the rightmost
			// 3 characters, GAM, remain.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				((GXXMLWriter)oWriter).WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			((GXXMLWriter)oWriter).WriteElement("LanguageLngId", StringUtil.RTrim( gxTv_SdtLanguage_LanguageTranslation_Languagelngid));
			// The GAM xmlns attribute is written only when the effective namespace is not already
			// GAM.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
			}
			((GXXMLWriter)oWriter).WriteElement("LanguageTranslation", StringUtil.RTrim( gxTv_SdtLanguage_LanguageTranslation_Languagetranslation));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
			}
			// State values are written only when sIncludeState is true, matching the XmlIgnore
			// list in ToXml; Modified and Initialized are formatted with Str(value, 4, 0) and
			// trimmed, so 1 is written as 1.
			if ( sIncludeState )
			{
				((GXXMLWriter)oWriter).WriteElement("Mode", StringUtil.RTrim( gxTv_SdtLanguage_LanguageTranslation_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
				}
				((GXXMLWriter)oWriter).WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtLanguage_LanguageTranslation_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
				}
				((GXXMLWriter)oWriter).WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtLanguage_LanguageTranslation_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
				}
				((GXXMLWriter)oWriter).WriteElement("LanguageLngId_Z", StringUtil.RTrim( gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
				}
				((GXXMLWriter)oWriter).WriteElement("LanguageTranslation_Z", StringUtil.RTrim( gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					((GXXMLWriter)oWriter).WriteAttribute("xmlns", "GAM");
				}
			}
			((GXXMLWriter)oWriter).WriteEndElement();
		}

		/// <summary>
		/// Defaults to including state.
		/// </summary>
		public override void ToJSON( )
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds the two data values, then, only when includeState is true, Mode, Modified,
		/// Initialized and the two _Z values, in the same order as writexml.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("LanguageLngId", gxTv_SdtLanguage_LanguageTranslation_Languagelngid, false);


			AddObjectProperty("LanguageTranslation", gxTv_SdtLanguage_LanguageTranslation_Languagetranslation, false);

			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtLanguage_LanguageTranslation_Mode, false);


				AddObjectProperty("Modified", gxTv_SdtLanguage_LanguageTranslation_Modified, false);


				AddObjectProperty("Initialized", gxTv_SdtLanguage_LanguageTranslation_Initialized, false);


				AddObjectProperty("LanguageLngId_Z", gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z, false);


				AddObjectProperty("LanguageTranslation_Z", gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z, false);
			}
			return  ;
		}



		/// <summary>
		/// Setting the id marks the row modified; the Mode setter below does not.
		/// </summary>
		[SoapElement(ElementName="LanguageLngId" )]
		[XmlElement(ElementName="LanguageLngId"   )]
		public string gxTpr_Languagelngid
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Languagelngid; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Languagelngid = (string)(value);
				gxTv_SdtLanguage_LanguageTranslation_Modified = 1;
			}
		}

		[SoapElement(ElementName="LanguageTranslation" )]
		[XmlElement(ElementName="LanguageTranslation"   )]
		public string gxTpr_Languagetranslation
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Languagetranslation; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Languagetranslation = (string)(value);
				gxTv_SdtLanguage_LanguageTranslation_Modified = 1;
			}
		}

		[SoapElement(ElementName="Mode" )]
		[XmlElement(ElementName="Mode"  )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Mode; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Mode = (string)(value);
			}
		}

		/// <summary>
		/// SetNull resets Mode to the empty string; the matching IsNull always returns false, so an
		/// empty value is never reported as null.
		/// </summary>
		public void gxTv_SdtLanguage_LanguageTranslation_Mode_SetNull( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Mode = "";
			return  ;
		}

		public bool gxTv_SdtLanguage_LanguageTranslation_Mode_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Assigning Modified stores the given value directly instead of forcing 1, so a caller can
		/// set it back to 0.
		/// </summary>
		[SoapElement(ElementName="Modified" )]
		[XmlElement(ElementName="Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Modified; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Modified = (short)(value);
			}
		}

		public void gxTv_SdtLanguage_LanguageTranslation_Modified_SetNull( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtLanguage_LanguageTranslation_Modified_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Like the data setters, changing Initialized also sets Modified to 1.
		/// </summary>
		[SoapElement(ElementName="Initialized" )]
		[XmlElement(ElementName="Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Initialized; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Initialized = (short)(value);
				gxTv_SdtLanguage_LanguageTranslation_Modified = 1;
			}
		}

		public void gxTv_SdtLanguage_LanguageTranslation_Initialized_SetNull( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtLanguage_LanguageTranslation_Initialized_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The _Z setters mark the row modified as well.
		/// </summary>
		[SoapElement(ElementName="LanguageLngId_Z" )]
		[XmlElement(ElementName="LanguageLngId_Z"   )]
		public string gxTpr_Languagelngid_Z
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z = (string)(value);
				gxTv_SdtLanguage_LanguageTranslation_Modified = 1;
			}
		}

		public void gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z_SetNull( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z = "";
			return  ;
		}

		public bool gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="LanguageTranslation_Z" )]
		[XmlElement(ElementName="LanguageTranslation_Z"   )]
		public string gxTpr_Languagetranslation_Z
		{
			get {
				return gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z; 
			}
			set {
				gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z = (string)(value);
				gxTv_SdtLanguage_LanguageTranslation_Modified = 1;
			}
		}

		public void gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z_SetNull( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z = "";
			return  ;
		}

		public bool gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z_IsNull( )
		{
			return false ;
		}










		/// <summary>
		/// Empties the string fields and sTagName; the short fields keep their default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtLanguage_LanguageTranslation_Languagelngid = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagetranslation = "";
			gxTv_SdtLanguage_LanguageTranslation_Mode = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z = "";
			gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z = "";
			sTagName = "";
			return  ;
		}



		/// <summary>
		/// Working values for readxml: readOk records whether the current pass matched an element,
		/// nOutParmCount counts passes.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;

		private string gxTv_SdtLanguage_LanguageTranslation_Languagelngid ;
		private string gxTv_SdtLanguage_LanguageTranslation_Languagetranslation ;
		private string gxTv_SdtLanguage_LanguageTranslation_Mode ;
		/// <summary>
		/// 0 after construction; becomes 1 through most setters and FromXml.
		/// </summary>
		private short gxTv_SdtLanguage_LanguageTranslation_Modified ;
		private short gxTv_SdtLanguage_LanguageTranslation_Initialized ;
		private string gxTv_SdtLanguage_LanguageTranslation_Languagelngid_Z ;
		private string gxTv_SdtLanguage_LanguageTranslation_Languagetranslation_Z ;
		private string sTagName;
		private System.Reflection.Assembly constructorCallingAssembly;
	}
	#region REST Interface

	/// <summary>
	/// Exposes a language record to DataContract serialization: getters right-trim the wrapped
	/// values and setters pass them straight to the wrapped SdtLanguage; IRequiresSessionState asks
	/// ASP.NET to supply session state.
	/// </summary>
	[DataContract(Name=@"Language", Namespace="GAM")]
	public class SdtLanguage_RESTInterface : GxGenericCollectionItem<SdtLanguage>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtLanguage_RESTInterface( ) : base()
		{	
		}

		public SdtLanguage_RESTInterface( SdtLanguage psdt ) : base(psdt)
		{	
		}
        #region Property "Languageid"

        [GxSeudo()]
		[DataMember(Name="LanguageId", Order=0)]
        public  String gxTpr_Languageid
		{
			get { 
				// Trailing spaces are trimmed only on output; the stored value keeps them.
				return StringUtil.RTrim(sdt.gxTpr_Languageid); 
			}
			set { 
				sdt.gxTpr_Languageid = value;
			}
		}
		#endregion

		#region Property "Languageiso"

        [GxSeudo()]
		[DataMember(Name="LanguageISO", Order=1)]
        public  String gxTpr_Languageiso
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Languageiso); 
			}
			set { 
				sdt.gxTpr_Languageiso = value;
			}
		}
		#endregion

		#region Property "Languagename"

        [GxSeudo()]
		[DataMember(Name="LanguageName", Order=2)]
        public  String gxTpr_Languagename
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Languagename); 
			}
			set { 
				sdt.gxTpr_Languagename = value;
			}
		}
		#endregion

		#region Property "Translation"

		/// <summary>
		/// Each read builds a new wrapper collection over the record's translations; a write calls
		/// LoadCollection on the incoming value with the record's own collection.
		/// </summary>
		[DataMember(Name="Translation", Order=3)]
		public GxGenericCollection<SdtLanguage_LanguageTranslation_RESTInterface> gxTpr_Translation
		{
			get {
                return new GxGenericCollection<SdtLanguage_LanguageTranslation_RESTInterface>(sdt.gxTpr_Translation) ; 
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Translation);
			}
		}
		#endregion



		#region Sdt

		/// <summary>
		/// Typed view of the base Sdt slot, cast on every read.
		/// </summary>
		public SdtLanguage sdt
		{
			get { 
				return (SdtLanguage)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization skips constructors, so this runs first and makes sure sdt
		/// exists before the member setters write into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtLanguage() ;
			}
		}
		#endregion

		#region Hash
		/// <summary>
		/// Order 9 puts the hash after the data members. While StrCmp reports md5Hash equal to
		/// null, a read computes it with getHash and caches it; a set replaces the cached value.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=9)]
		public string Hash
		{
			get { 
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set { md5Hash = value;}
		}

		private string md5Hash;
		#endregion
	}

	/// <summary>
	/// Same wrapper pattern for one translation row; it exposes only the id and the text, not the
	/// edit state.
	/// </summary>
	[DataContract(Name=@"Language.LanguageTranslation", Namespace="GAM")]
    public class SdtLanguage_LanguageTranslation_RESTInterface : GxGenericCollectionItem<SdtLanguage_LanguageTranslation>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtLanguage_LanguageTranslation_RESTInterface( ) : base()
		{	
		}

		public SdtLanguage_LanguageTranslation_RESTInterface( SdtLanguage_LanguageTranslation psdt ) : base(psdt)
		{	
		}
        #region Property "Languagelngid"

        [GxSeudo()]
        [DataMember(Name="LanguageLngId", Order=0)]
        public  String gxTpr_Languagelngid
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Languagelngid); 
			}
			set { 
				sdt.gxTpr_Languagelngid = value;
			}
		}
		#endregion

		#region Property "Languagetranslation"

        [GxSeudo()]
        [DataMember(Name="LanguageTranslation", Order=1)]
        public  String gxTpr_Languagetranslation
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Languagetranslation); 
			}
			set { 
				sdt.gxTpr_Languagetranslation = value;
			}
		}
		#endregion



		#region Sdt

		public SdtLanguage_LanguageTranslation sdt
		{
			get { 
				return (SdtLanguage_LanguageTranslation)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Makes sure a row exists before DataContract fills the members.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtLanguage_LanguageTranslation() ;
			}
		}
		#endregion
	}
	#endregion
}
