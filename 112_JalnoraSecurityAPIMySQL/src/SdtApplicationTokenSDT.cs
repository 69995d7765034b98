/*
 * Holds an application token: a GUID, a name, a description, two child collections (descriptions
 * and token elements) and a numeric application id. The token converts to and from XML on two
 * separate paths. ToXml and FromXml use the .NET XmlSerializer, driven by the attributes on the
 * gxTpr_ properties. readxml and writexml walk elements by hand through the GeneXus reader and
 * writer. ToJSON adds the values as properties on the base object. Both collections stay null
 * until a getter, readxml or a setter fills them, and writexml and ToJSON leave out any collection
 * that is still null.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	[Serializable]
	[XmlInclude(typeof(SdtApplicationTokenElementSDT))]
	[XmlType(TypeName="ApplicationTokenSDT" , Namespace="jalnora.security" )]
	[XmlInclude(typeof(SdtDescriptionSDT))]
	[XmlSerializerFormat]
	[XmlRoot(ElementName="ApplicationTokenSDT")]
	public class SdtApplicationTokenSDT : GxUserType
	{
		/// <summary>
		/// Used when no context is available, as XmlSerializer does. It sets the three strings to
		/// empty, leaves context unset, and keeps both collections null and ApplicationId at 0.
		/// </summary>
		public SdtApplicationTokenSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtApplicationTokenSDT_Guid = "";
			gxTv_SdtApplicationTokenSDT_Name = "";
			gxTv_SdtApplicationTokenSDT_Description = "";
		}
		/// <summary>
		/// The context is stored before initialize runs, and every collection created lazily
		/// afterwards receives this same context.
		/// </summary>
		public SdtApplicationTokenSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}
		#region Json
		/// <summary>
		/// The table is static, so all instances share it. Nothing in this class adds entries, so
		/// the lookup in JsonMap returns null for any key.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// The XML document is written into memory with the given namespace as the default
		/// namespace, with no prefix, because of the empty-prefix entry. The root element name
		/// comes from the XmlRoot attribute. includeHeader only decides whether the XML declaration
		/// is omitted.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer = new XmlSerializer(GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter xmlWriter = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, ns);
			// Rewinds to the start so the reader returns everything the serializer wrote, not the
			// empty remainder after the write position.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			string result = reader.ReadToEnd();
			stream.Close();
			return result;
		}

		/// <summary>
		/// Input that is empty or only whitespace returns at once and leaves every field unchanged.
		/// Otherwise a separate instance is deserialized, and its six values are copied onto this
		/// object, which keeps its own identity. The collection references themselves replace this
		/// object's collections.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			XmlSerializer serializer = new XmlSerializer(GetType(), "jalnora.security");
			StringReader strReader = new StringReader(s);
			SdtApplicationTokenSDT deserialized = (SdtApplicationTokenSDT)(serializer.Deserialize(strReader));
			strReader.Close();
			SdtApplicationTokenSDT obj = this;
			obj.gxTpr_Guid = deserialized.gxTpr_Guid;
			obj.gxTpr_Name = deserialized.gxTpr_Name;
			obj.gxTpr_Description = deserialized.gxTpr_Description;
			obj.gxTpr_Descriptions = deserialized.gxTpr_Descriptions;
			obj.gxTpr_Elements = deserialized.gxTpr_Elements;
			obj.gxTpr_Applicationid = deserialized.gxTpr_Applicationid;
		}

		/// <summary>
		/// Reads the children of the current element until its matching end tag and returns a
		/// positive value on success. On the first unrecognized child, it appends a message to
		/// context.sSOAPErrMsg and returns minus the number of loop passes so far. For example, an
		/// unknown third child gives -3. An empty element (IsSimple nonzero) returns 1 and changes
		/// nothing.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop keeps going while the node is not the closing tag of sTagName, meaning
				// either a different name or an element start (node type 1), and while no read has
				// failed.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// The branches below are separate ifs, not else-ifs. After one branch advances
					// the reader, a later branch can match the next sibling in the same pass, so
					// elements in declared order may all be consumed in one iteration. readOk
					// records whether any branch matched.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtApplicationTokenSDT_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtApplicationTokenSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
					{
						gxTv_SdtApplicationTokenSDT_Description = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Descriptions") )
					{
						if ( gxTv_SdtApplicationTokenSDT_Descriptions == null )
						{
							// The collection is created on first sight of its element, and the
							// field's context is passed in so that items can be built.
							gxTv_SdtApplicationTokenSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
						}
						// An empty Descriptions element leaves the collection created but with no
						// items.
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = (short)(gxTv_SdtApplicationTokenSDT_Descriptions.readxmlcollection(oReader, "Descriptions", "Item"));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Elements") )
					{
						if ( gxTv_SdtApplicationTokenSDT_Elements == null )
						{
							gxTv_SdtApplicationTokenSDT_Elements = new GxObjectCollection( context, "ApplicationTokenElementSDT", "jalnora.security", "SdtApplicationTokenElementSDT", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = (short)(gxTv_SdtApplicationTokenSDT_Elements.readxmlcollection(oReader, "Elements", "Item"));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
					{
						// Parsed as a number with "." as the decimal separator, then cast to long,
						// which drops any fraction: "12.7" becomes 12.
						gxTv_SdtApplicationTokenSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No branch matched this pass, so the element is unknown. The raw XML of that
					// node is kept in the error message for diagnosis.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			// A blank name or namespace falls back to the type's own element name and to
			// jalnora.security.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "ApplicationTokenSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute, and the marker is then stripped: "[*:nosend]jalnora.security" becomes
			// "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationTokenSDT_Guid));
			// Each child gets its own xmlns only when the enclosing namespace is not
			// jalnora.security.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationTokenSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtApplicationTokenSDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null collection writes no element at all. When the outer namespace is already
			// jalnora.security, the nosend marker stops the collection from repeating the xmlns
			// attribute.
			if ( gxTv_SdtApplicationTokenSDT_Descriptions != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtApplicationTokenSDT_Descriptions.writexmlcollection(oWriter, "Descriptions", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_SdtApplicationTokenSDT_Elements != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtApplicationTokenSDT_Elements.writexmlcollection(oWriter, "Elements", sNameSpace1, "Item", sNameSpace1);
			}
			// Formatted with a width of 12 and no decimals, then trimmed, so an id of 42 is
			// written as "42".
			oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationTokenSDT_Applicationid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// includeState is not consulted. Strings are added as stored, without the right-trim that
		/// writexml applies, and null collections are left out.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtApplicationTokenSDT_Guid, false);


			AddObjectProperty("Name", gxTv_SdtApplicationTokenSDT_Name, false);


			AddObjectProperty("Description", gxTv_SdtApplicationTokenSDT_Description, false);

			if (gxTv_SdtApplicationTokenSDT_Descriptions != null)
			{
				AddObjectProperty("Descriptions", gxTv_SdtApplicationTokenSDT_Descriptions, false);
			}
			if (gxTv_SdtApplicationTokenSDT_Elements != null)
			{
				AddObjectProperty("Elements", gxTv_SdtApplicationTokenSDT_Elements, false);
			}
			AddObjectProperty("ApplicationId", gxTv_SdtApplicationTokenSDT_Applicationid, false);
		}
		#endregion
		#region Properties
		[XmlElement(ElementName="GUID")]
		[SoapElement(ElementName="GUID" )]
		public string gxTpr_Guid
		{
			get { 
				return gxTv_SdtApplicationTokenSDT_Guid; 
			}
			set { 
				gxTv_SdtApplicationTokenSDT_Guid = value;
			}
		}
		[XmlElement(ElementName="Name")]
		[SoapElement(ElementName="Name" )]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtApplicationTokenSDT_Name; 
			}
			set { 
				gxTv_SdtApplicationTokenSDT_Name = value;
			}
		}
		[XmlElement(ElementName="Description")]
		[SoapElement(ElementName="Description" )]
		public string gxTpr_Description
		{
			get { 
				return gxTv_SdtApplicationTokenSDT_Description; 
			}
			set { 
				gxTv_SdtApplicationTokenSDT_Description = value;
			}
		}
		/// <summary>
		/// This is the view of Descriptions that XmlSerializer uses. The getter creates the
		/// collection so the serializer has somewhere to add items. The two XmlArrayItem entries
		/// accept children named either Item or DescriptionSDT. The setter ends by storing the
		/// value it was given.
		/// </summary>
		[XmlArray(ElementName="Descriptions")]
		[XmlArrayItem(Type=typeof(SdtDescriptionSDT ), ElementName="Item"  , Namespace="jalnora.security", IsNullable=false)]
		[SoapElement(ElementName="Descriptions" )]
		[XmlArrayItem(Type=typeof( gxTv_SdtApplicationTokenSDT_Descriptions_SdtDescriptionSDT_80compatibility), ElementName="DescriptionSDT"  , Namespace="jalnora.security", IsNullable=false)]
		public GxObjectCollection gxTpr_Descriptions_GxObjectCollection
		{
			get {
				if ( gxTv_SdtApplicationTokenSDT_Descriptions == null )
				{
					gxTv_SdtApplicationTokenSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtApplicationTokenSDT_Descriptions ;
			}
			set {
				if ( gxTv_SdtApplicationTokenSDT_Descriptions == null )
				{
					gxTv_SdtApplicationTokenSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtApplicationTokenSDT_Descriptions = value;
			}

		}
		/// <summary>
		/// This is the code-facing view, hidden from XML serialization. The getter never returns
		/// null because it creates an empty collection on demand. The setter accepts null, after
		/// which writexml and ToJSON skip Descriptions until the next get.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public  IGxCollection gxTpr_Descriptions
		{
			get {
				if ( gxTv_SdtApplicationTokenSDT_Descriptions == null )
				{
					gxTv_SdtApplicationTokenSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtApplicationTokenSDT_Descriptions ;
			}
			set {
				gxTv_SdtApplicationTokenSDT_Descriptions = value;
			}

		}
		/// <summary>
		/// IsNull reads the field directly, so unlike the getter it never creates a collection, and
		/// it reports true after SetNull or before first use.
		/// </summary>
		public void gxTv_SdtApplicationTokenSDT_Descriptions_SetNull()
		{
			gxTv_SdtApplicationTokenSDT_Descriptions = null;
		}
		public bool gxTv_SdtApplicationTokenSDT_Descriptions_IsNull()
		{
			if ( gxTv_SdtApplicationTokenSDT_Descriptions == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// This mirrors the Descriptions property for the token elements: it is created on get, and
		/// children named either Item or ApplicationTokenElementSDT are accepted.
		/// </summary>
		[XmlArray(ElementName="Elements")]
		[XmlArrayItem( typeof( gxTv_SdtApplicationTokenSDT_Elements_SdtApplicationTokenElementSDT_80compatibility), ElementName="ApplicationTokenElementSDT"  , Namespace="jalnora.security", IsNullable=false)]
		[SoapElement(ElementName="Elements" )]
		[XmlArrayItem( typeof(SdtApplicationTokenElementSDT ), ElementName="Item"  , Namespace="jalnora.security", IsNullable=false)]
		public GxObjectCollection gxTpr_Elements_GxObjectCollection
		{
			get {
				if ( gxTv_SdtApplicationTokenSDT_Elements == null )
				{
					gxTv_SdtApplicationTokenSDT_Elements = new GxObjectCollection( context, "ApplicationTokenElementSDT", "jalnora.security", "SdtApplicationTokenElementSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtApplicationTokenSDT_Elements ;
			}
			set {
				if ( gxTv_SdtApplicationTokenSDT_Elements == null )
				{
					gxTv_SdtApplicationTokenSDT_Elements = new GxObjectCollection( context, "ApplicationTokenElementSDT", "jalnora.security", "SdtApplicationTokenElementSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtApplicationTokenSDT_Elements = value;
			}

		}
		/// <summary>
		/// Like gxTpr_Descriptions, the getter never returns null, while the setter may store null,
		/// which hides Elements from writexml and ToJSON.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public  IGxCollection gxTpr_Elements
		{
			get {
				if ( gxTv_SdtApplicationTokenSDT_Elements == null )
				{
					gxTv_SdtApplicationTokenSDT_Elements = new GxObjectCollection( context, "ApplicationTokenElementSDT", "jalnora.security", "SdtApplicationTokenElementSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtApplicationTokenSDT_Elements ;
			}
			set {
				gxTv_SdtApplicationTokenSDT_Elements = value;
			}

		}
		public void gxTv_SdtApplicationTokenSDT_Elements_SetNull()
		{
			gxTv_SdtApplicationTokenSDT_Elements = null;
		}
		public bool gxTv_SdtApplicationTokenSDT_Elements_IsNull()
		{
			if ( gxTv_SdtApplicationTokenSDT_Elements == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="ApplicationId" )]
		[XmlElement(ElementName="ApplicationId"   )]
		public long gxTpr_Applicationid
		{
			get {
				return gxTv_SdtApplicationTokenSDT_Applicationid; 
			}
			set { 
				gxTv_SdtApplicationTokenSDT_Applicationid = value;
			}
		}

		#endregion

		/// <summary>
		/// These subclasses are the XmlArrayItem types registered for the alternate item names
		/// DescriptionSDT and ApplicationTokenElementSDT, so children with those names deserialize
		/// into these types.
		/// </summary>
		public class gxTv_SdtApplicationTokenSDT_Descriptions_SdtDescriptionSDT_80compatibility:SdtDescriptionSDT
		{
		}
		public class gxTv_SdtApplicationTokenSDT_Elements_SdtApplicationTokenElementSDT_80compatibility:SdtApplicationTokenElementSDT
		{
		}
		#region Initialization

		/// <summary>
		/// Resets the three strings and the tag name only. The collections and ApplicationId keep
		/// whatever values they hold.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtApplicationTokenSDT_Guid = "";
			gxTv_SdtApplicationTokenSDT_Name = "";
			gxTv_SdtApplicationTokenSDT_Description = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration

		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml, held as instance
		/// fields rather than locals.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtApplicationTokenSDT_Applicationid;
		protected string gxTv_SdtApplicationTokenSDT_Guid;
		protected string gxTv_SdtApplicationTokenSDT_Name;
		protected string gxTv_SdtApplicationTokenSDT_Description;
		protected string sTagName;
		[ObjectCollection(ItemType=typeof(SdtDescriptionSDT))]
		protected IGxCollection gxTv_SdtApplicationTokenSDT_Descriptions=null;
		[ObjectCollection(ItemType=typeof(SdtApplicationTokenElementSDT))]
		protected IGxCollection gxTv_SdtApplicationTokenSDT_Elements=null;
		#endregion
	}
}
