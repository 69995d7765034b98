/*
 * Models a line made of one gxpl_Header and a Columns collection of gxpl_Subtotal items, and
 * converts it to and from XML and JSON. ToXml and FromXml go through the .NET XmlSerializer,
 * guided by the Xml attributes on the properties. readxml and writexml instead walk the GeneXus
 * XML reader and writer element by element and hand Header and Columns to those types' own readers
 * and writers. Both members start null and are created when their property is first read, so
 * merely reading a property changes what writexml and ToJSON emit. The REST wrapper classes at the
 * end expose Line and Lineset to data contract serialization by delegating to the wrapped objects.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Resources;
using System.Xml;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[XmlRoot(ElementName="gxpl_Line")]
	[XmlType(TypeName="gxpl_Line" , Namespace="GXplorerServices" )]
	[XmlInclude(typeof(Sdtgxpl_Header))]
	[XmlInclude(typeof(Sdtgxpl_Subtotal))]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_Line : GxUserType
	{
		private static System.Collections.Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		public Sdtgxpl_Line( )
		{
			/* Constructor for serialization */
		}

		public Sdtgxpl_Line(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		override public string JsonMap(string value)
		{
			// The shared map is created on the first call. A name with no entry yields null from
			// the Hashtable indexer.
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}

		#endregion Json

		#region Xml Serializers
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;

			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.IO.MemoryStream stream = memoryStream;

			System.Xml.XmlWriter xmlWriter;
			System.Xml.Serialization.XmlSerializerNamespaces lookup;

			System.IO.StreamReader streamReader;

			System.Xml.XmlWriterSettings xmlwSettings = new System.Xml.XmlWriterSettings();
			// The XML declaration is written only when includeHeader is true.
			xmlwSettings.OmitXmlDeclaration = !includeHeader;
			xmlWriter = XmlWriter.Create(stream, xmlwSettings);

			lookup = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			lookup.Add(String.Empty, sNameSpace);

			serializer.Serialize(xmlWriter, this, lookup);
			// The stream must be rewound before reading back; otherwise ReadToEnd starts at the
			// end and returns an empty string.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			streamReader = new System.IO.StreamReader(memoryStream);

			sXml = streamReader.ReadToEnd();
			memoryStream.Close();

			return sXml;
		}


		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns early and leaves the current Header and
			// Columns untouched.
			if (s.Trim().Length==0) return;

			Sdtgxpl_Line deserialized;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sReader = new System.IO.StringReader(s);
			// The serializer builds a separate instance. Only its Header and Columns are then
			// assigned onto this object.
			deserialized = (Sdtgxpl_Line)serializer.Deserialize(sReader);

			sReader.Close();
			Sdtgxpl_Line obj = this;
			obj.gxTpr_Header = deserialized.gxTpr_Header;
			obj.gxTpr_Columns = deserialized.gxTpr_Columns;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The opening tag name is kept so that the loop can recognise the matching end tag.
			sTagName = oReader.Name;
			// A simple element has no children to read, so the method returns 1 and leaves both
			// members as they were.
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Reading continues until a node has the opening tag's name and is not node type
				// 1, or until a read reports failure.
				while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && (GXSoapError > 0) )
				{
					readOk = 0;
					// Both name checks run in the same pass, so a Header directly followed by
					// Columns is consumed in one iteration.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Header") )
					{
						if ( gxTv_Sdtgxpl_Line_Header == null )
						{
							gxTv_Sdtgxpl_Line_Header = new Sdtgxpl_Header(context);
						}
						// Header is delegated only when it has children or attributes. An empty
						// Header element leaves the newly created Header empty.
						if ( oReader.IsSimple == 0 || (oReader.AttributeCount>0) )
						{
							GXSoapError = gxTv_Sdtgxpl_Line_Header.readxml(oReader, "Header");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Columns") )
					{
						if ( gxTv_Sdtgxpl_Line_Columns == null )
						{
							gxTv_Sdtgxpl_Line_Columns = new GxObjectCollection( context, "gxpl_Subtotal", "GXplorerServices", "Sdtgxpl_Subtotal", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							// The children of Columns are read as Subtotal elements into the
							// collection.
							GXSoapError = gxTv_Sdtgxpl_Line_Columns.readxmlcollection(oReader, "Columns", "Subtotal");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A child that matches neither name ends the loop. The tag name and the raw
					// XML are appended to context.sSOAPErrMsg, and the result becomes minus the
					// iteration count; for example, an unknown element met in the second pass
					// returns -2.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+((sTagName==null) ? "" : sTagName)+StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName, string sNameSpace, bool sIncludeState)
		{
			string Dsname;
			// An empty name or namespace falls back to gxpl_Line and GXplorerServices.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Line";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" suppresses the
			// xmlns attribute. The marker is then stripped: "[*:nosend]GXplorerServices" has 26
			// characters, so the right 16 remain, giving "GXplorerServices".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			if ( gxTv_Sdtgxpl_Line_Header != null )
			{
				// When this element is already in GXplorerServices, the child gets the marker so
				// that it does not repeat xmlns. Otherwise the child declares the namespace
				// itself.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					Dsname = "[*:nosend]GXplorerServices";
				}
				else
				{
					Dsname = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Line_Header.writexml(oWriter, "Header", Dsname);
			}
			if ( gxTv_Sdtgxpl_Line_Columns != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					Dsname = "[*:nosend]GXplorerServices";
				}
				else
				{
					Dsname = "GXplorerServices";
				}
				// Columns is written as a Columns wrapper element with one Subtotal element per
				// item, using the same namespace rule as Header.
				gxTv_Sdtgxpl_Line_Columns.writexmlcollection(oWriter, "Columns", Dsname, "Subtotal", Dsname);
			}
			oWriter.WriteEndElement();
		}

		override public void ToJSON()
		{
			ToJSON(true) ;
		}

		override public void ToJSON(bool includeState)
		{
			// Null members are left out of the JSON rather than written as empty values.
			if ( gxTv_Sdtgxpl_Line_Header != null )
			{
				AddObjectProperty("Header", gxTv_Sdtgxpl_Line_Header, false);
			}
			if ( gxTv_Sdtgxpl_Line_Columns != null )
			{
				AddObjectProperty("Columns", gxTv_Sdtgxpl_Line_Columns, false);
			}
		}

		[SoapElement(ElementName="Header")]
		[XmlElement(ElementName="Header")]
		public Sdtgxpl_Header gxTpr_Header
		{
			get {
				// Reading creates an empty Header bound to this context; from then on, writexml
				// and ToJSON emit it.
				if ( gxTv_Sdtgxpl_Line_Header == null )
				{
					gxTv_Sdtgxpl_Line_Header = new Sdtgxpl_Header(context);
				}
				return gxTv_Sdtgxpl_Line_Header;
			}
			set {
				gxTv_Sdtgxpl_Line_Header = value;
			}
		}

		public void gxTv_Sdtgxpl_Line_Header_SetNull()
		{
			gxTv_Sdtgxpl_Line_Header = null;
		}

		/// <summary>
		/// Tests for null without the lazy creation that reading gxTpr_Header would trigger.
		/// </summary>
		public bool gxTv_Sdtgxpl_Line_Header_IsNull()
		{
			if (gxTv_Sdtgxpl_Line_Header == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// This is the XmlSerializer view of Columns. Items named gxpl_Subtotal deserialize as the
		/// nested subclass and items named Subtotal as Sdtgxpl_Subtotal, so both element names load
		/// into the same collection.
		/// </summary>
		[XmlArrayItem(Type=typeof(Sdtgxpl_Line.gxTv_Sdtgxpl_Line_Columns_Sdtgxpl_Subtotal_80compatibility), ElementName = "gxpl_Subtotal", Namespace = "GXplorerServices", IsNullable=false)]
		[XmlArrayItem(Type=typeof(Sdtgxpl_Subtotal), ElementName = "Subtotal", Namespace = "GXplorerServices", IsNullable=false)]
		[XmlArray(ElementName="Columns" )]
		[SoapElement(ElementName="Columns" )]
		public GxObjectCollection gxTpr_Columns_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Line_Columns == null )
				{
					gxTv_Sdtgxpl_Line_Columns = new GxObjectCollection( context,"gxpl_Subtotal", "GXplorerServices", "Sdtgxpl_Subtotal", "GXplorer.Services");
				}
				return (GxObjectCollection) gxTv_Sdtgxpl_Line_Columns;
			}
			set {
				if ( gxTv_Sdtgxpl_Line_Columns == null )
				{
					gxTv_Sdtgxpl_Line_Columns = new GxObjectCollection( context,"gxpl_Subtotal", "GXplorerServices", "Sdtgxpl_Subtotal", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_Line_Columns = value;
			}
		}
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Columns
		{
			get {
				if ( gxTv_Sdtgxpl_Line_Columns == null )
				{
					gxTv_Sdtgxpl_Line_Columns = new GxObjectCollection( context,"gxpl_Subtotal", "GXplorerServices", "Sdtgxpl_Subtotal", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_Line_Columns;
			}
			set {
				gxTv_Sdtgxpl_Line_Columns = value;
			}
		}

		public void gxTv_Sdtgxpl_Line_Columns_SetNull()
		{
			gxTv_Sdtgxpl_Line_Columns = null;
		}

		public bool gxTv_Sdtgxpl_Line_Columns_IsNull()
		{
			if (gxTv_Sdtgxpl_Line_Columns == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the context constructor calls this method; the parameterless serialization
		/// constructor does not.
		/// </summary>
		public void initialize()
		{
			sTagName = "";
			return  ;
		}



		#endregion Xml Serializers

		#region Declaration
		/// <summary>
		/// Declared as a collection of Sdtgxpl_Subtotal items. It stays null until it is read from
		/// XML, assigned, or created by a property getter.
		/// </summary>
		[ObjectCollection(ItemType=typeof(Sdtgxpl_Subtotal))]
		protected IGxCollection gxTv_Sdtgxpl_Line_Columns = null;
		protected Sdtgxpl_Header gxTv_Sdtgxpl_Line_Header=null ;
		#endregion Declaration
		#region Inner Classes
		/// <summary>
		/// Adds nothing to Sdtgxpl_Subtotal. Being a distinct type lets XmlSerializer map the
		/// gxpl_Subtotal item name separately from Subtotal.
		/// </summary>
		public  class gxTv_Sdtgxpl_Line_Columns_Sdtgxpl_Subtotal_80compatibility :Sdtgxpl_Subtotal
		{
			public gxTv_Sdtgxpl_Line_Columns_Sdtgxpl_Subtotal_80compatibility( ) : base()
			{
			}

		}
		#endregion Inner Classes
	}
	#region Rest interface

	[DataContract(Name = @"gxpl_Lineset", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Lineset_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Lineset>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Lineset_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Lineset_RESTInterface( Sdtgxpl_Lineset psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="ColumnHeaders", Order=0)]
		public GxGenericCollection<Sdtgxpl_Header_RESTInterface> gxTpr_Columnheaders 
		{
			get {
				// Each read wraps the current ColumnHeaders. The setter loads the incoming items
				// into the existing collection.
				return new GxGenericCollection<Sdtgxpl_Header_RESTInterface>(sdt.gxTpr_Columnheaders);
			}
			set {
				value.LoadCollection(sdt.gxTpr_Columnheaders);
			}
		}

		[DataMember(Name="Lines", Order=1)]
		public GxGenericCollection<Sdtgxpl_Line_RESTInterface> gxTpr_Lines 
		{
			get {
				return new GxGenericCollection<Sdtgxpl_Line_RESTInterface>(sdt.gxTpr_Lines);
			}
			set {
				value.LoadCollection(sdt.gxTpr_Lines);
			}
		}

		[DataMember(Name="VisibleLineNumbers", Order=2)]
		public GxSimpleCollection gxTpr_Visiblelinenumbers 
		{
			get {
				// VisibleLineNumbers is passed through as the underlying simple collection itself
				// rather than being wrapped like the other members.
				return (GxSimpleCollection)sdt.gxTpr_Visiblelinenumbers;
			}
			set {
				sdt.gxTpr_Visiblelinenumbers = value;
			}
		}

		#endregion Rest Properties

		#region Sdt
		public Sdtgxpl_Lineset sdt
		{
			get { 
				return (Sdtgxpl_Lineset)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Lineset() ;
			}
		}
		#endregion Sdt
	}
	[DataContract(Name = @"gxpl_Line", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Line_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Line>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Line_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Line_RESTInterface( Sdtgxpl_Line psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="Header", Order=0)]
		public Sdtgxpl_Header_RESTInterface gxTpr_Header 
		{
			get {
				// Reading goes through gxTpr_Header, which creates an empty Header when none
				// exists, so the REST form always carries one.
				return new Sdtgxpl_Header_RESTInterface(sdt.gxTpr_Header);
			}
			set {
				sdt.gxTpr_Header = value.sdt;
			}
		}

		[DataMember(Name="Columns", Order=1)]
		public GxGenericCollection<Sdtgxpl_Subtotal_RESTInterface> gxTpr_Columns 
		{
			get {
				// gxTpr_Columns likewise creates an empty collection on demand, so a collection is
				// always present to wrap.
				return new GxGenericCollection<Sdtgxpl_Subtotal_RESTInterface>(sdt.gxTpr_Columns);
			}
			set {
				value.LoadCollection(sdt.gxTpr_Columns);
			}
		}

		#endregion Rest Properties

		#region Sdt
		public Sdtgxpl_Line sdt
		{
			get { 
				return (Sdtgxpl_Line)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// As in the other wrappers, the Sdt is created here because data contract
			// deserialization skips constructors.
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Line() ;
			}
		}
		#endregion Sdt
	}
	#endregion
}
