/*
 * Holds one per-language entry of an auditory action, a language id and a description, both
 * strings, and converts it to and from XML, JSON and a REST data contract along the same routes as
 * SdtDP_AuditoryActionSDT. These items fill that type's Lng collection, and its writexml passes a
 * namespace that may start with "[*:nosend]" to show that the enclosing element already declares
 * it. Strings are right-trimmed on XML and REST output but not in JSON.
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
	/// <i>SdtDP_AuditoryActionSDT_Item</i> business entity.
	/// </summary>
	[XmlRoot(ElementName = "DP_AuditoryActionSDT.Item")]
	[XmlType(TypeName = "DP_AuditoryActionSDT.Item", Namespace = "jalnora.security")]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtDP_AuditoryActionSDT_Item : GxUserType
	{
		/// <summary>
		/// Used by serializers. Both fields start empty, and context is not assigned.
		/// </summary>
		public SdtDP_AuditoryActionSDT_Item(  )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid = "";
			gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng = "";
		}

		/// <summary>
		/// initialize also empties the saved tag name that readxml later overwrites.
		/// </summary>
		public SdtDP_AuditoryActionSDT_Item(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

   #region Json
		/// <summary>
		/// The map is static and shared by every instance. Nothing here adds entries, so every
		/// lookup returns null.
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
        /// The namespace becomes the default namespace with an empty prefix. The declaration is
        /// omitted unless includeHeader is true.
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
            // The stream is rewound because serializing leaves its position at the end.
            memStream.Seek(0, System.IO.SeekOrigin.Begin);
            System.IO.StreamReader streamReader = new System.IO.StreamReader(memStream);
            string sXml = streamReader.ReadToEnd();
            memStream.Close();
            return sXml;
        }
   #endregion
   #region Xml serialize

        /// <summary>
        /// Blank input changes nothing. Values are copied from a separately deserialized instance,
        /// so this object keeps its context.
        /// </summary>
        public override void FromXml(string s, string name)
        {
            if (s.Trim().Length == 0)
                return;
            SdtDP_AuditoryActionSDT_Item deserialized;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
            System.IO.StringReader reader = new System.IO.StringReader(s);
            deserialized = (SdtDP_AuditoryActionSDT_Item)(serializer.Deserialize(reader));
            reader.Close();
            gxTpr_Audactlngid = deserialized.gxTpr_Audactlngid;
            gxTpr_Audactdsclng = deserialized.gxTpr_Audactdsclng;
        }

        /// <summary>
        /// Returns 1 on success, or minus the pass number at which an element matched neither name.
        /// For example, an unknown element met on the second pass returns -2 and stops the loop.
        /// </summary>
        public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
        {
            short GXSoapError = 1;
            sTagName = oReader.Name;
            if ( oReader.IsSimple == 0 )
            {
               GXSoapError = oReader.Read();
               nOutParmCount = 0;
               while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
               {
                  readOk = 0;
                  if ( StringUtil.StrCmp2(oReader.LocalName, "AudActLngId") )
                  {
                     // The text is stored as read, including any trailing spaces.
                     gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = (short)(oReader.Read());
                  }
                  if ( StringUtil.StrCmp2(oReader.LocalName, "AudActDscLng") )
                  {
                     gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng = oReader.Value;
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
                     // A negative value ends the loop, and the caller gets the failing position.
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
        /// A blank name falls back to "DP_AuditoryActionSDT.Item". A blank namespace gets no
        /// default here, unlike in SdtDP_AuditoryActionSDT.
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
        {
            if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
            {
               sName = "DP_AuditoryActionSDT.Item";
            }
            oWriter.WriteStartElement(sName);
            // A "[*:nosend]" prefix, which the parent passes when the namespaces match, skips the
            // xmlns attribute and is removed from the name. For example,
            // "[*:nosend]jalnora.security" becomes "jalnora.security".
            if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
            {
               oWriter.WriteAttribute("xmlns", sNameSpace);
            }
            else
            {
               sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
            }
            // Trailing spaces are dropped on output, so "en  " is written as "en".
            oWriter.WriteElement("AudActLngId", StringUtil.RTrim( gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid));
            // Marks the element just written as "jalnora.security" when the enclosing namespace is
            // different.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AudActDscLng", StringUtil.RTrim( gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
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
		/// includeState has no effect here. Values go out untrimmed, unlike in writexml and the
		/// REST getters.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
           AddObjectProperty("AudActLngId", gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid, false);
           AddObjectProperty("AudActDscLng", gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng, false);
           return;
		}

   #endregion

		#region Properties

		[SoapElement(ElementName="AudActLngId")]
		[XmlElement(ElementName="AudActLngId")]
		public string gxTpr_Audactlngid
		{
			get {
				return gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid ;
			}

			set {
				gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid = (string)(value);
			}

		}

		[SoapElement(ElementName="AudActDscLng")]
		[XmlElement(ElementName="AudActDscLng")]
		public string gxTpr_Audactdsclng
		{
			get {
				return gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng ;
			}

			set {
				gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng = (string)(value);
			}

		}

		#endregion

		/// <summary>
		/// Resets both fields and the saved tag name to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid = "";
			gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// These are scratch fields for readxml: readOk marks a match in the current pass, and
		/// nOutParmCount counts the passes.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_AuditoryActionSDT_Item_Audactlngid;
		protected string gxTv_SdtDP_AuditoryActionSDT_Item_Audactdsclng;
		protected string sTagName;
		#endregion

	}
	#region Rest interface
	/// <summary>
	/// Exposes the entry as a data contract with the language id first. The getters return
	/// right-trimmed text.
	/// </summary>
	[DataContract(Name = @"DP_AuditoryActionSDT.Item", Namespace = "jalnora.security")]
	public class SdtDP_AuditoryActionSDT_Item_RESTInterface : GxGenericCollectionItem<SdtDP_AuditoryActionSDT_Item>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_AuditoryActionSDT_Item_RESTInterface() : base()
		{	
		}

		public SdtDP_AuditoryActionSDT_Item_RESTInterface( SdtDP_AuditoryActionSDT_Item psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="AudActLngId", Order=0)]
		public  string gxTpr_Audactlngid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Audactlngid);
			}
			set { 
				// The value is stored as given. Trimming happens only when it is read back out.
				sdt.gxTpr_Audactlngid = value;
			}
		}

		[DataMember(Name="AudActDscLng", Order=1)]
		public  string gxTpr_Audactdsclng
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Audactdsclng);
			}
			set { 
				sdt.gxTpr_Audactdsclng = value;
			}
		}


		#endregion

		public SdtDP_AuditoryActionSDT_Item sdt
		{
			get { 
				return (SdtDP_AuditoryActionSDT_Item)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer skips constructors, so this step supplies a fresh instance before
		/// any property setter runs. That instance has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_AuditoryActionSDT_Item() ;
			}
		}
	}
	#endregion
}
