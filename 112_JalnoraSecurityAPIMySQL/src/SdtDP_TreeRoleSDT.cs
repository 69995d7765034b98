/*
 * Models one node of a role tree: a GUID, a numeric Id, a Name, a Description and a nested
 * collection of child nodes of the same type, with conversion to and from XML and JSON. XML is
 * handled two ways: ToXml and FromXml go through the framework XmlSerializer, driven by the
 * property attributes, while readxml and writexml walk the elements through the GeneXus reader and
 * writer and recurse into Children through the collection's own read and write methods. The
 * children collection is created on first access, and while it is null it is left out of both XML
 * and JSON output. A second class wraps a node for REST data contracts, exposing its fields as
 * trimmed strings.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.IO;
using GeneXus.Metadata;
using System.Runtime.Serialization;
using GeneXus.Programs;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="DP_TreeRoleSDT")]
	[XmlType(TypeName="DP_TreeRoleSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlInclude(typeof(SdtDP_TreeRoleSDT))]
	[System.ServiceModel.XmlSerializerFormatAttribute()]
	public class SdtDP_TreeRoleSDT : GxUserType
	{
		/// <summary>
		/// The XmlSerializer uses this constructor; it leaves context null, so a children
		/// collection created later through the lazy getters is built with a null context.
		/// </summary>
		public SdtDP_TreeRoleSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_TreeRoleSDT_Guid = "";

			gxTv_SdtDP_TreeRoleSDT_Name = "";

			gxTv_SdtDP_TreeRoleSDT_Description = "";

		}

		/// <summary>
		/// initialize also resets sTagName, which the parameterless constructor leaves null.
		/// </summary>
		public SdtDP_TreeRoleSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Nothing here ever adds entries to this table, which is shared by all instances, so
		/// JsonMap returns null for every name.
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
		/// The name and includeState arguments are not used; includeHeader only decides whether the
		/// XML declaration is written, and the given namespace is bound to the default prefix.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLStringRet;
			XmlSerializer serializer = new XmlSerializer(GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			serializer.Serialize(writer, this, ns);
			// The stream must be rewound after writing, or ReadToEnd would start at the end and
			// return an empty string.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader sreader = new StreamReader(stream);
			sXMLStringRet = sreader.ReadToEnd();
			stream.Close();
			return sXMLStringRet ;
		}

		/// <summary>
		/// Blank input returns at once and leaves the fields unchanged; otherwise a new node is
		/// deserialized and its values are copied in, and its children collection is taken over by
		/// reference.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtDP_TreeRoleSDT obj;
			XmlSerializer serializer = new XmlSerializer(GetType(), "jalnora.security") ;
			System.IO.StringReader sreader = new System.IO.StringReader(s) ;
			obj = (SdtDP_TreeRoleSDT) serializer.Deserialize(sreader);
			sreader.Close();
			this.gxTpr_Guid = obj.gxTpr_Guid;
			this.gxTpr_Id = obj.gxTpr_Id;
			this.gxTpr_Name = obj.gxTpr_Name;
			this.gxTpr_Description = obj.gxTpr_Description;
			this.gxTpr_Children = obj.gxTpr_Children;
			return  ;
		}

		/// <summary>
		/// Returns a positive value on success, or the negated loop-pass count when an element is
		/// not recognized; for example, an unknown first child gives nOutParmCount 1 and a result
		/// of -1, which ends the loop.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop stops at the closing tag that matches the start tag; a start node with
				// the same name, such as a nested child, does not stop it.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// The five name checks run in sequence within one pass, and each match
					// advances the reader, so consecutive known elements can all be consumed in a
					// single pass.
					if ( StringUtil.StrCmp2( oReader.LocalName, "GUID") )
					{
						gxTv_SdtDP_TreeRoleSDT_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Id") )
					{
						// The value is parsed with "." as the decimal separator and then cast to
						// long.
						gxTv_SdtDP_TreeRoleSDT_Id = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
					{
						gxTv_SdtDP_TreeRoleSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Description") )
					{
						gxTv_SdtDP_TreeRoleSDT_Description = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Children") )
					{
						// Reaching a Children element always leaves the collection non-null, even
						// when the element holds no items.
						if ( gxTv_SdtDP_TreeRoleSDT_Children == null )
						{
							gxTv_SdtDP_TreeRoleSDT_Children = new GxObjectCollection( context, "DP_TreeRoleSDT", "jalnora.security", "SdtDP_TreeRoleSDT", "Jalnora.Security.API.MySQL");
						}
						// Items are read only when the element is not simple; either way the
						// reader then moves past it.
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_SdtDP_TreeRoleSDT_Children.readxmlcollection(oReader, "Children", "Child");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched nothing appends the tag name and the raw XML to the
					// context's SOAP error text.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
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
		/// A namespace starting with the 10-character "[*:nosend]" marker suppresses the xmlns
		/// attribute on the outer element, and the marker is stripped before the comparisons below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string oXmlns;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_TreeRoleSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtDP_TreeRoleSDT_Guid));
			// When the outer namespace is not jalnora.security, an xmlns attribute for
			// jalnora.security is written after each field element.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Id is formatted to width 12 with no decimals and then trimmed, so 42 is written as
			// "42".
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_TreeRoleSDT_Id), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtDP_TreeRoleSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtDP_TreeRoleSDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A collection that exists but is empty still produces a Children element; when the
			// namespace matches, the marker tells the children not to repeat the xmlns attribute.
			if ( gxTv_SdtDP_TreeRoleSDT_Children != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					oXmlns = "[*:nosend]jalnora.security";
				}
				else
				{
					oXmlns = "jalnora.security";
				}
				gxTv_SdtDP_TreeRoleSDT_Children.writexmlcollection(oWriter, "Children", oXmlns, "Child", oXmlns);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// includeState is not used; Children is added only when the collection is non-null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtDP_TreeRoleSDT_Guid, false);

			AddObjectProperty("Id", gxTv_SdtDP_TreeRoleSDT_Id, false);

			AddObjectProperty("Name", gxTv_SdtDP_TreeRoleSDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtDP_TreeRoleSDT_Description, false);
			if (gxTv_SdtDP_TreeRoleSDT_Children != null)
			{
				AddObjectProperty("Children", gxTv_SdtDP_TreeRoleSDT_Children, false);
			}
		}

		[  SoapElement( ElementName = "GUID" )]
		[  XmlElement( ElementName = "GUID"   )]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtDP_TreeRoleSDT_Guid ;
			}

			set {
				gxTv_SdtDP_TreeRoleSDT_Guid = value;
			}
		}

		[  SoapElement( ElementName = "Id" )]
		[  XmlElement( ElementName = "Id"   )]
		public long gxTpr_Id
		{
			get {
				return gxTv_SdtDP_TreeRoleSDT_Id ;
			}

			set {
				gxTv_SdtDP_TreeRoleSDT_Id = value;
			}
		}

		[  SoapElement( ElementName = "Name" )]
		[  XmlElement( ElementName = "Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtDP_TreeRoleSDT_Name ;
			}

			set {
				gxTv_SdtDP_TreeRoleSDT_Name = value;
			}
		}

		[  SoapElement( ElementName = "Description" )]
		[  XmlElement( ElementName = "Description"   )]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtDP_TreeRoleSDT_Description ;
			}

			set {
				gxTv_SdtDP_TreeRoleSDT_Description = value;
			}
		}

		/// <summary>
		/// The XmlSerializer reads and writes children through this property and accepts items
		/// named either Child or DP_TreeRoleSDT. The getter casts, so a collection of another
		/// IGxCollection type stored through gxTpr_Children makes it throw InvalidCastException.
		/// </summary>
		[  SoapElement( ElementName = "Children" )]
		[XmlArrayItemAttribute( ElementName= "DP_TreeRoleSDT" , Type= typeof( gxTv_SdtDP_TreeRoleSDT_Children_SdtDP_TreeRoleSDT_80compatibility ), Namespace = "jalnora.security" , IsNullable=false )]
		[XmlArrayItemAttribute( ElementName= "Child" , Type= typeof( SdtDP_TreeRoleSDT ), Namespace = "jalnora.security" , IsNullable=false )]
		[XmlArray( ElementName = "Children"  )]
		public GxObjectCollection gxTpr_Children_GxObjectCollection
		{
			get {
				if ( gxTv_SdtDP_TreeRoleSDT_Children == null )
				{
					gxTv_SdtDP_TreeRoleSDT_Children = new GxObjectCollection(context, "DP_TreeRoleSDT", "jalnora.security", "SdtDP_TreeRoleSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtDP_TreeRoleSDT_Children ;
			}

			set {
				if ( gxTv_SdtDP_TreeRoleSDT_Children == null )
				{
					gxTv_SdtDP_TreeRoleSDT_Children = new GxObjectCollection(context, "DP_TreeRoleSDT", "jalnora.security", "SdtDP_TreeRoleSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtDP_TreeRoleSDT_Children =  value;
			}
		}

		/// <summary>
		/// Reading this property always creates the collection, which makes Children_IsNull false
		/// and adds Children to later XML and JSON output.
		/// </summary>
		[  SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Children
		{
			get {
				if ( gxTv_SdtDP_TreeRoleSDT_Children == null )
				{
					gxTv_SdtDP_TreeRoleSDT_Children = new GxObjectCollection(context, "DP_TreeRoleSDT", "jalnora.security", "SdtDP_TreeRoleSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtDP_TreeRoleSDT_Children ;
			}

			set {
				gxTv_SdtDP_TreeRoleSDT_Children =  value;
			}
		}

		/// <summary>
		/// Nulling the collection removes Children from XML and JSON output until it is read again.
		/// </summary>
		public void gxTv_SdtDP_TreeRoleSDT_Children_SetNull()
		{
			gxTv_SdtDP_TreeRoleSDT_Children = null;
			return  ;
		}

		public bool gxTv_SdtDP_TreeRoleSDT_Children_IsNull()
		{
			if (gxTv_SdtDP_TreeRoleSDT_Children == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Empty subclass serving only as the alternate item type, so that DP_TreeRoleSDT elements
		/// inside Children are accepted.
		/// </summary>
		public class gxTv_SdtDP_TreeRoleSDT_Children_SdtDP_TreeRoleSDT_80compatibility:SdtDP_TreeRoleSDT {}
		#region Initialization

		public void initialize( )
		{
			gxTv_SdtDP_TreeRoleSDT_Guid = "";

			gxTv_SdtDP_TreeRoleSDT_Name = "";

			gxTv_SdtDP_TreeRoleSDT_Description = "";

			sTagName = "";
		}

		#endregion

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml, kept on the instance
		/// between passes of its loop.
		/// </summary>
		protected short readOk;

		protected short nOutParmCount;

		protected long gxTv_SdtDP_TreeRoleSDT_Id;

		protected string gxTv_SdtDP_TreeRoleSDT_Guid;

		protected string gxTv_SdtDP_TreeRoleSDT_Name;

		protected string gxTv_SdtDP_TreeRoleSDT_Description;

		protected string sTagName;

		/// <summary>
		/// Stays null until it is read, set or filled by readxml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtDP_TreeRoleSDT ))]
		protected IGxCollection gxTv_SdtDP_TreeRoleSDT_Children =null ;
	}

	/// <summary>
	/// Each property reads and writes straight through the wrapped node, with the member order
	/// fixed by DataMember.
	/// </summary>
	[DataContract(Name = @"DP_TreeRoleSDT", Namespace = "jalnora.security")]
	public class SdtDP_TreeRoleSDT_RESTInterface : GxGenericCollectionItem<SdtDP_TreeRoleSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_TreeRoleSDT_RESTInterface(): base()
		{
		}

		public SdtDP_TreeRoleSDT_RESTInterface( SdtDP_TreeRoleSDT psdt ): base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name = "GUID", Order = 0)]
		public  string gxTpr_Guid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}

			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name = "Id", Order = 1)]
		public  string gxTpr_Id
		{
			get { 
				// Id is exposed as a string: it is formatted to width 12 and left-trimmed on read,
				// and on write it is parsed with "." as the decimal separator.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
			}

			set { 
				sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "Name", Order = 2)]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "Description", Order = 3)]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}

			set { 
				sdt.gxTpr_Description = value;
			}
		}

		[DataMember(Name = "Children", Order = 4)]
		public  GxGenericCollection<SdtDP_TreeRoleSDT_RESTInterface> gxTpr_Children
		{
			get { 
				// Each read builds a new wrapper collection over the node's children, which also
				// creates the underlying collection if it is null.
				return new GxGenericCollection<SdtDP_TreeRoleSDT_RESTInterface>(sdt.gxTpr_Children) ;
			}

			set { 
				// The incoming wrapper collection is loaded into the node's own collection rather
				// than replacing it.
				value.LoadCollection(sdt.gxTpr_Children);
			}
		}
		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt slot.
		/// </summary>
		public SdtDP_TreeRoleSDT sdt
		{
			get { 
				return (SdtDP_TreeRoleSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so without this hook sdt would
		/// be null when the property setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_TreeRoleSDT() ;
			}
		}
	}
}
