/*
 * Defines two serializable data types: a container holding a collection of per-field items plus a
 * ShowDataLabelsIn text, and the item type with a field index, aggregation, average parts and
 * client-side formula settings. Each type can be serialized three ways: through XmlSerializer in
 * ToXml/FromXml, through the streaming GXXMLReader/GXXMLWriter in readxml/writexml, and to JSON
 * through AddObjectProperty. The container passes its Info collection to the collection's own
 * readxmlcollection and writexmlcollection calls. In both types, the namespace text "[*:nosend]"
 * before a namespace stops the xmlns attribute from being written. The container creates its
 * collection lazily from the stored context, so a context-built instance should be used whenever
 * the collection is touched.
 */
using System;
using System.Collections;
using System.IO;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using System.Xml.Schema;
using System.ServiceModel;
using GeneXus.Programs;
using GeneXus.XML;
namespace GXplorer.Services
{
	/// <summary>
	/// XmlInclude registers the item type so XmlSerializer can handle the Info array elements when
	/// it builds a serializer for this type.
	/// </summary>
	[XmlRoot(ElementName="gxpl_DataFieldsInfo")]
	[XmlType(TypeName="gxpl_DataFieldsInfo" , Namespace="GXplorerServices" )]
	[XmlInclude(typeof(Sdtgxpl_DataFieldsInfo_InfoItem))]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_DataFieldsInfo : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on first JsonMap call. No entries are added in this
		/// class, so JsonMap returns null for every name here.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Leaves context unset and the Info collection null. This is the constructor XmlSerializer
		/// uses when FromXml deserializes into a temporary object.
		/// </summary>
		public Sdtgxpl_DataFieldsInfo( )
		{
			gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin = "";
		}

		/// <summary>
		/// The stored context is used later to build the Info collection and to collect SOAP error
		/// text in readxml.
		/// </summary>
		public Sdtgxpl_DataFieldsInfo( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		#region Json
		#endregion
		/// <summary>
		/// Serializes the whole object with XmlSerializer, using sNameSpace as the default
		/// namespace. The name and includeState arguments are not used. When includeHeader is
		/// false, the XML declaration is left out.
		/// </summary>
		public override string ToXml( bool includeHeader ,
									  bool includeState ,
									  string name ,
									  string sNameSpace )
		{
			string sXMLData ;
			XmlSerializer serializer = new XmlSerializer( this.GetType() , sNameSpace);
			MemoryStream memoryStream = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader  });
			XmlSerializerNamespaces xmlSerializerNamespace = new XmlSerializerNamespaces();
			xmlSerializerNamespace.Add(string.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, xmlSerializerNamespace);
			// Rewinds the stream after writing, so the reader starts from the first byte instead
			// of the end.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader streamReader = new StreamReader(memoryStream);
			sXMLData = streamReader.ReadToEnd() ;
			memoryStream.Close();
			return sXMLData ;
		}

		/// <summary>
		/// Input that is empty or only whitespace leaves the object unchanged. Otherwise the text
		/// is deserialized into a temporary instance and its two properties are copied over, so
		/// this instance keeps its own context.
		/// </summary>
		public override void FromXml( string s ,
									  string name )
		{
			if ( s.Trim().Length == 0 )
				return;
			Sdtgxpl_DataFieldsInfo sdt;
			XmlSerializer serializer = new XmlSerializer(this.GetType() , "GXplorerServices");
			StringReader stringReader = new StringReader(s);
			sdt = (Sdtgxpl_DataFieldsInfo) serializer.Deserialize(stringReader);
			stringReader.Close();
			// Takes over the deserialized collection reference instead of merging items into the
			// existing collection.
			this.gxTpr_Info = sdt.gxTpr_Info;
			this.gxTpr_Showdatalabelsin = sdt.gxTpr_Showdatalabelsin;
		}

		/// <summary>
		/// Returns a positive status on success. On the first child it cannot match, it returns the
		/// negative count of loop passes so far; for example, an unknown third child gives -3. The
		/// loop stops at a node named like the opening tag that is not of NodeType 1, or when a
		/// Read returns a non-positive status.
		/// </summary>
		public override  Int16 readxml( GXXMLReader oReader ,
										string sName )
		{
			Int16 status = 1;
			this.sTagName = oReader.Name;
			// When IsSimple is not 0, nothing is read and the status stays 1, so the fields keep
			// their current values.
			if ( oReader.IsSimple == 0 )
			{
				status =  oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, this.sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( status > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Info") )
					{
						// Creates the collection only when an Info element actually appears, so a
						// missing Info element leaves the field null.
						if ( gxTv_Sdtgxpl_DataFieldsInfo_Info == null )
						{
							gxTv_Sdtgxpl_DataFieldsInfo_Info = new GxObjectCollection( context, "gxpl_DataFieldsInfo.InfoItem", "GXplorerServices", "Sdtgxpl_DataFieldsInfo_InfoItem", "GXplorer.Services"  );
						}
						if ( oReader.IsSimple == 0 )
						{
							status = gxTv_Sdtgxpl_DataFieldsInfo_Info.readxmlcollection(oReader, "Info", "InfoItem");
						}
						if ( status > 0 )
						{
							readOk = 1;
						}
						// Moves past the Info node. The ShowDataLabelsIn test below then looks at
						// the new node, so both children can be consumed in one loop pass.
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ShowDataLabelsIn") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin = oReader.Value;
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					// Counts loop passes. This count becomes the magnitude of the negative status
					// on error.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known child matched in this pass. The error text and the raw XML of the
					// node are appended to the context, and the negative status ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + this.sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						status = (short)(nOutParmCount*-1);
					}
				}
			}
			return status ;
		}
		/// <summary>
		/// Defaults to including state; the four-argument overload never reads that flag.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml( GXXMLWriter oWriter ,
									   string sName ,
									   string sNameSpace ,
									   bool sIncludeState )
		{
			String sNameSpace1;
			// A blank name or namespace falls back to the type's own element name and to
			// "GXplorerServices".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				 sName = "gxpl_DataFieldsInfo" ;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				 sNameSpace = "GXplorerServices" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" marker writes no xmlns
			// attribute, and the marker is removed. For example, "[*:nosend]GXplorerServices"
			// becomes "GXplorerServices" for the checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				 sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			if ( gxTv_Sdtgxpl_DataFieldsInfo_Info != null)
			{
				// When this element is already in GXplorerServices, the collection gets the
				// marker-prefixed namespace so it does not write the same xmlns again. Otherwise
				// it gets the plain namespace and declares it.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_DataFieldsInfo_Info.writexmlcollection(oWriter, "Info", sNameSpace1, "InfoItem", sNameSpace1);
			}
			// Always written, even when empty. Trailing spaces are trimmed.
			oWriter.WriteElement("ShowDataLabelsIn", StringUtil.RTrim( gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin));
			// When the outer namespace is not GXplorerServices, an xmlns attribute for
			// GXplorerServices is written after the child element.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Info is left out of the JSON when the collection is null. includeState is not read.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			if ( gxTv_Sdtgxpl_DataFieldsInfo_Info != null)
			{
				AddObjectProperty("Info", gxTv_Sdtgxpl_DataFieldsInfo_Info, false);
			}
			AddObjectProperty("ShowDataLabelsIn", gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin, false);
		}

		/// <summary>
		/// The Info member XmlSerializer sees. The getter creates an empty collection on demand and
		/// casts it to GxObjectCollection. The setter ends by storing value, replacing whatever the
		/// field held.
		/// </summary>
		[  SoapElement( ElementName = "Info" )]
		[  XmlArray( ElementName = "Info"  )]
		[  XmlArrayItem( ElementName = "InfoItem" , Type= typeof( Sdtgxpl_DataFieldsInfo_InfoItem ) , IsNullable=false )]
		[  XmlArrayItem( ElementName = "gxpl_DataFieldsInfo.InfoItem" , Type= typeof( gxTv_Sdtgxpl_DataFieldsInfo_Info_Sdtgxpl_DataFieldsInfo_InfoItem_80compatibility ) , IsNullable=false )]
		public GxObjectCollection gxTpr_Info_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_DataFieldsInfo_Info == null )
				{
					gxTv_Sdtgxpl_DataFieldsInfo_Info = new GxObjectCollection( context, "gxpl_DataFieldsInfo.InfoItem", "GXplorerServices", "Sdtgxpl_DataFieldsInfo_InfoItem", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_DataFieldsInfo_Info ;
			}

			set {
				if ( gxTv_Sdtgxpl_DataFieldsInfo_Info == null )
				{
					gxTv_Sdtgxpl_DataFieldsInfo_Info = new GxObjectCollection( context, "gxpl_DataFieldsInfo.InfoItem", "GXplorerServices", "Sdtgxpl_DataFieldsInfo_InfoItem", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_DataFieldsInfo_Info = value ;
			}
		}

		/// <summary>
		/// Hidden from both serializers. This getter never returns null because it creates an empty
		/// collection first, but the setter can store null.
		/// </summary>
		[  SoapIgnore]
		[  XmlIgnore]
		public IGxCollection gxTpr_Info
		{
			get {
				if ( gxTv_Sdtgxpl_DataFieldsInfo_Info == null )
				{
					gxTv_Sdtgxpl_DataFieldsInfo_Info = new GxObjectCollection( context, "gxpl_DataFieldsInfo.InfoItem", "GXplorerServices", "Sdtgxpl_DataFieldsInfo_InfoItem", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_DataFieldsInfo_Info ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_Info = (IGxCollection)(value);
			}
		}

		/// <summary>
		/// Resets Info to absent. ToJSON and writexml then skip it, and reading either Info
		/// property recreates an empty collection.
		/// </summary>
		public void gxTv_Sdtgxpl_DataFieldsInfo_Info_SetNull( )
		{
			gxTv_Sdtgxpl_DataFieldsInfo_Info = null;
			return  ;
		}

		/// <summary>
		/// Reports whether the collection is absent. Reading either Info property first turns the
		/// answer to false, because the getters create the collection.
		/// </summary>
		public bool gxTv_Sdtgxpl_DataFieldsInfo_Info_IsNull( )
		{
			if ( gxTv_Sdtgxpl_DataFieldsInfo_Info == null )
			{
				return true ;
			}
			return false ;
		}

		[  SoapElement( ElementName = "ShowDataLabelsIn" )]
		[  XmlElement( ElementName = "ShowDataLabelsIn"   )]
		public string gxTpr_Showdatalabelsin
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin = (string)(value);
			}
		}

		/// <summary>
		/// Called only by the context constructor. It blanks the text field and the remembered tag
		/// name.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin = "";
			sTagName = "";
			return  ;
		}



		/// <summary>
		/// Scratch state for readxml. readOk marks whether the current pass matched a child, and
		/// nOutParmCount counts the passes.
		/// </summary>
		protected  Int16 readOk;
		protected Int16 nOutParmCount;

		protected string gxTv_Sdtgxpl_DataFieldsInfo_Showdatalabelsin  ;
		protected string sTagName ;
		/// <summary>
		/// Tells the framework which item type the collection holds. Null means Info is absent,
		/// which is different from an empty collection.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_DataFieldsInfo_InfoItem ))]
		protected IGxCollection gxTv_Sdtgxpl_DataFieldsInfo_Info=null ;




		/// <summary>
		/// Adds nothing to the item type. It exists so the alternate XmlArrayItem name has its own
		/// Type to map to.
		/// </summary>
		public class gxTv_Sdtgxpl_DataFieldsInfo_Info_Sdtgxpl_DataFieldsInfo_InfoItem_80compatibility : GXplorer.Services.Sdtgxpl_DataFieldsInfo_InfoItem   
		{
			public  gxTv_Sdtgxpl_DataFieldsInfo_Info_Sdtgxpl_DataFieldsInfo_InfoItem_80compatibility( )
			{
			}
		}

	}
	/// <summary>
	/// One entry of the container's Info collection. Its XML element name
	/// "gxpl_DataFieldsInfo.InfoItem" matches the collection's item type name.
	/// </summary>
	[XmlType(TypeName="gxpl_DataFieldsInfo.InfoItem", Namespace="GXplorerServices" )]
	[XmlRoot(ElementName="gxpl_DataFieldsInfo.InfoItem")]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_DataFieldsInfo_InfoItem : GxUserType
	{
		private static Hashtable mapper;
		/// <summary>
		/// Only the four strings are set. The int and the three bools keep their defaults of 0 and
		/// false.
		/// </summary>
		public Sdtgxpl_DataFieldsInfo_InfoItem( )
		{
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula = "";
		}

		public Sdtgxpl_DataFieldsInfo_InfoItem( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		#region Json
		#endregion
		/// <summary>
		/// Same XmlSerializer round trip as the container's ToXml; name and includeState are not
		/// used here either.
		/// </summary>
		public override string ToXml( bool includeHeader ,
									  bool includeState ,
									  string name ,
									  string sNameSpace )
		{
			string sXMLData ;
			XmlSerializer serializer = new XmlSerializer( this.GetType() , sNameSpace);
			MemoryStream memoryStream = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader  });
			XmlSerializerNamespaces xmlSerializerNamespace = new XmlSerializerNamespaces();
			xmlSerializerNamespace.Add(string.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, xmlSerializerNamespace);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader streamReader = new StreamReader(memoryStream);
			sXMLData = streamReader.ReadToEnd() ;
			memoryStream.Close();
			return sXMLData ;
		}

		/// <summary>
		/// Deserializes into a temporary object and copies all eight properties. Blank input
		/// changes nothing.
		/// </summary>
		public override void FromXml( string s ,
									  string name )
		{
			if ( s.Trim().Length == 0 )
				return;
			Sdtgxpl_DataFieldsInfo_InfoItem sdt;
			XmlSerializer serializer = new XmlSerializer(this.GetType() , "GXplorerServices");
			StringReader stringReader = new StringReader(s);
			sdt = (Sdtgxpl_DataFieldsInfo_InfoItem) serializer.Deserialize(stringReader);
			stringReader.Close();
			this.gxTpr_Fieldnameindex = sdt.gxTpr_Fieldnameindex;
			this.gxTpr_Aggregation = sdt.gxTpr_Aggregation;
			this.gxTpr_Averagenumerator = sdt.gxTpr_Averagenumerator;
			this.gxTpr_Averagedenominator = sdt.gxTpr_Averagedenominator;
			this.gxTpr_Isaveragecomponent = sdt.gxTpr_Isaveragecomponent;
			this.gxTpr_Isclientsideformula = sdt.gxTpr_Isclientsideformula;
			this.gxTpr_Clientsideformula = sdt.gxTpr_Clientsideformula;
			this.gxTpr_Isclientsideformulaitem = sdt.gxTpr_Isclientsideformulaitem;
		}

		/// <summary>
		/// Same status protocol as the container's readxml. The eight child names are tested in a
		/// fixed order within each pass, and each matched child advances the reader before the next
		/// test.
		/// </summary>
		public override  Int16 readxml( GXXMLReader oReader ,
										string sName )
		{
			Int16 status = 1;
			this.sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				status =  oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, this.sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( status > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "FieldNameIndex") )
					{
						// Parses the text with "." as the decimal separator and then truncates it
						// to int by the cast.
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex = (int)NumberUtil.Val( oReader.Value, ".");
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Aggregation") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation = oReader.Value;
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AverageNumerator") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator = oReader.Value;
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AverageDenominator") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator = oReader.Value;
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "IsAverageComponent") )
					{
						// Only the exact texts "true" and "1" give true; any other value,
						// including an empty one, gives false.
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "IsClientSideFormula") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ClientSideFormula") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula = oReader.Value;
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "IsClientSideFormulaItem") )
					{
						gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( status > 0 )
						{
							readOk = 1;
						}
						status = oReader.Read();
					}
					// An unknown child ends the read with the negative pass count and adds error
					// text to the context.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + this.sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						status = (short)(nOutParmCount*-1);
					}
				}
			}
			return status ;
		}
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Unlike the container, a blank namespace is not replaced by a default. It is written as
		/// an xmlns attribute unless it starts with "[*:nosend]".
		/// </summary>
		public override void writexml( GXXMLWriter oWriter ,
									   string sName ,
									   string sNameSpace ,
									   bool sIncludeState )
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				 sName = "gxpl_DataFieldsInfo.InfoItem" ;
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
			// Formats the index with 8 digits and no decimals, then trims the padding. For
			// example, 42 is written as "42".
			oWriter.WriteElement("FieldNameIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex), 8, 0)));
			// After each child element, this same check writes an xmlns attribute for
			// GXplorerServices when the outer namespace differs.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("Aggregation", StringUtil.RTrim( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("AverageNumerator", StringUtil.RTrim( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("AverageDenominator", StringUtil.RTrim( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Booleans go through BoolToStr, and the text is right-trimmed before it is written.
			oWriter.WriteElement("IsAverageComponent", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("IsClientSideFormula", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ClientSideFormula", StringUtil.RTrim( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("IsClientSideFormulaItem", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// All eight values are always added, with no null checks. includeState is not read.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("FieldNameIndex", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex, false);
			AddObjectProperty("Aggregation", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation, false);
			AddObjectProperty("AverageNumerator", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator, false);
			AddObjectProperty("AverageDenominator", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator, false);
			AddObjectProperty("IsAverageComponent", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent, false);
			AddObjectProperty("IsClientSideFormula", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula, false);
			AddObjectProperty("ClientSideFormula", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula, false);
			AddObjectProperty("IsClientSideFormulaItem", gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem, false);
		}

		/// <summary>
		/// Each property below reads and writes its backing field directly, with no validation. The
		/// Soap and Xml attributes give the element names that XmlSerializer uses.
		/// </summary>
		[  SoapElement( ElementName = "FieldNameIndex" )]
		[  XmlElement( ElementName = "FieldNameIndex"   )]
		public int gxTpr_Fieldnameindex
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex = (int)(value);
			}
		}

		[  SoapElement( ElementName = "Aggregation" )]
		[  XmlElement( ElementName = "Aggregation"   )]
		public string gxTpr_Aggregation
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation = (string)(value);
			}
		}

		[  SoapElement( ElementName = "AverageNumerator" )]
		[  XmlElement( ElementName = "AverageNumerator"   )]
		public string gxTpr_Averagenumerator
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator = (string)(value);
			}
		}

		[  SoapElement( ElementName = "AverageDenominator" )]
		[  XmlElement( ElementName = "AverageDenominator"   )]
		public string gxTpr_Averagedenominator
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator = (string)(value);
			}
		}

		[  SoapElement( ElementName = "IsAverageComponent" )]
		[  XmlElement( ElementName = "IsAverageComponent"   )]
		public bool gxTpr_Isaveragecomponent
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent = value;
			}
		}

		[  SoapElement( ElementName = "IsClientSideFormula" )]
		[  XmlElement( ElementName = "IsClientSideFormula"   )]
		public bool gxTpr_Isclientsideformula
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula = value;
			}
		}

		[  SoapElement( ElementName = "ClientSideFormula" )]
		[  XmlElement( ElementName = "ClientSideFormula"   )]
		public string gxTpr_Clientsideformula
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula = (string)(value);
			}
		}

		[  SoapElement( ElementName = "IsClientSideFormulaItem" )]
		[  XmlElement( ElementName = "IsClientSideFormulaItem"   )]
		public bool gxTpr_Isclientsideformulaitem
		{
			get {
				return gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem ;
			}

			set {
				gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem = value;
			}
		}

		/// <summary>
		/// Called by the context constructor. It blanks the four strings and the tag name; the int
		/// and the bools keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator = "";
			gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula = "";
			sTagName = "";
			return  ;
		}



		protected  Int16 readOk;
		protected Int16 nOutParmCount;

		/// <summary>
		/// Zero by default and written with up to 8 digits in writexml.
		/// </summary>
		protected int gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Fieldnameindex ;
		protected string gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Aggregation  ;
		protected string gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagenumerator  ;
		protected string gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Averagedenominator  ;
		protected bool gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isaveragecomponent ;
		protected bool gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformula ;
		protected string gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Clientsideformula  ;
		protected bool gxTv_Sdtgxpl_DataFieldsInfo_InfoItem_Isclientsideformulaitem ;
		protected string sTagName ;
	}
}
