/*
 * Holds an index key made of a first data field name and a collection of remaining index orders,
 * and converts it to and from XML, JSON and a REST data contract. ToXml and FromXml go through the
 * .NET XmlSerializer, which is driven by the attributes on the public properties. readxml and
 * writexml walk the XML by hand through the GeneXus reader and writer. All of these paths use the
 * same two backing fields, and the collection is created on first access by most getters. The REST
 * wrapper at the end holds one instance and forwards every property to it.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.XML;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GXplorer.Services
{
	/// <summary>
	/// The root and type name contain a dot, so serialized XML uses "gxpl_Index.Key" instead of the
	/// class name. XmlInclude lets the serializer handle the order items held in the collection.
	/// </summary>
	[XmlRoot(ElementName="gxpl_Index.Key")]
	[XmlType(TypeName="gxpl_Index.Key" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof(Sdtgxpl_IndexOrder))]
	public class Sdtgxpl_Index_Key : GxUserType
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper's checkSdt need this parameterless form. It assigns
		/// no context.
		/// </summary>
		public Sdtgxpl_Index_Key( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Index_Key_Firstdatafield = "";

		}

		/// <summary>
		/// Keeps the context for the collection created later and for readxml's error messages,
		/// then resets the strings.
		/// </summary>
		public Sdtgxpl_Index_Key( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper ;
		/// <summary>
		/// The static map is created empty and nothing in this class adds to it, so every lookup
		/// returns null.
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
		/// Serializes into memory with sNameSpace as the unprefixed default namespace. Passing
		/// includeHeader false drops the XML declaration.
		/// </summary>
		public override  string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer oXmlSerializer =
				new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter oXmlWriter =
				System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration=!includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			oXmlSerializer.Serialize(oXmlWriter, this, ns);
			// Rewinds so the reader starts at the first written byte and not at the end of the
			// stream.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sReader = new System.IO.StreamReader(stream);
			sXml= sReader.ReadToEnd();
			stream.Close();
			return sXml;
		}

		/// <summary>
		/// Empty or whitespace-only text leaves the object unchanged. Otherwise the text becomes a
		/// temporary instance whose two values are copied into this one, so existing references see
		/// them. The collection reference itself is taken over from the temporary instance.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0)
				return;
			Sdtgxpl_Index_Key obj;
			XmlSerializer oXmlSerializer =
				new XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sReader =
				new System.IO.StringReader(s);
			obj = (Sdtgxpl_Index_Key)oXmlSerializer.Deserialize(sReader);
			sReader.Close();
			Sdtgxpl_Index_Key sdt= this;
			sdt.gxTpr_Firstdatafield = obj.gxTpr_Firstdatafield;
			sdt.gxTpr_Remainingorders = obj.gxTpr_Remainingorders;
			return;
		}
		#endregion


		/// <summary>
		/// Reads the element's children until the reader is back on a node with the starting tag
		/// name. Each pass tests the current node for FirstDataField and then RemainingOrders, so
		/// two consecutive children can be consumed in one pass. A self-closing element returns 1
		/// with nothing read. If a pass matches nothing, the tag and raw XML are appended to
		/// context.sSOAPErrMsg and the status becomes minus the pass count; an unknown third child
		/// gives -3, which ends the loop.
		/// </summary>
		public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			Int16 oStatus = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				oStatus = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( oStatus > 0 ) )
				{
				   readOk = 0;
				   if ( StringUtil.StrCmp2(oReader.LocalName, "FirstDataField") )
				   {
					  gxTv_Sdtgxpl_Index_Key_Firstdatafield = oReader.Value;
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   if ( StringUtil.StrCmp2(oReader.LocalName, "RemainingOrders") )
				   {
					  if ( gxTv_Sdtgxpl_Index_Key_Remainingorders == null )
					  {
						 gxTv_Sdtgxpl_Index_Key_Remainingorders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
					  }
					  // A self-closing RemainingOrders leaves the collection empty but still
					  // counts as read.
					  if ( oReader.IsSimple == 0 )
					  {
						 oStatus = gxTv_Sdtgxpl_Index_Key_Remainingorders.readxmlcollection(oReader, "RemainingOrders", "Item");
					  }
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   nOutParmCount = (short)(nOutParmCount+1);
				   if ( readOk == 0 )
				   {
					  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
					  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					  oStatus = (short)(nOutParmCount*-1);
				   }
				}
			}
			return  oStatus ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{
			string ns;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName )) )   // No GXtag defined for this element.
			{
				sName = "gxpl_Index.Key";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker "[*:nosend]" suppresses xmlns on
			// this element. The marker is then stripped, so "[*:nosend]GXplorerServices" becomes
			// "GXplorerServices" for the checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("FirstDataField", StringUtil.RTrim( gxTv_Sdtgxpl_Index_Key_Firstdatafield));
			// An xmlns for GXplorerServices is written after FirstDataField only when the outer
			// namespace differs.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_Index_Key_Remainingorders != null )
			{
				// When the namespaces already match, the collection receives the marked form, the
				// same marker stripped above. A null collection writes no RemainingOrders element
				// at all.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
				   ns = "[*:nosend]GXplorerServices";
				}
				else
				{
				   ns = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Index_Key_Remainingorders.writexmlcollection(oWriter, "RemainingOrders", ns, "Item", ns);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			 ToJSON(true) ;
		}

		/// <summary>
		/// FirstDataField is always emitted, but RemainingOrders only once the collection exists.
		/// Reading gxTpr_Remainingorders first creates it, which makes it appear.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("FirstDataField", gxTv_Sdtgxpl_Index_Key_Firstdatafield, false);


			if (gxTv_Sdtgxpl_Index_Key_Remainingorders != null)
			{
				AddObjectProperty("RemainingOrders", gxTv_Sdtgxpl_Index_Key_Remainingorders, false);
			}
		}

		[SoapElement(ElementName="FirstDataField" )]
		[XmlElement(ElementName="FirstDataField"  )]
		public string gxTpr_Firstdatafield
		{
			get {
				return gxTv_Sdtgxpl_Index_Key_Firstdatafield ;
			}
			set {
				gxTv_Sdtgxpl_Index_Key_Firstdatafield = value;
			}
		}

		/// <summary>
		/// Through the compatibility subclass below, items are accepted under the element name
		/// "gxpl_IndexOrder" as well as "Item".
		/// </summary>
		[SoapElement(ElementName="RemainingOrders" )]
		[XmlArray(ElementName="RemainingOrders"  )]
		[XmlArrayItemAttribute(Type=typeof( gxTv_Sdtgxpl_Index_Key_Remainingorders_Sdtgxpl_IndexOrder_80compatibility ), ElementName="gxpl_IndexOrder"  , Namespace="GXplorerServices" , IsNullable=false)]
		[XmlArrayItemAttribute(Type=typeof( Sdtgxpl_IndexOrder ), ElementName="Item"  , Namespace="GXplorerServices" , IsNullable=false)]
		public GxObjectCollection gxTpr_Remainingorders_GxObjectCollection
		{
			// The getter creates an empty collection when there is none, so the serializer never
			// sees null here.
			get {
				if ( gxTv_Sdtgxpl_Index_Key_Remainingorders == null )
				{
					gxTv_Sdtgxpl_Index_Key_Remainingorders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_Index_Key_Remainingorders ;
			}
			set {
				if ( gxTv_Sdtgxpl_Index_Key_Remainingorders == null )
				{
					gxTv_Sdtgxpl_Index_Key_Remainingorders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_Index_Key_Remainingorders = value;
			}
		}

		/// <summary>
		/// This interface-typed view is hidden from both serializers. FromXml and the REST wrapper
		/// use it, and its getter also creates the collection on demand.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Remainingorders
		{
			get {
				if ( gxTv_Sdtgxpl_Index_Key_Remainingorders == null )
				{
					gxTv_Sdtgxpl_Index_Key_Remainingorders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_Index_Key_Remainingorders ;
			}
			set {
				gxTv_Sdtgxpl_Index_Key_Remainingorders = value;
			}
		}

		/// <summary>
		/// After SetNull, IsNull reports true until any getter recreates the collection.
		/// </summary>
		public void gxTv_Sdtgxpl_Index_Key_Remainingorders_SetNull( )
		{
			gxTv_Sdtgxpl_Index_Key_Remainingorders=null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_Index_Key_Remainingorders_IsNull( )
		{
			if (gxTv_Sdtgxpl_Index_Key_Remainingorders==null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Resets FirstDataField and the tag name used by readxml, leaving the collection as it is.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_Index_Key_Firstdatafield = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// This empty subclass gives the item name "gxpl_IndexOrder" its own type in the
		/// XmlArrayItem mapping.
		/// </summary>
		public class gxTv_Sdtgxpl_Index_Key_Remainingorders_Sdtgxpl_IndexOrder_80compatibility:Sdtgxpl_IndexOrder
		{}
		protected Int16 readOk;
		protected Int16 nOutParmCount;
		protected String gxTv_Sdtgxpl_Index_Key_Firstdatafield;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
		protected IGxCollection gxTv_Sdtgxpl_Index_Key_Remainingorders=null ;
		protected string sTagName;
		#endregion
	}
	#region Rest interface

	/// <summary>
	/// Data-contract wrapper for REST that keeps the key object in the base class's Sdt and
	/// forwards every get and set to it.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name=@"gxpl_Index.Key", Namespace="GXplorerServices")]
    public class Sdtgxpl_Index_Key_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Index_Key>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Index_Key_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_Index_Key_RESTInterface( Sdtgxpl_Index_Key psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[System.Runtime.Serialization.DataMemberAttribute(Name="FirstDataField", Order=0)]
		public  String gxTpr_Firstdatafield
		{
			get { 
				// Trailing blanks are trimmed only on output; set stores the value as given.
				return StringUtil.RTrim( sdt.gxTpr_Firstdatafield); 

			}
			set { 
				sdt.gxTpr_Firstdatafield = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RemainingOrders", Order=1)]
		public GxGenericCollection<Sdtgxpl_IndexOrder_RESTInterface> gxTpr_Remainingorders
		{
			get { 
				// Each get wraps the current collection in a new REST collection. Set loads the
				// incoming items into the existing collection, creating it if needed, and does not
				// replace it.
				return new GxGenericCollection<Sdtgxpl_IndexOrder_RESTInterface>(sdt.gxTpr_Remainingorders);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Remainingorders);
			}
		}

		#endregion

		public Sdtgxpl_Index_Key sdt
		{
			get { 
				return (Sdtgxpl_Index_Key)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the data contract serializer fills the properties, so their setters have a
		/// key object to write into.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Index_Key() ;
			}
		}
	}
	#endregion
}
