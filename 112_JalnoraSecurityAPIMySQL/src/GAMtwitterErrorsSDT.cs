/*
 * Holds a list of error items of type SdtGAMtwitterErrorSDT and converts it to and from XML, JSON
 * and a REST data contract. ToXml and FromXml use the .NET XmlSerializer, and FromXml copies only
 * the errors collection from a freshly deserialized instance into this one. readxml and writexml
 * walk the "errors" element with the GeneXus reader and writer and pass the items to the
 * collection. Both property views share one backing field, which their getters create on first
 * access. The REST wrapper exposes the same collection as item wrappers and ensures an inner
 * instance exists before deserializing.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Application;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[XmlType(TypeName =  "GAMtwitterErrorsSDT" , Namespace = "jalnora.security" )]
	[XmlInclude(typeof(SdtGAMtwitterErrorSDT))]
	[XmlRoot(ElementName = "GAMtwitterErrorsSDT")]
   [Serializable()]
   [XmlSerializerFormat]
	public class SdtGAMtwitterErrorsSDT : GxUserType
	{
		public SdtGAMtwitterErrorsSDT( )
		{
			/* Constructor for serialization */
		}

		public SdtGAMtwitterErrorsSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Static and shared by all instances; only this class can fill it and it never does, so
		/// JsonMap returns null for every key.
		/// </summary>
		static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			// The caller's namespace becomes the default, and mapping the empty prefix to it keeps
			// generated prefixes off the output; name and includeState are not used.
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input leaves the object unchanged, while a null string
			// throws on Trim.
			if (s.Trim().Length == 0) return;
			SdtGAMtwitterErrorsSDT deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stream = new System.IO.StringReader(s);
			deserialized = (SdtGAMtwitterErrorsSDT)ser.Deserialize(stream);
			stream.Close();
			SdtGAMtwitterErrorsSDT obj;
			obj = this;
			// Replaces this instance's collection reference with the deserialized one, and always
			// reads with the jalnora.security namespace whatever name says.
			obj.gxTpr_Errors = deserialized.gxTpr_Errors;
		}

		/// <summary>
		/// Returns a positive value on success; an unrecognized child appends to
		/// context.sSOAPErrMsg and returns minus the number of children seen, so an unknown third
		/// child gives -3, and an element with no children (IsSimple not 0) returns 1 at once.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short gxTags = 1;
			sTagName = oReader.Name;
			if ( (oReader.IsSimple == 0 ))
			{
				gxTags = oReader.Read();
				nOutParmCount = 0;
				// Continues while the current name differs from the starting tag or NodeType is 1,
				// so only a node of another type with the starting name ends the loop.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "errors") )
					{
						if ( gxTv_SdtGAMtwitterErrorsSDT_Errors == null )
						{
							// The item type, namespace and assembly names let the collection build
							// SdtGAMtwitterErrorSDT items while reading.
							gxTv_SdtGAMtwitterErrorsSDT_Errors = new GxObjectCollection( context, "GAMtwitterErrorSDT", "jalnora.security", "SdtGAMtwitterErrorSDT", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							// An empty <errors/> skips item reading but still counts as read,
							// because gxTags stays positive.
							gxTags = gxTv_SdtGAMtwitterErrorsSDT_Errors.readxmlcollection(oReader, "errors", "Item");
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						// Moves past the errors node so the loop test sees the next sibling or the
						// closing tag.
						gxTags = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// nOutParmCount is at least 1 here, so a failure never returns 0.
						gxTags = (short)(nOutParmCount * -1);
					}
				}
			}
			return gxTags ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sCollNameSpace;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMtwitterErrorsSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A ten-character "[*:nosend]" prefix suppresses the xmlns attribute and is stripped
			// from the namespace.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			if ( gxTv_SdtGAMtwitterErrorsSDT_Errors != null )
			{
				// When the parent already declared jalnora.security, the nosend prefix stops
				// every item from repeating that xmlns; otherwise items declare it themselves.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sCollNameSpace = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sCollNameSpace = "jalnora.security";
				}
				// With a null collection no errors element is written at all.
				gxTv_SdtGAMtwitterErrorsSDT_Errors.writexmlcollection(oWriter, "errors", sCollNameSpace, "Item", sCollNameSpace);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		public override void ToJSON(bool includeState)
		{
			// JSON likewise omits errors when the field is null.
			if ( gxTv_SdtGAMtwitterErrorsSDT_Errors != null )
			{
				AddObjectProperty("errors", gxTv_SdtGAMtwitterErrorsSDT_Errors, false);
			}
		}

		#region Properties

		/// <summary>
		/// On read, items may be named either Item or GAMtwitterErrorSDT, and the second name maps
		/// to the compatibility subclass below.
		/// </summary>
		[SoapElement(ElementName="errors")]
		[XmlArray(ElementName="errors")]
		[XmlArrayItem(Type= typeof(SdtGAMtwitterErrorSDT), ElementName="Item", Namespace="jalnora.security", IsNullable=false)]
		[XmlArrayItem(Type= typeof(gxTv_SdtGAMtwitterErrorsSDT_Errors_SdtGAMtwitterErrorSDT_80compatibility), ElementName="GAMtwitterErrorSDT", Namespace="jalnora.security", IsNullable=false)]
		public GxObjectCollection gxTpr_Errors_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMtwitterErrorsSDT_Errors == null )
				{
					gxTv_SdtGAMtwitterErrorsSDT_Errors = new GxObjectCollection( context, "GAMtwitterErrorSDT", "jalnora.security", "SdtGAMtwitterErrorSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMtwitterErrorsSDT_Errors;
			}
			set {
				if ( gxTv_SdtGAMtwitterErrorsSDT_Errors == null )
				{
					gxTv_SdtGAMtwitterErrorsSDT_Errors = new GxObjectCollection( context, "GAMtwitterErrorSDT", "jalnora.security", "SdtGAMtwitterErrorSDT", "Jalnora.Security.API.MySQL");
				}
				// The collection built just above is replaced at once, so assigning null still
				// leaves the field null.
				gxTv_SdtGAMtwitterErrorsSDT_Errors = value;
			}
		}

		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Errors
		{
			get {
				if ( gxTv_SdtGAMtwitterErrorsSDT_Errors == null )
				{
					gxTv_SdtGAMtwitterErrorsSDT_Errors = new GxObjectCollection( context, "GAMtwitterErrorSDT", "jalnora.security", "SdtGAMtwitterErrorSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMtwitterErrorsSDT_Errors;
			}
			set {
				gxTv_SdtGAMtwitterErrorsSDT_Errors = value;
			}
		}

		public void gxTv_SdtGAMtwitterErrorsSDT_Errors_SetNull( )
		{
			gxTv_SdtGAMtwitterErrorsSDT_Errors = null;
		}

		public bool gxTv_SdtGAMtwitterErrorsSDT_Errors_IsNull( )
		{
			if ( gxTv_SdtGAMtwitterErrorsSDT_Errors == null )
			{
				return true ;
			}
			return false ;
		}
		#endregion

		public void initialize( )
		{
			// Resets only the tag name; the collection stays null until first accessed.
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml and are shared by every
		/// call on the same instance.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		[ObjectCollection(ItemType=typeof( SdtGAMtwitterErrorSDT ))]
		protected IGxCollection gxTv_SdtGAMtwitterErrorsSDT_Errors=null ;
		#endregion

		/// <summary>
		/// Adds nothing to its base and lets the XmlArrayItem mapping accept the alternate element
		/// name.
		/// </summary>
		public class gxTv_SdtGAMtwitterErrorsSDT_Errors_SdtGAMtwitterErrorSDT_80compatibility : SdtGAMtwitterErrorSDT
		{
			public gxTv_SdtGAMtwitterErrorsSDT_Errors_SdtGAMtwitterErrorSDT_80compatibility( )
			{
			}
		}
	}

	[DataContract(Name = @"GAMtwitterErrorsSDT", Namespace = "jalnora.security")]
	public class SdtGAMtwitterErrorsSDT_RESTInterface : GxGenericCollectionItem<SdtGAMtwitterErrorsSDT>, IRequiresSessionState
	{
		public SdtGAMtwitterErrorsSDT_RESTInterface( ) : base()
		{
		}

		public SdtGAMtwitterErrorsSDT_RESTInterface( SdtGAMtwitterErrorsSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name = "errors", Order = 0)]
		public GxGenericCollection<SdtGAMtwitterErrorSDT_RESTInterface> gxTpr_Errors
		{
			get {
				// Builds a new wrapper collection over the inner collection on each get.
				return new GxGenericCollection<SdtGAMtwitterErrorSDT_RESTInterface>(sdt.gxTpr_Errors);
			}
			set {
				// Loads the incoming wrapper items into the inner collection instead of replacing
				// it.
				value.LoadCollection(sdt.gxTpr_Errors);
			}
		}

		public SdtGAMtwitterErrorsSDT sdt
		{
			get {
				return (SdtGAMtwitterErrorsSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this the errors setter
		/// would dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMtwitterErrorsSDT() ;
			}
		}
	}
}
