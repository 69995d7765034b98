/*
 * Holds one auditory action record, made of a numeric id, a description and an optional list of
 * per-language items kept in an IGxCollection, and converts it to and from XML, JSON and a REST
 * data contract. XML can come in two ways: FromXml runs the .NET XmlSerializer over a whole string
 * and copies the result into this instance, while readxml walks a GeneXus reader one element at a
 * time. writexml sets the namespace for each element and hands the Lng list to the collection's
 * own writer. The REST wrapper exposes the same three fields as strings over a wrapped instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Grid;
using GeneXus.Procedure;
using System.ServiceModel;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// <i>SdtDP_AuditoryActionSDT</i> business entity.
	/// </summary>
	[XmlRoot(ElementName = "DP_AuditoryActionSDT")]
	[XmlType(TypeName = "DP_AuditoryActionSDT", Namespace = "jalnora.security")]
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof(SdtDP_AuditoryActionSDT_Item))]
	public class SdtDP_AuditoryActionSDT : GxUserType
	{
		/// <summary>
		/// Used by serializers. It does not assign context, so collections created later on this
		/// instance get whatever context the base holds.
		/// </summary>
		public SdtDP_AuditoryActionSDT(  )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_AuditoryActionSDT_Audactdsc = "";
		}

		/// <summary>
		/// initialize sets the description and the saved tag name to empty strings, so neither
		/// starts out null.
		/// </summary>
		public SdtDP_AuditoryActionSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

        #region Json
        /// <summary>
        /// The map is static and shared by every instance. Nothing here adds entries, so JsonMap
        /// returns null for any key.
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
        /// The namespace is registered with an empty prefix, which makes it the default namespace
        /// of the output. The XML declaration is written only when includeHeader is true.
        /// </summary>
        public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.OmitXmlDeclaration = !includeHeader;
            XmlWriter xmlWriter = XmlWriter.Create(memStream, writerSettings);
            System.Xml.Serialization.XmlSerializerNamespaces xmlSerializeNs = new System.Xml.Serialization.XmlSerializerNamespaces();
            xmlSerializeNs.Add(String.Empty, sNameSpace);
            serializer.Serialize(xmlWriter, this, xmlSerializeNs);
            // Serializing leaves the stream positioned at its end, so it is rewound before it is
            // read back as text.
            memStream.Seek(0, System.IO.SeekOrigin.Begin);
            System.IO.StreamReader streamReader = new System.IO.StreamReader(memStream);
            string sXml = streamReader.ReadToEnd();
            memStream.Close();
            return sXml;
        }
        #endregion
        #region Xml serialize

        /// <summary>
        /// Blank input returns at once and leaves the current values in place. The XML is
        /// deserialized into a separate instance and its values are copied over, so this object
        /// keeps its own context.
        /// </summary>
        public override void FromXml(string s, string name)
        {
            if (s.Trim().Length == 0)
                return;
            SdtDP_AuditoryActionSDT deserialized;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
            System.IO.StringReader reader = new System.IO.StringReader(s);
            deserialized = (SdtDP_AuditoryActionSDT)(serializer.Deserialize(reader));
            reader.Close();
            gxTpr_Audactid = deserialized.gxTpr_Audactid;
            gxTpr_Audactdsc = deserialized.gxTpr_Audactdsc;
            // The setter stores the deserialized collection object itself in this instance.
            gxTpr_Lng = deserialized.gxTpr_Lng;
        }

        /// <summary>
        /// Returns 1 on success and a negative count on the first element it can't match. Each pass
        /// of the loop tries all three names in order, and every match moves the reader forward, so
        /// one pass can consume several fields. For example, if the third pass meets an unknown
        /// element, the method returns -3. When IsSimple is nonzero, nothing is read and 1 is
        /// returned.
        /// </summary>
        public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
        {
            short GXSoapError = 1;
            sTagName = oReader.Name;
            if ( oReader.IsSimple == 0 )
            {
               GXSoapError = oReader.Read();
               nOutParmCount = 0;
               // The loop stops on reaching a node named like the opening tag that is not of
               // NodeType 1, or on a read error.
               while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
               {
                  readOk = 0;
                  if ( StringUtil.StrCmp2(oReader.LocalName, "AudActId") )
                  {
                     // The text is parsed with '.' as the decimal point and then cast to long.
                     gxTv_SdtDP_AuditoryActionSDT_Audactid = (long)(NumberUtil.Val( oReader.Value, "."));
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = (short)(oReader.Read());
                  }
                  if ( StringUtil.StrCmp2(oReader.LocalName, "AudActDsc") )
                  {
                     gxTv_SdtDP_AuditoryActionSDT_Audactdsc = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = (short)(oReader.Read());
                  }
                  if ( StringUtil.StrCmp2(oReader.LocalName, "Lng") )
                  {
                     // The collection is created the first time a Lng element appears. It gets the
                     // item type and namespace names so that readxmlcollection can build the
                     // items.
                     if ( gxTv_SdtDP_AuditoryActionSDT_Lng == null )
                     {
                        gxTv_SdtDP_AuditoryActionSDT_Lng = new GxObjectCollection( context, "DP_AuditoryActionSDT.Item", "jalnora.security", "SdtDP_AuditoryActionSDT_Item", "Jalnora.Security.API.MySQL");
                     }
                     // A simple (empty) Lng element still leaves a non-null, empty collection, so
                     // a later writexml emits an empty Lng element.
                     if ( oReader.IsSimple == 0 )
                     {
                        GXSoapError = gxTv_SdtDP_AuditoryActionSDT_Lng.readxmlcollection(oReader, "Lng", "Item");
                     }
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = (short)(oReader.Read());
                  }
                  nOutParmCount = (short)(nOutParmCount + 1);
                  if ( readOk == 0 )
                  {
                     context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
                     context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                     // Making the result negative ends the loop, and the caller gets the position
                     // of the failing field.
                     GXSoapError = (short)(nOutParmCount * -1);
                  }
               }
            }
            return GXSoapError ;
        }

        /// <summary>
        /// Always writes with state included.
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
        {
            writexml(oWriter, sName, sNameSpace, true);
        }

        /// <summary>
        /// Blank name or namespace falls back to the type's own element name and to
        /// "jalnora.security".
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
        {
            string sXElemEnd;
            if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
            {
               sName = "DP_AuditoryActionSDT";
            }
            if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
            {
               sNameSpace = "jalnora.security";
            }
            oWriter.WriteStartElement(sName);
            // A "[*:nosend]" prefix suppresses the xmlns attribute. The 10-character prefix is
            // then removed, so "[*:nosend]jalnora.security" becomes "jalnora.security".
            if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
            {
               oWriter.WriteAttribute("xmlns", sNameSpace);
            }
            else
            {
               sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
            }
            // The id is formatted 12 wide with no decimals and then trimmed, so 42 is written as
            // "42".
            oWriter.WriteElement("AudActId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_AuditoryActionSDT_Audactid), 12, 0)));
            // Applies to the element just written: it is declared in "jalnora.security" only when
            // the outer namespace differs.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AudActDsc", StringUtil.RTrim( gxTv_SdtDP_AuditoryActionSDT_Audactdsc));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // A null collection leaves out Lng entirely, which is different from an empty list
            // written as an empty element.
            if ( gxTv_SdtDP_AuditoryActionSDT_Lng != null )
            {
               // When the outer namespace is already "jalnora.security", the collection gets the
               // "[*:nosend]" prefix, so the item writers skip repeating the xmlns attribute.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sXElemEnd = "[*:nosend]jalnora.security";
               }
               else
               {
                  sXElemEnd = "jalnora.security";
               }
               gxTv_SdtDP_AuditoryActionSDT_Lng.writexmlcollection(oWriter, "Lng", sXElemEnd, "Item", sXElemEnd);
            }
            oWriter.WriteEndElement();
        }
        #endregion

        #region Json
        public override void ToJSON()
        {
            ToJSON(true) ;
            return;
        }

        /// <summary>
        /// includeState has no effect here. Lng is added only when it is non-null, the same as in
        /// writexml.
        /// </summary>
        public override void ToJSON(bool includeState)
        {
           AddObjectProperty("AudActId", gxTv_SdtDP_AuditoryActionSDT_Audactid, false);
           AddObjectProperty("AudActDsc", gxTv_SdtDP_AuditoryActionSDT_Audactdsc, false);
           if (gxTv_SdtDP_AuditoryActionSDT_Lng != null)
           {
               AddObjectProperty("Lng", gxTv_SdtDP_AuditoryActionSDT_Lng, false);
           }
           return;
        }


        #endregion

		#region Properties

		[SoapElement(ElementName="AudActId")]
		[XmlElement(ElementName="AudActId")]
        public long gxTpr_Audactid
		{
			get {
				return gxTv_SdtDP_AuditoryActionSDT_Audactid ;
			}

			set {
				gxTv_SdtDP_AuditoryActionSDT_Audactid = value;
			}

		}

		[SoapElement(ElementName="AudActDsc")]
		[XmlElement(ElementName="AudActDsc")]
		public string gxTpr_Audactdsc
		{
			get {
				return gxTv_SdtDP_AuditoryActionSDT_Audactdsc ;
			}

			set {
				gxTv_SdtDP_AuditoryActionSDT_Audactdsc = (string)(value);
			}

		}

		/// <summary>
		/// This is the view the XmlSerializer uses. The two XmlArrayItem entries let items named
		/// either "Item" or "DP_AuditoryActionSDT.Item" deserialize, the second as the
		/// compatibility subclass. The getter creates the collection on demand, so the serializer
		/// always has somewhere to add items.
		/// </summary>
		[SoapElement(ElementName="Lng" )]
		[XmlArray(ElementName="Lng"  )]
		[XmlArrayItem(ElementName="Item"  , Type= typeof(SdtDP_AuditoryActionSDT_Item ), IsNullable=false)]
		[XmlArrayItem(ElementName="DP_AuditoryActionSDT.Item"  , Type= typeof(gxTv_SdtDP_AuditoryActionSDT_Lng_SdtDP_AuditoryActionSDT_Item_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Lng_GxObjectCollection
		{
			get {
				if ( gxTv_SdtDP_AuditoryActionSDT_Lng == null )
				{
					gxTv_SdtDP_AuditoryActionSDT_Lng = new GxObjectCollection( context, "DP_AuditoryActionSDT.Item", "jalnora.security", "SdtDP_AuditoryActionSDT_Item", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtDP_AuditoryActionSDT_Lng ;
			}

			set {
				if ( gxTv_SdtDP_AuditoryActionSDT_Lng == null )
				{
					gxTv_SdtDP_AuditoryActionSDT_Lng = new GxObjectCollection( context, "DP_AuditoryActionSDT.Item", "jalnora.security", "SdtDP_AuditoryActionSDT_Item", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtDP_AuditoryActionSDT_Lng =  value;
			}

		}

		/// <summary>
		/// This is the view for code, and XML serialization ignores it. Reading it creates an empty
		/// collection when there is none, so a plain read turns IsNull to false and makes writexml
		/// and ToJSON emit Lng.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Lng
		{
			get {
				if ( gxTv_SdtDP_AuditoryActionSDT_Lng == null )
				{
					gxTv_SdtDP_AuditoryActionSDT_Lng = new GxObjectCollection( context, "DP_AuditoryActionSDT.Item", "jalnora.security", "SdtDP_AuditoryActionSDT_Item", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtDP_AuditoryActionSDT_Lng ;
			}

			// Assigning null brings back the absent state.
			set {
				gxTv_SdtDP_AuditoryActionSDT_Lng = value;
			}

		}

		public void gxTv_SdtDP_AuditoryActionSDT_Lng_SetNull()
		{
			gxTv_SdtDP_AuditoryActionSDT_Lng = null;
		}

		public bool gxTv_SdtDP_AuditoryActionSDT_Lng_IsNull()
		{
			if (gxTv_SdtDP_AuditoryActionSDT_Lng == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion

		public void initialize( )
		{
			gxTv_SdtDP_AuditoryActionSDT_Audactdsc = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// These are scratch fields for readxml: readOk marks whether the current pass matched a
		/// field, and nOutParmCount counts the passes.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtDP_AuditoryActionSDT_Audactid;
		protected string gxTv_SdtDP_AuditoryActionSDT_Audactdsc;
		/// <summary>
		/// Null means the list is absent. The property getters create it on first access.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtDP_AuditoryActionSDT_Item ))]
		protected IGxCollection gxTv_SdtDP_AuditoryActionSDT_Lng=null ;
		protected string sTagName;
		#endregion

		#region Sub-classes
		/// <summary>
		/// The subclass adds no members. It exists as a separate type so that the alternate element
		/// name can be mapped in the XmlArrayItem entries.
		/// </summary>
		public class gxTv_SdtDP_AuditoryActionSDT_Lng_SdtDP_AuditoryActionSDT_Item_80compatibility : SdtDP_AuditoryActionSDT_Item {}
		#endregion

	}

	#region Rest interface
	/// <summary>
	/// Exposes the record as a data contract in a fixed member order, converting the id to and from
	/// text and wrapping the Lng items in their own REST interface.
	/// </summary>
	[DataContract(Name = @"DP_AuditoryActionSDT", Namespace = "jalnora.security")]
	public class SdtDP_AuditoryActionSDT_RESTInterface : GxGenericCollectionItem<SdtDP_AuditoryActionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_AuditoryActionSDT_RESTInterface() : base()
		{	
		}

		public SdtDP_AuditoryActionSDT_RESTInterface( SdtDP_AuditoryActionSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="AudActId", Order=0)]
		public  string gxTpr_Audactid
		{
			get { 
				// Formats the id 12 wide with no decimals and strips the leading padding, so 7
				// becomes "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Audactid), 12, 0));
			}
			set { 
				sdt.gxTpr_Audactid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="AudActDsc", Order=1)]
		public  string gxTpr_Audactdsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Audactdsc);
			}
			set { 
				sdt.gxTpr_Audactdsc = value;
			}
		}

		[DataMember(Name="Lng", Order=2)]
		public GxGenericCollection<SdtDP_AuditoryActionSDT_Item_RESTInterface> gxTpr_Lng
		{
			get { 
				// Builds a new GxGenericCollection over sdt.gxTpr_Lng on every read. Because that
				// getter is lazy, serializing this wrapper creates the underlying collection even
				// when there are no items.
				return (GxGenericCollection<SdtDP_AuditoryActionSDT_Item_RESTInterface>) (new GxGenericCollection<SdtDP_AuditoryActionSDT_Item_RESTInterface>(sdt.gxTpr_Lng));
			}
			set { 
				// Loads the incoming items into the wrapped record's collection, which is created
				// first if it is null.
				value.LoadCollection(sdt.gxTpr_Lng);
			}
		}


		#endregion

		public SdtDP_AuditoryActionSDT sdt
		{
			get { 
				return (SdtDP_AuditoryActionSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this step the property
		/// setters would work on a null sdt. The replacement instance has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_AuditoryActionSDT() ;
			}
		}
	}
	#endregion
}
