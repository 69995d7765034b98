/*
 * Holds one property entry as an id string and a value string, and lets it move through XML,
 * SOAP-style reader/writer, JSON and REST contracts. The id, value, Initialized and both _Z
 * setters set Modified to 1, and Mode, Modified and Initialized travel only when state is
 * included. ToXml/FromXml go through XmlSerializer. readxml/writexml walk GXXMLReader/GXXMLWriter
 * element by element, and ToJSON feeds AddObjectProperty. Two REST wrapper classes expose a parent
 * SdtRepAutType and this item as string-typed data members. Each wrapper creates an empty backing
 * object before deserialization fills it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;

namespace GAM.API
{
	[XmlRoot(ElementName="RepAutType.Properties")]
	[XmlType(TypeName="RepAutType.Properties" , Namespace="GAM" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtRepAutType_Properties : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Used by serializers: sets the five strings to empty but, unlike the context constructor,
		/// leaves context and sTagName unset.
		/// </summary>
		public SdtRepAutType_Properties( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepAutType_Properties_Repauttypepropid = "";

			gxTv_SdtRepAutType_Properties_Repauttypepropvalue = "";

			gxTv_SdtRepAutType_Properties_Mode = "";
			gxTv_SdtRepAutType_Properties_Repauttypepropid_Z = "";
			gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z = "";
		}

		/// <summary>
		/// Keeps the context for readxml's error messages, records the calling assembly, then
		/// empties every string field through initialize.
		/// </summary>
		public SdtRepAutType_Properties(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// mapper is private and nothing in this class adds entries, so the Hashtable indexer
		/// returns null for any value passed in.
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
		/// PK and FKList are JSON text; the single foreign key links this row to its parent by
		/// RepId and RepAutTypeName.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Properties");
			metadata.Set("BT", "RepAutTypeProp");
			metadata.Set("PK", "[ \"RepAutTypePropId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"RepAutTypeName\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Cache of override-based serializers keyed by a (type, namespace) Tuple; Tuple compares
		/// by value, so the same pair finds the same entry, and Synchronized guards concurrent
		/// access.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser;
			// Without state, the five bookkeeping members are marked XmlIgnore, so the output
			// carries only RepAutTypePropId and RepAutTypePropValue.
			if (!includeState)
			{
				XmlAttributeOverrides or = new XmlAttributeOverrides();
				XmlAttributes ignore = new XmlAttributes();
				ignore.XmlIgnore = true;
				or.Add(this.GetType(), "gxTpr_Mode", ignore);
				or.Add(this.GetType(), "gxTpr_Modified", ignore);
				or.Add(this.GetType(), "gxTpr_Initialized", ignore);
				or.Add(this.GetType(), "gxTpr_Repauttypepropid_Z", ignore);
				or.Add(this.GetType(), "gxTpr_Repauttypepropvalue_Z", ignore);
				// An XmlSerializer built with overrides is not cached by the framework, so it is
				// kept here per type and namespace.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				// The lookup and store are separate steps, so two threads may each build a
				// serializer; the later store replaces the earlier one.
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), or, new Type[] {}, null , sNameSpace);
			}
			else
			{
				// The (Type, string) constructor is cached by the framework itself, so no local
				// cache is needed on this path.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream,settings);
			XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes elements appear unprefixed in that
			// default namespace.
			nameSpaces.Add("",sNameSpace);
			ser.Serialize(writer, this, nameSpaces);
			// The writer has filled the stream from the start; rewinding lets the reader return
			// the whole document.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader streamReader = new System.IO.StreamReader(stream);
			s = streamReader.ReadToEnd();
			stream.Close();
			return s;
		}


		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. The name argument is ignored
		/// and the namespace is fixed to GAM. Values are copied through the property setters, so
		/// the Initialized and _Z setters run after Modified is copied and set it back to 1. For
		/// example, XML with Modified 0 still leaves Modified at 1.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return ;
			SdtRepAutType_Properties deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader reader = new System.IO.StringReader(s);
			deserialized = ((SdtRepAutType_Properties)(ser.Deserialize(reader)));
			reader.Close();
			SdtRepAutType_Properties obj = this;
			obj.gxTpr_Repauttypepropid = deserialized.gxTpr_Repauttypepropid;
			obj.gxTpr_Repauttypepropvalue = deserialized.gxTpr_Repauttypepropvalue;
			obj.gxTpr_Mode = deserialized.gxTpr_Mode;
			obj.gxTpr_Modified = deserialized.gxTpr_Modified;
			obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			obj.gxTpr_Repauttypepropid_Z = deserialized.gxTpr_Repauttypepropid_Z;
			obj.gxTpr_Repauttypepropvalue_Z = deserialized.gxTpr_Repauttypepropvalue_Z;
			return ;
		}

		/// <summary>
		/// Returns a positive value when the element is read to its closing node. When IsSimple is
		/// nonzero, the element is not entered and 1 is returned. If a pass of the loop matches no
		/// known element, it returns the negated pass count. For example, an unknown element met on
		/// the second pass gives -2, and the loop stops because ret is no longer positive.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short ret = 1;

			sTagName = (String)(oReader.Name) ;
			if ( oReader.IsSimple == 0 )
			{
				ret = oReader.Read();
				nOutParmCount = 0;
				// Continues until a node named like the opening tag whose NodeType is not 1 is
				// reached, or until a read returns zero or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( ret > 0 ) )
				{
					readOk = 0;
					// The ifs are tested one after another against the current node. Because each
					// match advances the reader, one pass can consume several consecutive elements
					// when they arrive in the written order.
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepAutTypePropId") )
					{
						gxTv_SdtRepAutType_Properties_Repauttypepropid = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepAutTypePropValue") )
					{
						gxTv_SdtRepAutType_Properties_Repauttypepropvalue = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtRepAutType_Properties_Mode = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// Parsed with "." as the decimal separator and cast to short. Assigning
						// the field directly keeps the Modified value from the XML, unlike
						// FromXml.
						gxTv_SdtRepAutType_Properties_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtRepAutType_Properties_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepAutTypePropId_Z") )
					{
						gxTv_SdtRepAutType_Properties_Repauttypepropid_Z = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepAutTypePropValue_Z") )
					{
						gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					// Counts loop passes, not elements, so the negative error code reflects
					// passes.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// The raw XML of the unmatched node is appended to the context's SOAP
						// error text for diagnosis.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						ret = (short)(nOutParmCount*-1);
					}
				}
			}
			return ret ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			// The shorter overload always includes state.
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				// A blank or trailing-space-only name falls back to the fixed element name.
				sName = "RepAutType.Properties";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" suppresses the outer xmlns
			// and is stripped. For example, "[*:nosend]GAM" becomes "GAM", so the children also
			// get no xmlns.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("RepAutTypePropId", StringUtil.RTrim( gxTv_SdtRepAutType_Properties_Repauttypepropid));
			// Each child element carries xmlns="GAM" only when the effective namespace differs
			// from GAM.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RepAutTypePropValue", StringUtil.RTrim( gxTv_SdtRepAutType_Properties_Repauttypepropvalue));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepAutType_Properties_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				// The short is formatted four wide with no decimals and then trimmed, so 1 is
				// written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepAutType_Properties_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepAutType_Properties_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("RepAutTypePropId_Z", StringUtil.RTrim( gxTv_SdtRepAutType_Properties_Repauttypepropid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
				oWriter.WriteElement("RepAutTypePropValue_Z", StringUtil.RTrim( gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z));
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// The parameterless form always includes state.
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RepAutTypePropId", gxTv_SdtRepAutType_Properties_Repauttypepropid, false);
			AddObjectProperty("RepAutTypePropValue", gxTv_SdtRepAutType_Properties_Repauttypepropvalue, false);
			// Only the id and value are emitted without state; the remaining five members follow
			// only when includeState is true.
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtRepAutType_Properties_Mode, false);

				AddObjectProperty("Modified", gxTv_SdtRepAutType_Properties_Modified, false);

				AddObjectProperty("Initialized", gxTv_SdtRepAutType_Properties_Initialized, false);

				AddObjectProperty("RepAutTypePropId_Z", gxTv_SdtRepAutType_Properties_Repauttypepropid_Z, false);

				AddObjectProperty("RepAutTypePropValue_Z", gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z, false);

			}
			return;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Assigning the id marks the entry modified; the Mode and Modified setters are the only
		/// ones that leave the flag alone.
		/// </summary>
		[  XmlElement(ElementName="RepAutTypePropId")]
		[  SoapElement(ElementName="RepAutTypePropId" )]
		public string gxTpr_Repauttypepropid
		{
			get {
				return gxTv_SdtRepAutType_Properties_Repauttypepropid ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Repauttypepropid = value;
				gxTv_SdtRepAutType_Properties_Modified = 1;
			}
		}

		[  SoapElement(ElementName="RepAutTypePropValue" )]
		[  XmlElement(ElementName="RepAutTypePropValue"   )]
		public string gxTpr_Repauttypepropvalue
		{
			get {
				return gxTv_SdtRepAutType_Properties_Repauttypepropvalue ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Repauttypepropvalue = value;
				gxTv_SdtRepAutType_Properties_Modified = 1;
			}
		}


		[  SoapElement(ElementName="Mode" )]
		[  XmlElement(ElementName="Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtRepAutType_Properties_Mode ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Mode = value;
			}
		}

		/// <summary>
		/// Resets Mode to empty; the matching IsNull always reports false, since an empty string
		/// stands for null here.
		/// </summary>
		public void gxTv_SdtRepAutType_Properties_Mode_SetNull()
		{
			gxTv_SdtRepAutType_Properties_Mode = "";
			return  ;
		}

		public bool gxTv_SdtRepAutType_Properties_Mode_IsNull()
		{
			return false ;
		}

		[  SoapElement(ElementName="Modified" )]
		[  XmlElement(ElementName="Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtRepAutType_Properties_Modified ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Modified = value;
			}
		}

		/// <summary>
		/// Resets the flag to 0 directly, without going through a setter.
		/// </summary>
		public void gxTv_SdtRepAutType_Properties_Modified_SetNull()
		{
			gxTv_SdtRepAutType_Properties_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtRepAutType_Properties_Modified_IsNull()
		{
			return false ;
		}

		[  SoapElement(ElementName="Initialized" )]
		[  XmlElement(ElementName="Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtRepAutType_Properties_Initialized ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Initialized = value;
				gxTv_SdtRepAutType_Properties_Modified = 1;
			}
		}

		/// <summary>
		/// Resets the field directly, so unlike the Initialized setter it does not raise Modified.
		/// </summary>
		public void gxTv_SdtRepAutType_Properties_Initialized_SetNull()
		{
			gxTv_SdtRepAutType_Properties_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtRepAutType_Properties_Initialized_IsNull()
		{
			return false ;
		}

		[  SoapElement(ElementName="RepAutTypePropId_Z" )]
		[  XmlElement(ElementName="RepAutTypePropId_Z"   )]
		public string gxTpr_Repauttypepropid_Z
		{
			get {
				return gxTv_SdtRepAutType_Properties_Repauttypepropid_Z ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Repauttypepropid_Z = value;
				gxTv_SdtRepAutType_Properties_Modified = 1;
			}
		}

		public void gxTv_SdtRepAutType_Properties_Repauttypepropid_Z_SetNull()
		{
			gxTv_SdtRepAutType_Properties_Repauttypepropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepAutType_Properties_Repauttypepropid_Z_IsNull()
		{
			return false ;
		}

		[  SoapElement(ElementName="RepAutTypePropValue_Z" )]
		[  XmlElement(ElementName="RepAutTypePropValue_Z"   )]
		public string gxTpr_Repauttypepropvalue_Z
		{
			get {
				return gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z ;
			}
			set {
				gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z = value;
				gxTv_SdtRepAutType_Properties_Modified = 1;
			}
		}

		public void gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z_SetNull()
		{
			gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z_IsNull()
		{
			return false ;
		}
		#endregion

		/// <summary>
		/// Only strings are reset; the short fields keep their default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepAutType_Properties_Repauttypepropid = "";
			gxTv_SdtRepAutType_Properties_Repauttypepropvalue = "";
			gxTv_SdtRepAutType_Properties_Mode = "";
			gxTv_SdtRepAutType_Properties_Repauttypepropid_Z = "";
			gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z = "";
			sTagName = "";
		}


		#region Private Properties
		/// <summary>
		/// Modified is 0 or 1 when set by this class, but readxml and FromXml copy whatever number
		/// arrives. readOk, nOutParmCount and sTagName are scratch state for readxml, which makes
		/// one instance's readxml calls share them.
		/// </summary>
		private short gxTv_SdtRepAutType_Properties_Modified ;
		private short gxTv_SdtRepAutType_Properties_Initialized ;
		private short readOk;
		private short nOutParmCount;
		private string gxTv_SdtRepAutType_Properties_Repauttypepropid ;
		private string gxTv_SdtRepAutType_Properties_Mode ;
		private string gxTv_SdtRepAutType_Properties_Repauttypepropid_Z ;
		private string sTagName;
		private string gxTv_SdtRepAutType_Properties_Repauttypepropvalue ;
		private string gxTv_SdtRepAutType_Properties_Repauttypepropvalue_Z ;
		private Assembly constructorCallingAssembly;
		#endregion
	}
	#region Rest interface
	/// <summary>
	/// Contract view of SdtRepAutType in which every scalar travels as a string or bool and is
	/// converted on each get and set.
	/// </summary>
	[DataContractAttribute(Name="RepAutType", Namespace="GAM")]
	public class SdtRepAutType_RESTInterface : GxGenericCollectionItem<SdtRepAutType>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepAutType_RESTInterface( ) : base()
		{
		}

		public SdtRepAutType_RESTInterface( SdtRepAutType psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMemberAttribute(Name="RepId" , Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get { 
				// Formatted nine wide with no decimals, then left-trimmed, so 42 becomes "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set { 
				// Parsed with "." as separator and cast to int.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMemberAttribute(Name="RepAutTypeName" , Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypename
		{
			get { 
				// Trailing spaces are removed on read only; values are stored as received.
				return StringUtil.RTrim( sdt.gxTpr_Repauttypename);
			}

			set { 
				sdt.gxTpr_Repauttypename = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeId" , Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypeid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Repauttypeid);
			}

			set { 
				sdt.gxTpr_Repauttypeid = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeFun" , Order=3 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypefun
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Repauttypefun);
			}

			set { 
				sdt.gxTpr_Repauttypefun = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeIsEna" , Order=4 )]
		[GxSeudo()]
		public bool gxTpr_Repauttypeisena
		{
			get { 
				return sdt.gxTpr_Repauttypeisena;
			}

			set { 
				sdt.gxTpr_Repauttypeisena = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeDsc" , Order=5 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypedsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Repauttypedsc);
			}

			set { 
				sdt.gxTpr_Repauttypedsc = value;
			}

		}

		[DataMemberAttribute(Name="Property", Order=6)]
		public  GxGenericCollection<GAM.API.SdtRepAutType_Properties_RESTInterface> gxTpr_Property
		{
			get {
				// Each read wraps the parent's collection in a new GxGenericCollection, while a
				// write loads the incoming items into the existing collection.
				return new GxGenericCollection<SdtRepAutType_Properties_RESTInterface>(sdt.gxTpr_Property);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Property);
			}
		}

		[DataMemberAttribute(Name="RepAutTypeCreDate" , Order=7 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypecredate
		{
			get { 
				// Date-times are converted to text on read and parsed back on write by the
				// DateTimeUtil helpers.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repauttypecredate);
			}

			set { 
				sdt.gxTpr_Repauttypecredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMemberAttribute(Name="RepAutTypeCreUser" , Order=8 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypecreuser
		{
			get { 
				// Passed through untrimmed, unlike the description and name fields.
				return sdt.gxTpr_Repauttypecreuser;
			}

			set { 
				sdt.gxTpr_Repauttypecreuser = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeUpdDate" , Order=9 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypeupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Repauttypeupddate);
			}

			set { 
				sdt.gxTpr_Repauttypeupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMemberAttribute(Name="RepAutTypeUpdUser" , Order=10 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypeupduser
		{
			get { 
				return sdt.gxTpr_Repauttypeupduser;
			}

			set { 
				sdt.gxTpr_Repauttypeupduser = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypeDscLocalized" , Order=11 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypedsclocalized
		{
			get { 
				return sdt.gxTpr_Repauttypedsclocalized;
			}

			set { 
				sdt.gxTpr_Repauttypedsclocalized = value;
			}

		}

		/// <summary>
		/// Computed by getHash on the first read while md5Hash is null and then cached. Later
		/// changes to sdt do not refresh it, and a set replaces the cached text.
		/// </summary>
		[DataMemberAttribute( Name = "gx_md5_hash", Order = 30)]
			public string Hash
			{
			get {
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash=  getHash();
				}
				return md5Hash;
			}
			set { md5Hash = value;}
		}

		private string md5Hash;
		#endregion

		#region Rest Attributes
		/// <summary>
		/// Typed view over the base class's Sdt; both wrappers read and write their fields through
		/// it.
		/// </summary>
		public SdtRepAutType sdt
		{
			get { 
				return (SdtRepAutType)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so sdt is null when members start
		/// arriving; this creates an empty parent so the setters have a target.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepAutType() ;
			}
		}
		#endregion
	}

	/// <summary>
	/// Contract view of one property entry: the id is right-trimmed on read, and the value is
	/// returned as stored.
	/// </summary>
	[DataContractAttribute(Name="RepAutType.Properties", Namespace="GAM")]
	public class SdtRepAutType_Properties_RESTInterface : GxGenericCollectionItem<SdtRepAutType_Properties>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepAutType_Properties_RESTInterface( ) : base()
		{
		}

		public SdtRepAutType_Properties_RESTInterface( SdtRepAutType_Properties psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMemberAttribute(Name="RepAutTypePropId" , Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypepropid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Repauttypepropid);
			}

			set { 
				sdt.gxTpr_Repauttypepropid = value;
			}

		}

		[DataMemberAttribute(Name="RepAutTypePropValue" , Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Repauttypepropvalue
		{
			get { 
				// Returned untrimmed, so spaces at the end of the value are kept.
				return sdt.gxTpr_Repauttypepropvalue;
			}

			set { 
				sdt.gxTpr_Repauttypepropvalue = value;
			}

		}

		#endregion

		#region Rest Attributes
		public SdtRepAutType_Properties sdt
		{
			get { 
				return (SdtRepAutType_Properties)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Same safeguard as the parent wrapper: an empty entry exists before the id and value
		/// setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepAutType_Properties() ;
			}
		}
		#endregion
	}
	#endregion
}
