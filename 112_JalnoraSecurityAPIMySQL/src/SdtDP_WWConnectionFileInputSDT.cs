/*
 * Holds a record with a numeric mode, two strings, a list of strings and a list of filter records,
 * and converts it to and from XML and JSON. XML works in two ways. ToXml and FromXml use
 * XmlSerializer, guided by the attributes on the concrete-typed collection properties. readxml and
 * writexml walk elements by name through the runtime reader and writer and hand each list to its
 * own collection methods. Both lists start as null and are created on first access through any
 * getter, and a null list is left out of writexml and ToJSON output.
 */
using System;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlInclude lets XmlSerializer recognise the filter item type when it builds a serializer for
	/// this class.
	/// </summary>
	[XmlType(TypeName =  "DP_WWConnectionFileInputSDT" , Namespace = "jalnora.security" )]
	[XmlRoot(ElementName = "DP_WWConnectionFileInputSDT")]
	[XmlInclude(typeof( SdtDP_WWConnectionFileInputSDT_Filter ))]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtDP_WWConnectionFileInputSDT : GxUserType
	{
		private static System.Collections.Hashtable mapper;
		/// <summary>
		/// The strings start empty, while both lists stay null and this constructor does not assign
		/// context.
		/// </summary>
		public SdtDP_WWConnectionFileInputSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername = "";

			gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass = "";

		}

		/// <summary>
		/// Keeps the context that is passed to each filter collection and used for readxml error
		/// text.
		/// </summary>
		public SdtDP_WWConnectionFileInputSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		#region Json
		/// <summary>
		/// Nothing in this class adds entries to the table, so each lookup returns null.
		/// </summary>
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (String)mapper[value];;
		}
		/// <summary>
		/// Serializes into memory with sNameSpace as the unprefixed default namespace, then reads
		/// the result back as a string. The lists are emitted through the XmlArray attributes on
		/// the concrete-typed properties; includeState and name are unused.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memoryStream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader} );
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add( "" , sNameSpace) ;
			serializer.Serialize(writer, this, ns);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			string xml = streamReader.ReadToEnd();
			memoryStream.Close();
			return xml;
		}

		/// <summary>
		/// Blank input is ignored. Otherwise every field is copied from a freshly deserialized
		/// object, so both lists are taken over by reference rather than merged into the current
		/// ones.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtDP_WWConnectionFileInputSDT obj;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),"jalnora.security");
			System.IO.StringReader r = new System.IO.StringReader(s);
			obj = (SdtDP_WWConnectionFileInputSDT)serializer.Deserialize(r);
			r.Close();
			SdtDP_WWConnectionFileInputSDT sdt = this;
			sdt.gxTpr_Mode = obj.gxTpr_Mode;
			sdt.gxTpr_Adminusername = obj.gxTpr_Adminusername;
			sdt.gxTpr_Adminuserpass = obj.gxTpr_Adminuserpass;
			sdt.gxTpr_Targetdirectories = obj.gxTpr_Targetdirectories;
			sdt.gxTpr_Filters = obj.gxTpr_Filters;
		}


		/// <summary>
		/// Returns 1 for an empty element or a successful read, a failing status from the reader or
		/// a list read, or the negated pass count when a child has an unexpected name.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Each check looks at the node reached after the previous read, so several
					// consecutive known children can be consumed in one pass of the loop.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						// The Mode text is parsed with a period as the decimal separator and
						// narrowed to short.
						gxTv_SdtDP_WWConnectionFileInputSDT_Mode = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AdminUserName") )
					{
						gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AdminUserPass") )
					{
						gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "TargetDirectories") )
					{
						// The list is created even when the element has no content, so after
						// reading an empty TargetDirectories element it is empty rather than null.
						if ( gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories == null )
						{
							gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							// Reads DirPath items inside the TargetDirectories wrapper; the result
							// becomes the status checked below.
							GXSoapError = (short)(gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories.readxmlcollection(oReader, "TargetDirectories", "DirPath"));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Filters") )
					{
						if ( gxTv_SdtDP_WWConnectionFileInputSDT_Filters == null )
						{
							gxTv_SdtDP_WWConnectionFileInputSDT_Filters = new GxObjectCollection( context, "DP_WWConnectionFileInputSDT.Filter", "jalnora.security", "SdtDP_WWConnectionFileInputSDT_Filter", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							// Reads Filter items inside the Filters wrapper; an empty element
							// leaves an empty list here as well.
							GXSoapError = (short)(gxTv_SdtDP_WWConnectionFileInputSDT_Filters.readxmlcollection(oReader, "Filters", "Filter"));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// This counts passes, not elements, so an unknown child met in the third pass
					// makes the result -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// Error text accumulates on the context, followed by the raw XML of the
						// unrecognized node.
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
		/// <summary>
		/// sIncludeState is not used. A blank name or namespace falls back to this record's element
		/// name and to jalnora.security.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( (string.IsNullOrEmpty(StringUtil.RTrim( sName))) )
			{
				sName =  "DP_WWConnectionFileInputSDT" ;
			}
			if ( (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) )
			{
				sNameSpace =  "jalnora.security" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker "[*:nosend]" suppresses xmlns on
			// this element and is then stripped. For example, "[*:nosend]jalnora.security" is
			// compared below as "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace =  StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Mode is formatted four characters wide with no decimals and then trimmed, so 3 is
			// written as "3".
			oWriter.WriteElement("Mode", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_WWConnectionFileInputSDT_Mode), 4, 0)));
			// When the element's namespace differs, an xmlns attribute naming jalnora.security
			// follows each simple child.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AdminUserName", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AdminUserPass", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null list writes nothing, not even an empty wrapper element.
			if ( gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories != null )
			{
				string sNameSpace1;
				// When this element already uses jalnora.security, the list gets the marker so it
				// does not repeat the declaration, turning "jalnora.security" into
				// "[*:nosend]jalnora.security". Otherwise it gets the plain namespace and declares
				// it.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				// The wrapper name TargetDirectories and the item name DirPath match what readxml
				// expects.
				gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories.writexmlcollection(oWriter, "TargetDirectories", sNameSpace1, "DirPath", sNameSpace1);
			}
			if ( gxTv_SdtDP_WWConnectionFileInputSDT_Filters != null )
			{
				string sNameSpace2;
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sNameSpace2 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace2 = "jalnora.security";
				}
				// The Filters wrapper with Filter items matches the names readxml reads.
				gxTv_SdtDP_WWConnectionFileInputSDT_Filters.writexmlcollection(oWriter, "Filters", sNameSpace2, "Filter", sNameSpace2);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// includeState is ignored. Mode and both strings are always added, and each list only when
		/// it is not null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Mode", gxTv_SdtDP_WWConnectionFileInputSDT_Mode, false);


			AddObjectProperty("AdminUserName", gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername, false);


			AddObjectProperty("AdminUserPass", gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass, false);

			if (gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories != null)
			{
				AddObjectProperty("TargetDirectories", gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories, false);
			}
			if (gxTv_SdtDP_WWConnectionFileInputSDT_Filters != null)
			{
				AddObjectProperty("Filters", gxTv_SdtDP_WWConnectionFileInputSDT_Filters, false);
			}
			return;
		}
		#endregion

		#region Properties

		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public short gxTpr_Mode
		{
			get { 
				return gxTv_SdtDP_WWConnectionFileInputSDT_Mode; 
			}
			set { 
				gxTv_SdtDP_WWConnectionFileInputSDT_Mode = value;
			}
		}

		[XmlElement(ElementName="AdminUserName")]
		[SoapElement(ElementName="AdminUserName")]
		public string gxTpr_Adminusername
		{
			get { 
				return gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername; 
			}
			set { 
				gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername = value;
			}
		}

		[SoapElement(ElementName="AdminUserPass")]
		[XmlElement(ElementName="AdminUserPass")]
		public string gxTpr_Adminuserpass
		{
			get { 
				return gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass; 
			}
			set { 
				gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass = value;
			}
		}

		/// <summary>
		/// This is the concrete-typed view that XmlSerializer uses; it maps the list to a
		/// TargetDirectories array of non-null DirPath strings.
		/// </summary>
		[SoapElement(ElementName="TargetDirectories")]
		[XmlArray(ElementName="TargetDirectories")]
		[XmlArrayItem(Type= typeof( string ), ElementName= "DirPath"  , IsNullable=false)]
		public GxSimpleCollection gxTpr_Targetdirectories_GxSimpleCollection
		{
			// Creates the list on first read so the serializer always gets one to fill or walk.
			// The cast needs the field to hold a GxSimpleCollection, which fails only if the
			// interface setter stored another IGxCollection type.
			get { 
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories; 
			}
			set {
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = new GxSimpleCollection();
				}
				gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = value;
			}
		}

		/// <summary>
		/// Hidden from XmlSerializer, this interface-typed view creates the list lazily on read and
		/// assigns plainly on write, so null can be stored through it.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Targetdirectories
		{
			get { 
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = new GxSimpleCollection();
				}
				return gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories; 
			}
			set {
				gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = value;
			}
		}

		/// <summary>
		/// After this call, writexml and ToJSON leave the list out until a getter recreates it
		/// empty.
		/// </summary>
		public void gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories_SetNull()
		{
			gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories = null;
		}

		/// <summary>
		/// Only null counts here; an empty list does not. Reading any of the list getters first
		/// turns null into an empty list, so this then returns false.
		/// </summary>
		public bool gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories_IsNull()
		{
			if (gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Items named Filter map to the base filter type and items named
		/// DP_WWConnectionFileInputSDT.Filter map to the nested subclass, so either element name
		/// deserializes into the list. On writing, XmlSerializer picks the name from each item's
		/// runtime type.
		/// </summary>
		[SoapElement(ElementName="Filters")]
		[XmlArray(ElementName="Filters")]
		[XmlArrayItem(Type= typeof( SdtDP_WWConnectionFileInputSDT_Filter ), ElementName= "Filter"  , IsNullable=false)]
		[XmlArrayItem(Type= typeof( gxTv_SdtDP_WWConnectionFileInputSDT_Filters_SdtDP_WWConnectionFileInputSDT_Filter_80compatibility ), ElementName= "DP_WWConnectionFileInputSDT.Filter"  , IsNullable=false)]
		public GxObjectCollection gxTpr_Filters_GxObjectCollection
		{
			get { 
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Filters == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Filters = new GxObjectCollection( context, "DP_WWConnectionFileInputSDT.Filter", "jalnora.security", "SdtDP_WWConnectionFileInputSDT_Filter", "Jalnora.Security.API.MySQL");
				}
				// The cast needs the field to hold a GxObjectCollection.
				return (GxObjectCollection)gxTv_SdtDP_WWConnectionFileInputSDT_Filters; 
			}
			set {
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Filters == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Filters = new GxObjectCollection( context, "DP_WWConnectionFileInputSDT.Filter", "jalnora.security", "SdtDP_WWConnectionFileInputSDT_Filter", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtDP_WWConnectionFileInputSDT_Filters = value;
			}
		}

		/// <summary>
		/// Hidden from XmlSerializer, this view uses the same lazy creation on read and a plain
		/// setter that can store null.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Filters
		{
			get { 
				if ( gxTv_SdtDP_WWConnectionFileInputSDT_Filters == null )
				{
					gxTv_SdtDP_WWConnectionFileInputSDT_Filters = new GxObjectCollection( context, "DP_WWConnectionFileInputSDT.Filter", "jalnora.security", "SdtDP_WWConnectionFileInputSDT_Filter", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtDP_WWConnectionFileInputSDT_Filters; 
			}
			set {
				gxTv_SdtDP_WWConnectionFileInputSDT_Filters = value;
			}
		}

		/// <summary>
		/// Clearing the list makes writexml and ToJSON omit it until a getter recreates it.
		/// </summary>
		public void gxTv_SdtDP_WWConnectionFileInputSDT_Filters_SetNull()
		{
			gxTv_SdtDP_WWConnectionFileInputSDT_Filters = null;
		}

		public bool gxTv_SdtDP_WWConnectionFileInputSDT_Filters_IsNull()
		{
			if (gxTv_SdtDP_WWConnectionFileInputSDT_Filters == null)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Mode stays 0 and both lists stay null; only the strings and the tag name are reset.
		/// </summary>
		public  void initialize( )
		{
			gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername = "";
			gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration

		protected short gxTv_SdtDP_WWConnectionFileInputSDT_Mode;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_WWConnectionFileInputSDT_Adminusername;
		protected string gxTv_SdtDP_WWConnectionFileInputSDT_Adminuserpass;
		protected string sTagName;
		/// <summary>
		/// The attribute records each list's item type; the field stays null until first access.
		/// </summary>
		[ObjectCollection(ItemType=typeof( string ))]
		 protected IGxCollection gxTv_SdtDP_WWConnectionFileInputSDT_Targetdirectories=null ;
		[ObjectCollection(ItemType=typeof( SdtDP_WWConnectionFileInputSDT_Filter ))]
		 protected IGxCollection gxTv_SdtDP_WWConnectionFileInputSDT_Filters=null ;

		#endregion

		/// <summary>
		/// Adds nothing to the filter type; it gives the second XmlArrayItem on the Filters
		/// property a distinct type for the alternate element name.
		/// </summary>
		public class gxTv_SdtDP_WWConnectionFileInputSDT_Filters_SdtDP_WWConnectionFileInputSDT_Filter_80compatibility : SdtDP_WWConnectionFileInputSDT_Filter
		{
			public gxTv_SdtDP_WWConnectionFileInputSDT_Filters_SdtDP_WWConnectionFileInputSDT_Filter_80compatibility() : base()
			{
			}

		}
	}
}
