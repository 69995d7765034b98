/*
 * Holds the request data for a series count: an application namespace, an object name, an
 * alternate object type and id, a QueryInfo and a list of runtime fields. It can be moved through
 * JSON (ToJSON), through XmlSerializer (ToXml/FromXml) and through the GeneXus XML reader and
 * writer (readxml/writexml). QueryInfo and the runtime-field collection are created lazily by
 * their getters and by readxml, and stay null until touched. The nested
 * Sdtgxpl_SeriesCountPostInfo_RESTInterface wraps an instance for data-contract JSON, following
 * the same pattern as the chart-data wrapper.
 */
using System;
using System.Collections;
using System.IO;
using System.ServiceModel;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using System.Security;
using System.Runtime.Serialization.Json;
namespace GXplorer.Services
{
	/// <summary>
	/// These attributes fix the root and type names and namespace used by ToXml and FromXml.
	/// XmlInclude lets XmlSerializer handle the nested QueryInfo and field types.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="gxpl_SeriesCountPostInfo")]
	[XmlInclude(typeof(Sdtgxpl_QueryInfo))]
	[XmlInclude(typeof(Sdtgxpl_Field))]
	[XmlType(TypeName="gxpl_SeriesCountPostInfo" , Namespace="GXplorerServices" )]
	[Serializable]
	public class Sdtgxpl_SeriesCountPostInfo : GxUserType
	{
		/// <summary>
		/// Used by the serializers. It only blanks the three strings and does not assign context,
		/// so nested objects created later on this instance get whatever context holds.
		/// </summary>
		public Sdtgxpl_SeriesCountPostInfo( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname = "";
			gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype = "";
		}

		/// <summary>
		/// Stores the context first so that nested objects created lazily later receive it.
		/// initialize then blanks the strings and sTagName.
		/// </summary>
		public Sdtgxpl_SeriesCountPostInfo(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// The lookup is in a static table shared by all instances and created empty on first call;
		/// a key with no entry yields null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// The four scalar values are always emitted. QueryInfo and RuntimeFields are emitted only
		/// when non-null, so they appear once anything, including their own getters, has created
		/// them.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace, false);



			AddObjectProperty("ObjectName", gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname, false);



			AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype, false);



			AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid, false);


			if (gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo != null)
			{
				AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo, false);
			}


			if (gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields != null)
			{
				AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields, false);
			}
			return;
		}
		#endregion

		#region Properties

		[SoapElement(ElementName="ApplicationNamespace")]
		[XmlElement(ElementName="ApplicationNamespace")]
		public string gxTpr_Applicationnamespace
		{
			get {
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace; 
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace = value;
			}
		}

		[SoapElement(ElementName="ObjectName")]
		[XmlElement(ElementName="ObjectName")]
		public string gxTpr_Objectname
		{
			get {
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname; 
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname = value;
			}
		}

		[SoapElement(ElementName="Alt_ObjectType")]
		[XmlElement(ElementName="Alt_ObjectType")]
		public string gxTpr_Alt_objecttype
		{
			get {
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype; 
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype = value;
			}
		}

		[SoapElement(ElementName="Alt_ObjectId")]
		[XmlElement(ElementName="Alt_ObjectId")]
		public int gxTpr_Alt_objectid
		{
			get {
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid; 
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid = value;
			}
		}

		[SoapElement(ElementName="QueryInfo")]
		[XmlElement(ElementName="QueryInfo")]
		public Sdtgxpl_QueryInfo gxTpr_Queryinfo
		{
			get {
				// Reading this property creates an empty QueryInfo if none exists, so it never
				// returns null. Use the _IsNull method to test for absence without creating it.
				if (gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo == null)
				{
					gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
				}
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo; 
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo = value;
			}
		}

		public void gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo_SetNull()
		{
			gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo = null;
		}

		/// <summary>
		/// Checks the field directly and so avoids the lazy creation in the getter.
		/// </summary>
		public bool gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo_IsNull()
		{
			if (gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// This is the view XmlSerializer uses for the list. Two item mappings let items be read or
		/// written either as "Item" elements or as "gxpl_Field" elements.
		/// </summary>
		[SoapElement(ElementName="RuntimeFields" )]
		[XmlArray(ElementName="RuntimeFields"  )]
		[XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Field ), ElementName= "Item"  , Namespace = "GXplorerServices", IsNullable=false)]
		[XmlArrayItemAttribute( Type= typeof( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ), ElementName= "gxpl_Field"  , Namespace = "GXplorerServices", IsNullable=false)]
		public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields;
			}
			set {
				// Whatever collection is created here is overwritten by the next line, so the
				// field ends up equal to value.
				if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = value;
			}
		}

		/// <summary>
		/// Hidden from XmlSerializer so the list is not serialized twice. Code outside XML handling
		/// uses this interface-typed view.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Runtimefields
		{
			get {
				if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields;
			}
			set {
				gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = value;
			}
		}

		public void gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields_SetNull()
		{
			gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = null;
		}

		public bool gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields_IsNull()
		{
			if (gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called only from the context constructor; sTagName is reset here as well as the strings.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname = "";
			gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype = "";
			sTagName = "";
			return  ;
		}



		#endregion

		#region Declaration

		/// <summary>
		/// readOk and nOutParmCount are scratch state for readxml: one records whether the current
		/// pass matched a known element, the other counts passes.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid;
		protected string gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace;
		protected string gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname;
		protected string gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		protected IGxCollection gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields=null ;
		protected string sTagName;
		protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo=null ;
		#endregion

		#region Xml serialization

		/// <summary>
		/// Serializes with XmlSerializer into memory, using sNameSpace as the default namespace.
		/// The XML declaration is left out unless includeHeader is true. The stream is rewound
		/// before being read back as a string.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
			xmlns.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, xmlns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			string result = reader.ReadToEnd();
			stream.Close();
			return result;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns at once and leaves every field unchanged.
			if (s.Trim().Length == 0)
				return;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader stringReader = new StringReader(s);
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// DTDs are ignored and no resolver is set, so the parser does not fetch external
			// resources while reading.
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			Sdtgxpl_SeriesCountPostInfo deserialized;
			using (XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings))
			{
				deserialized = (Sdtgxpl_SeriesCountPostInfo)serializer.Deserialize(xmlReader);
			}
			stringReader.Close();
			// Values are copied onto this instance rather than replacing it, so existing
			// references to it stay valid. The nested QueryInfo and field collection are taken
			// over by reference from the deserialized copy.
			this.gxTpr_Applicationnamespace = deserialized.gxTpr_Applicationnamespace;
			this.gxTpr_Objectname = deserialized.gxTpr_Objectname;
			this.gxTpr_Alt_objecttype = deserialized.gxTpr_Alt_objecttype;
			this.gxTpr_Alt_objectid = deserialized.gxTpr_Alt_objectid;
			this.gxTpr_Queryinfo = deserialized.gxTpr_Queryinfo;
			this.gxTpr_Runtimefields = deserialized.gxTpr_Runtimefields;
		}

		/// <summary>
		/// Walks the children of the current element until its matching end tag is reached or the
		/// reader stops (readResult not above 0). Each pass tests the known names in turn, and each
		/// match advances the reader, so consecutive known elements can be consumed in one pass. A
		/// pass that matches nothing appends an error to context.sSOAPErrMsg and returns minus the
		/// pass count; an unknown element met on the third pass gives -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short readResult = 1;
			sTagName = oReader.Name;
			 
			// An empty element has no children to read, so the method returns 1 without changing
			// any field.
			if (oReader.IsSimple == 0)
			{
				readResult = (short)(oReader.Read());
				nOutParmCount = 0; 
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1)) && (readResult > 0))
				{
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
					{
						gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace = oReader.Value;
						if (readResult > 0)
							readOk = 1;
						readResult=(short)(oReader.Read());


					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
					{
						gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname = oReader.Value;
						if (readResult > 0)
							readOk = 1;
						readResult=(short)(oReader.Read());


					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
					{
						gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype = oReader.Value;
						if (readResult > 0)
							readOk = 1;
						readResult=(short)(oReader.Read());


					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
					{
						// The text is parsed with "." as the decimal separator and truncated to
						// int, as in the REST setter.
						gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
						if (readResult > 0)
							readOk = 1;
						readResult=(short)(oReader.Read());


					}
					if (StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
					{
						if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo == null )
						{
							gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
						}
						// QueryInfo parses itself only when the element has content or attributes.
						// An empty <QueryInfo/> still leaves a freshly created object in place.
						if (oReader.IsSimple == 0 || oReader.AttributeCount > 0)
							readResult = gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
						if (readResult > 0)
							readOk= 1;
						// The extra Read moves past the nested element so the next test sees the
						// following sibling.
						readResult=(short)(oReader.Read());


					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
					{
						if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields == null )
						{
							gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
						}
						if (oReader.IsSimple == 0)
							readResult = gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
						if (readResult > 0)
							readOk= 1;
						readResult=(short)(oReader.Read());


					}
					// The pass count feeds the negative error code below.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML(); 
						readResult = (short) (nOutParmCount*-1);
					}
				}
			}
			return readResult ;

		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml( oWriter,  sName,  sNameSpace,  true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1 ;
			// A blank name or namespace falls back to the type's own element name and namespace.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "gxpl_SeriesCountPostInfo";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// The 10-character prefix "[*:nosend]" means the namespace is already declared by the
			// parent. No xmlns is written and the prefix is stripped, so
			// "[*:nosend]GXplorerServices" becomes "GXplorerServices".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);

			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_SeriesCountPostInfo_Applicationnamespace));
			// When the surrounding namespace differs from GXplorerServices, an xmlns attribute for
			// GXplorerServices is written after each simple child element.
			if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");

			}
			oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_SeriesCountPostInfo_Objectname));
			if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");

			}
			oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objecttype));
			if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");

			}
			// The id is written as an 8-wide whole number fully trimmed, so 42 is written as "42".
			oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_SeriesCountPostInfo_Alt_objectid), 8, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");

			}
			if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo != null)
			{
				// If the namespace matches, the nested writer gets the nosend prefix so it does
				// not declare the namespace again; otherwise it gets the plain namespace and
				// declares it.
				if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_SeriesCountPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields != null)
			{
				if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				// List items are written as "Item" elements in the same namespace choice as the
				// list itself.
				gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sNameSpace1, "Item", sNameSpace1);
			}
			oWriter.WriteEndElement();

		}
		/// <summary>
		/// Adds no members of its own. It gives the second XmlArrayItem mapping on RuntimeFields a
		/// distinct type, so "gxpl_Field" elements are read as field data.
		/// </summary>
		public class gxTv_Sdtgxpl_SeriesCountPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility:Sdtgxpl_Field {}
		#endregion
	}

	#region Rest interface
	/// <summary>
	/// Data-contract wrapper over Sdtgxpl_SeriesCountPostInfo with the six members in order 0 to 5.
	/// All reads and writes go through the typed sdt property.
	/// </summary>
	[DataContract(Name = @"gxpl_SeriesCountPostInfo", Namespace = "GXplorerServices")]
	public class Sdtgxpl_SeriesCountPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_SeriesCountPostInfo>, IRequiresSessionState
	{
		public Sdtgxpl_SeriesCountPostInfo_RESTInterface() : base()
		{	
		}

		public Sdtgxpl_SeriesCountPostInfo_RESTInterface(Sdtgxpl_SeriesCountPostInfo psdt) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name = @"ApplicationNamespace", Order = 0)]
		public string gxTpr_Applicationnamespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Applicationnamespace);
			}
			set {
				sdt.gxTpr_Applicationnamespace = value;
			}
		}

		[DataMember(Name = @"ObjectName", Order = 1)]
		public string gxTpr_Objectname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Objectname);
			}
			set {
				sdt.gxTpr_Objectname = value;
			}
		}

		[DataMember(Name = @"Alt_ObjectType", Order = 2)]
		public string gxTpr_Alt_objecttype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Alt_objecttype);
			}
			set {
				sdt.gxTpr_Alt_objecttype = value;
			}
		}

		[DataMember(Name = @"Alt_ObjectId", Order = 3)]
		public string gxTpr_Alt_objectid
		{
			get { 
				// Formatted to an 8-wide whole number and left-trimmed, so 7 comes out as "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0));
			}
			set {
				// Parsed with "." as the decimal separator and cast to int, so "3.9" is stored as
				// 3.
				sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = @"QueryInfo", Order = 4)]
		public Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
		{
			get { 
				// Reading the inner QueryInfo creates it if absent, so this always wraps a real
				// object.
				return new Sdtgxpl_QueryInfo_RESTInterface(sdt.gxTpr_Queryinfo);
			}
			set {
				sdt.gxTpr_Queryinfo = value.sdt;
			}
		}

		[DataMember(Name = @"RuntimeFields", Order = 5)]
		public GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_Field_RESTInterface>(sdt.gxTpr_Runtimefields);
			}
			set { 
				// Loads through the incoming wrapper into the existing inner collection, which the
				// inner getter creates if it is null.
				value.LoadCollection(sdt.gxTpr_Runtimefields);
			}
		}
		#endregion

		public Sdtgxpl_SeriesCountPostInfo sdt
		{
			get { 
				return (Sdtgxpl_SeriesCountPostInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before any member is set, because data-contract deserialization skips constructors.
		/// Without it, the first setter would write through a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_SeriesCountPostInfo() ;
			}
		}
	}
	#endregion
}
