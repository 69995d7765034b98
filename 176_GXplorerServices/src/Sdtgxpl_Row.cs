/*
 * Defines a serializable row that holds a collection of gxpl_Value items under Columns plus a
 * SpecialFieldsFilled flag, and converts it to and from XML and JSON. ToXml and FromXml go through
 * the .NET XmlSerializer, using the attribute-decorated public properties. readxml and writexml
 * instead walk a GeneXus XML reader or writer element by element. The Columns collection is
 * created lazily, and the XML and JSON writers skip it while it is null. Both the lazy creation
 * and readxml's error reporting use the context field, which the parameterless constructor leaves
 * unassigned.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[XmlRootAttribute(ElementName = "gxpl_Row" )]
	[System.ServiceModel.XmlSerializerFormat]
	[Serializable]
	[XmlType(TypeName =  "gxpl_Row" , Namespace = "GXplorerServices" )]
	[XmlInclude(typeof(Sdtgxpl_Value))]
	public class Sdtgxpl_Row : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call.
		/// </summary>
		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected bool gxTv_Sdtgxpl_Row_Specialfieldsfilled;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Value ))]
		protected IGxCollection gxTv_Sdtgxpl_Row_Columns=null ;
		public Sdtgxpl_Row( )
		{
			/* Constructor for serialization */
		}

		public Sdtgxpl_Row( IGxContext context)
		{
			this.context = context;
			initialize();
		}
		#region Json
		/// <summary>
		/// Looks the name up in the static table; a name with no entry yields null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion
		/// <summary>
		/// Serializes with sNameSpace as the default namespace bound to the empty prefix, and omits
		/// the XML declaration unless includeHeader is set. It then rewinds the memory stream and
		/// reads it back as the result. The includeState and name arguments are not used.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLVal;
			XmlSerializer oXmlSer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream oStream = new MemoryStream();
			XmlWriter oWriter = XmlWriter.Create(oStream, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			oXmlSer.Serialize(oWriter, this, ns);
			oStream.Seek(0, SeekOrigin.Begin);
			StreamReader oReader = new StreamReader(oStream);
			sXMLVal = oReader.ReadToEnd();
			oStream.Close();
			return sXMLVal;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input leaves the row unchanged. Otherwise a fresh row is
			// deserialized under the fixed GXplorerServices namespace, and its two members are
			// copied over, Columns by reference.
			if (s.Trim().Length == 0) return;
			Sdtgxpl_Row oSDT;
			XmlSerializer oXmlSer = new XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader oStream = new StringReader(s);
			oSDT = (Sdtgxpl_Row)oXmlSer.Deserialize(oStream);
			oStream.Close();
			this.gxTpr_Columns = oSDT.gxTpr_Columns;
			this.gxTpr_Specialfieldsfilled = oSDT.gxTpr_Specialfieldsfilled;
		}

		/// <summary>
		/// Returns 1 at once for a simple element. Otherwise it reads child nodes until the closing
		/// tag of the starting element is reached or a read fails. The result is the last Read
		/// status or a negative pass count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Columns and SpecialFieldsFilled are tested one after the other, not as
					// alternatives. After Columns advances the reader, a following
					// SpecialFieldsFilled element is handled in the same pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Columns") )
					{
						if ( gxTv_Sdtgxpl_Row_Columns == null )
						{
							gxTv_Sdtgxpl_Row_Columns = new GxObjectCollection(context, "gxpl_Value", "GXplorerServices", "Sdtgxpl_Value", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Row_Columns.readxmlcollection(oReader, "Columns", "Value");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SpecialFieldsFilled") )
					{
						// Only the text "true" or "1" yields true; any other text, including
						// empty, yields false.
						gxTv_Sdtgxpl_Row_Specialfieldsfilled = (bool)(Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))? 1 : 0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// When neither element matched, the element name and raw XML are appended to
					// the context's SOAP error text. The result becomes minus the pass count, so
					// an unknown third element gives -3, which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError  ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sDocName;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Row";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute and has the marker stripped. For example, "[*:nosend]GXplorerServices"
			// becomes "GXplorerServices" with no attribute written.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			if ( gxTv_Sdtgxpl_Row_Columns != null )
			{
				// When the row already sits in GXplorerServices, the items get the marker so they
				// do not repeat the same xmlns declaration.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDocName = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDocName = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Row_Columns.writexmlcollection(oWriter, "Columns", sDocName, "Value", sDocName);
			}
			oWriter.WriteElement("SpecialFieldsFilled", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_Row_Specialfieldsfilled)));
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

		public override void ToJSON(bool includeState)
		{
			if ( gxTv_Sdtgxpl_Row_Columns != null )
			{
				AddObjectProperty("Columns", gxTv_Sdtgxpl_Row_Columns, false);
			}
			AddObjectProperty("SpecialFieldsFilled", gxTv_Sdtgxpl_Row_Specialfieldsfilled, false);
			return;
		}

		/// <summary>
		/// Both element names are accepted for items: "gxpl_Value" maps to the empty subclass below
		/// and "Value" maps to Sdtgxpl_Value.
		/// </summary>
		[XmlArray(ElementName="Columns")]
		[XmlArrayItem(Type = typeof( gxTv_Sdtgxpl_Row_Columns_Sdtgxpl_Value_80compatibility), ElementName= "gxpl_Value", Namespace = "GXplorerServices" , IsNullable=false)]
		[XmlArrayItem(Type = typeof( Sdtgxpl_Value), ElementName= "Value", Namespace = "GXplorerServices" , IsNullable=false)]
		[SoapElement(ElementName="Columns" )]
		public GxObjectCollection gxTpr_Columns_GxObjectCollection
		{
			// The cast requires the stored collection to be a GxObjectCollection, which the lazy
			// creation guarantees when it builds one.
			get {
				if ( gxTv_Sdtgxpl_Row_Columns == null )
				{
					gxTv_Sdtgxpl_Row_Columns = new GxObjectCollection(context, "gxpl_Value", "GXplorerServices", "Sdtgxpl_Value", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_Row_Columns ;
			}
			set {
				if ( gxTv_Sdtgxpl_Row_Columns == null )
				{
					gxTv_Sdtgxpl_Row_Columns = new GxObjectCollection(context, "gxpl_Value", "GXplorerServices", "Sdtgxpl_Value", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_Row_Columns = value;
			}
		}

		/// <summary>
		/// Hidden from XmlSerializer so Columns is serialized only once, through the property
		/// above. The getter never returns null, but the setter may store null.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Columns
		{
			get {
				if ( gxTv_Sdtgxpl_Row_Columns == null )
				{
					gxTv_Sdtgxpl_Row_Columns = new GxObjectCollection(context, "gxpl_Value", "GXplorerServices", "Sdtgxpl_Value", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_Row_Columns ;
			}
			set {
				gxTv_Sdtgxpl_Row_Columns = value;
			}
		}
		/// <summary>
		/// Because the getters create the collection on demand, these two methods are the way to
		/// clear Columns or test for its absence without creating it.
		/// </summary>
		public void gxTv_Sdtgxpl_Row_Columns_SetNull()
		{
			gxTv_Sdtgxpl_Row_Columns = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_Row_Columns_IsNull()
		{
			if ( gxTv_Sdtgxpl_Row_Columns == null )
			{
				return true ;
			}
			return false ;
		}

		[XmlElement(ElementName="SpecialFieldsFilled")]
		[SoapElement(ElementName="SpecialFieldsFilled" )]
		public bool gxTpr_Specialfieldsfilled
		{
			get {
				return gxTv_Sdtgxpl_Row_Specialfieldsfilled ;
			}
			set {
				gxTv_Sdtgxpl_Row_Specialfieldsfilled = value;
			}
		}

		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// An empty subclass that gives the serializer a distinct type for the "gxpl_Value" item
		/// element name.
		/// </summary>
		public class gxTv_Sdtgxpl_Row_Columns_Sdtgxpl_Value_80compatibility:Sdtgxpl_Value {}
	}
}
