/*
 * Holds a filter made of two string lists, Included and Excluded, plus a DefaultAction string, and
 * converts it to and from XML, JSON and a data-contract REST shape. ToXml and FromXml go through
 * XmlSerializer, which sees each list through a GxSimpleCollection property as an Included or
 * Excluded element of Value items. readxml and writexml walk the same elements by hand with the
 * GeneXus reader and writer. Both lists stay null until a getter or readxml creates them, and
 * writexml and ToJSON skip a null list, so an untouched list is left out of the output. The REST
 * wrapper below reads and writes every property through the wrapped instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.IO;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;

namespace GXplorer.Services
{
	[XmlRoot(ElementName="gxpl_Filter.NotNullValues")]
	[XmlType(TypeName="gxpl_Filter.NotNullValues" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_Filter_NotNullValues : GxUserType
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper's deserialization hook build instances with this
		/// constructor, which leaves context unset; readxml writes its errors to context, so
		/// readxml needs an instance built with the context constructor.
		/// </summary>
		public Sdtgxpl_Filter_NotNullValues( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction = "";
		}

		public Sdtgxpl_Filter_NotNullValues(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Shared by all instances and created empty on the first JsonMap call; while it holds no
		/// entries, the lookup returns null for any name.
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
		/// Serializes this instance into memory and reads it back as a string. The XML declaration
		/// is written only when includeHeader is true. The empty prefix is bound to sNameSpace, so
		/// elements come out unprefixed in that namespace.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream()
			    , ms = stream;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms,
			new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			s.Serialize(writer , this, ns);
			// The serializer leaves the stream positioned at its end, so it must be rewound or
			// ReadToEnd would return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			string xml = sr.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Blank or whitespace-only input returns without touching this instance. Otherwise a
		/// temporary instance is deserialized with the fixed GXplorerServices namespace, and its
		/// list references and default action are assigned to this one, so this instance ends up
		/// sharing the temporary's list objects.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader stringReader = new StringReader(s);
			Sdtgxpl_Filter_NotNullValues sdt;						
			sdt = (Sdtgxpl_Filter_NotNullValues) ser.Deserialize(stringReader);
			stringReader.Close();
			Sdtgxpl_Filter_NotNullValues thisObj = this;
			thisObj.gxTpr_Included= sdt.gxTpr_Included;
			thisObj.gxTpr_Excluded= sdt.gxTpr_Excluded;
			thisObj.gxTpr_Defaultaction= sdt.gxTpr_Defaultaction;
		}

		/// <summary>
		/// Records the opening tag name, then reads child nodes until the reader reaches a node
		/// with that same name that is not an element (the end tag) or a read fails. A matched
		/// block advances the reader, and the following checks then test the new node, so one pass
		/// can consume several fields. Returns 1 for a simple element, otherwise the last read
		/// result, or minus the pass count when a child is not recognised.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short ret = 1;
			sTagName = (string) oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				ret = oReader.Read();
				nOutParmCount = 0;
				// NodeType 1 is an element start. A nested element that happens to share the outer
				// name therefore does not end the loop; only the matching end node does.
				while ( ( (GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( ret > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp(oReader.LocalName, "Included") == 0 )
					{
						if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included == null )
						{
							gxTv_Sdtgxpl_Filter_NotNullValues_Included = new GxSimpleCollection();
						}
						// The list object is created even when the element is simple, so a simple
						// Included element leaves an empty list rather than null.
						if ( oReader.IsSimple == 0 )
						{
							ret = gxTv_Sdtgxpl_Filter_NotNullValues_Included.readxmlcollection(oReader, "Included", "Value");
						}
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Excluded") == 0 )
					{
						if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded == null )
						{
							gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							ret = gxTv_Sdtgxpl_Filter_NotNullValues_Excluded.readxmlcollection(oReader, "Excluded", "Value");
						}
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DefaultAction") == 0 )
					{
						// The text is stored as given, without trimming; writexml and the REST
						// getter right-trim it on the way out.
						gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction = oReader.Value;
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// Only an unrecognised node reaches this branch. Example: if the third pass
					// meets an unknown element, its tag name and raw XML are appended to
					// context.sSOAPErrMsg, and ret becomes -3, which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = (string)(context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ));
						context.sSOAPErrMsg = (string)(context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML( ));
						ret = (short)(nOutParmCount*-1);
					}
				}
			}
			return ret ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// An empty name falls back to the type's element name. A namespace that starts with the
		/// ten-character marker "[*:nosend]" suppresses the xmlns attribute and has the marker
		/// stripped. For example, "[*:nosend]GXplorerServices" writes no attribute and continues as
		/// "GXplorerServices".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Filter.NotNullValues";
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
			if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included != null )
			{
				// When the parent element is already in GXplorerServices, the marker is added so
				// that the list elements do not repeat the same xmlns attribute.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Filter_NotNullValues_Included.writexmlcollection(oWriter, "Included", sNameSpace1, "Value", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Filter_NotNullValues_Excluded.writexmlcollection(oWriter, "Excluded", sNameSpace1, "Value", sNameSpace1);
			}
			// DefaultAction is written even when it is empty, unlike the lists, which are written
			// only when they are non-null.
			oWriter.WriteElement("DefaultAction", StringUtil.RTrim( gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// Each non-null list is added as an object property, and DefaultAction is always added,
		/// untrimmed.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included != null )
			{
				AddObjectProperty("Included", gxTv_Sdtgxpl_Filter_NotNullValues_Included, false);
			}
			if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded != null )
			{
				AddObjectProperty("Excluded", gxTv_Sdtgxpl_Filter_NotNullValues_Excluded, false);
			}
			AddObjectProperty("DefaultAction", gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction, false);
		}

		/// <summary>
		/// XmlSerializer reads and writes the list through this property. The getter creates an
		/// empty list on demand, so the serializer never sees null. The cast throws
		/// InvalidCastException if the field holds an IGxCollection of another kind, assigned
		/// through gxTpr_Included.
		/// </summary>
		[XmlArray(ElementName="Included")]
		[XmlArrayItemAttribute(Type = typeof(string), ElementName="Value" , IsNullable=false )]
		[SoapElement(ElementName="Included" )]
		public GxSimpleCollection gxTpr_Included_GxSimpleCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Included = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Filter_NotNullValues_Included;
			}

			set { 
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Included = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Filter_NotNullValues_Included = (GxSimpleCollection)(value);
			}

		}

		/// <summary>
		/// The program-facing view, hidden from XmlSerializer. Reading it creates the list, so even
		/// a read makes the list appear in later output. Assigning null restores the omitted state.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Included
		{
			get {
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Included == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Included = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Filter_NotNullValues_Included;
			}
			set {
				gxTv_Sdtgxpl_Filter_NotNullValues_Included = value;
			}
		}

		/// <summary>
		/// After this call writexml and ToJSON leave Included out, until the next getter call
		/// recreates it as empty.
		/// </summary>
		public void gxTv_Sdtgxpl_Filter_NotNullValues_Included_SetNull()
		{
			gxTv_Sdtgxpl_Filter_NotNullValues_Included = null;
		}

		/// <summary>
		/// Tests the field directly, so, unlike the getters, it never creates the list.
		/// </summary>
		public bool gxTv_Sdtgxpl_Filter_NotNullValues_Included_IsNull()
		{
			if (gxTv_Sdtgxpl_Filter_NotNullValues_Included == null) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same rules as the Included pair above, applied to Excluded.
		/// </summary>
		[XmlArray(ElementName="Excluded")]
		[XmlArrayItemAttribute(Type = typeof(string), ElementName="Value" , IsNullable=false )]
		[SoapElement(ElementName="Excluded" )]
		public GxSimpleCollection gxTpr_Excluded_GxSimpleCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Filter_NotNullValues_Excluded;
			}

			set { 
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = (GxSimpleCollection)(value);
			}

		}

		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Excluded
		{
			get {
				if ( gxTv_Sdtgxpl_Filter_NotNullValues_Excluded == null )
				{
					gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Filter_NotNullValues_Excluded;
			}
			set {
				gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = value;
			}
		}

		public void gxTv_Sdtgxpl_Filter_NotNullValues_Excluded_SetNull()
		{
			gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = null;
		}

		public bool gxTv_Sdtgxpl_Filter_NotNullValues_Excluded_IsNull()
		{
			if (gxTv_Sdtgxpl_Filter_NotNullValues_Excluded == null) {
				return true;
			}
			return false;
		}
		[SoapElement(ElementName="DefaultAction")]
		[XmlElement(ElementName="DefaultAction")]
		public string gxTpr_Defaultaction
		{
			get {
				return gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction;
			}

			set {
				gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction = value;
			}

		}

		/// <summary>
		/// Called only by the context constructor; it resets DefaultAction and the tag name used by
		/// readxml.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction = "";
			sTagName = "";
			return  ;
		}

		#region Declaration
		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml. They are held per
		/// instance, so concurrent readxml calls on one instance would overwrite each other's
		/// values.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgxpl_Filter_NotNullValues_Defaultaction ;
		/// <summary>
		/// Starts as null, which means that Included is omitted from XML and JSON.
		/// </summary>
		[ObjectCollection(ItemType=typeof( string ))]
		protected IGxCollection gxTv_Sdtgxpl_Filter_NotNullValues_Included = null;
		[ObjectCollection(ItemType=typeof( string ))]
		protected IGxCollection gxTv_Sdtgxpl_Filter_NotNullValues_Excluded = null;
		protected string sTagName;
		#endregion
	}

	/// <summary>
	/// A data-contract view for REST. It holds no field state of its own, so every property reads
	/// and writes the wrapped Sdtgxpl_Filter_NotNullValues.
	/// </summary>
	[DataContractAttribute(Name="gxpl_Filter.NotNullValues", Namespace="GXplorerServices")]
	public class Sdtgxpl_Filter_NotNullValues_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_Filter_NotNullValues>, IRequiresSessionState
	{
		public Sdtgxpl_Filter_NotNullValues_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Filter_NotNullValues_RESTInterface(GXplorer.Services.Sdtgxpl_Filter_NotNullValues psdt) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// The getter goes through gxTpr_Included, so it creates an empty list when none exists,
		/// and it casts that list to GxSimpleCollection.
		/// </summary>
		[DataMemberAttribute(Name="Included", Order=0)]
		public  GxSimpleCollection gxTpr_Included
		{
			get { 
				return (GxSimpleCollection)sdt.gxTpr_Included;
			}
			set { 
				sdt.gxTpr_Included = value;
			}
		}

		[DataMemberAttribute(Name="Excluded", Order=1)]
		public  GxSimpleCollection gxTpr_Excluded
		{
			get { 
				return (GxSimpleCollection)sdt.gxTpr_Excluded;
			}
			set { 
				sdt.gxTpr_Excluded = value;
			}
		}

		[DataMemberAttribute(Name="DefaultAction", Order=2)]
		public  string gxTpr_Defaultaction
		{
			// Right-trimmed on the way out; the setter stores the value untrimmed.
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Defaultaction);
			}
			set { 
				sdt.gxTpr_Defaultaction = value;
			}
		}

		#endregion

		#region Other Methods / Properties
		/// <summary>
		/// A typed view over the base class's Sdt; the cast fails if Sdt holds another type.
		/// </summary>
		public Sdtgxpl_Filter_NotNullValues sdt
		{
			get { 
				return (Sdtgxpl_Filter_NotNullValues)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so the wrapped instance can be null
		/// before the property setters run. This hook supplies a blank instance, which has no
		/// context, for the setters to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new GXplorer.Services.Sdtgxpl_Filter_NotNullValues();
			}
		}
		#endregion
	}
}
