/*
 * Holds a filter made of a GUID string and a name string, and converts it to and from XML and
 * JSON. ToXml and FromXml rely on XmlSerializer and the attribute names, while readxml and
 * writexml handle the "GUID" and "Name" elements directly through the GeneXus reader and writer. A
 * data-contract wrapper exposes the same two values, trimming trailing spaces on read and creating
 * an empty inner object before deserialization fills it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Xml;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Search;
using GeneXus.Reorg;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The root and type names must agree with the element names that writexml writes and readxml
   /// expects, or the two XML paths will not accept each other's output.
   /// </summary>
   [XmlRoot(ElementName="RepositoryConnectionFileFilterSDT" )]
   [XmlType(TypeName="RepositoryConnectionFileFilterSDT" , Namespace="jalnora.security" )]   
   [Serializable]
   [XmlSerializerFormat]
   public class SdtRepositoryConnectionFileFilterSDT : GxUserType
   {

      /// <summary>
      /// Used by XmlSerializer. It starts both strings empty but leaves context and sTagName unset.
      /// </summary>
      public SdtRepositoryConnectionFileFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtRepositoryConnectionFileFilterSDT_Guid = "";

         gxTv_SdtRepositoryConnectionFileFilterSDT_Name = "";

      }

      /// <summary>
      /// Use this constructor when readxml will run, since parse errors are appended to context.
      /// </summary>
      public SdtRepositoryConnectionFileFilterSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Static and shared across instances. It is only created here and never filled, so every
      /// JsonMap lookup returns null.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// sNameSpace becomes the default namespace with an empty prefix. The stream must be rewound
      /// before reading, or the result would be empty.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string outString = "";
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();

          XmlWriterSettings settings = new XmlWriterSettings();
          settings.OmitXmlDeclaration = !includeHeader;
          System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
          XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);

         stream.Seek(0, System.IO.SeekOrigin.Begin);

         System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
         outString = streamReader.ReadToEnd();
         stream.Close();
         return outString;
      }

      public override void FromXml(string s, String name)
      {
         if ( s.Trim().Length == 0 )
         {
            return;
         }

         // Parsing always expects the "jalnora.security" namespace.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security" );
         System.IO.StringReader sr = new System.IO.StringReader( s );
         // Values come from a separately parsed instance and are copied over, so this object keeps
         // its own context.
         SdtRepositoryConnectionFileFilterSDT sobj = (SdtRepositoryConnectionFileFilterSDT)deserializer.Deserialize( sr );
         sr.Close();

         SdtRepositoryConnectionFileFilterSDT obj = this;
         obj.gxTpr_Guid = sobj.gxTpr_Guid;

         obj.gxTpr_Name = sobj.gxTpr_Name;

      }
      /// <summary>
      /// Returns 1 when every child is recognized, or the negated pass count at the first
      /// unrecognized child. For example, GUID then Bad gives -2. An element the reader marks as
      /// simple returns 1 with nothing read.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            {
               GXSoapError = oReader.Read();
               nOutParmCount = 0;
               // Loops until the reader is back on the opening tag's name with a node type other
               // than 1, or until a step fails.
               while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
               {
                  readOk = 0;
                  if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
                  {
                     gxTv_SdtRepositoryConnectionFileFilterSDT_Guid = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = oReader.Read();
                  }
                  // Not an else-if, so a GUID element followed by Name is consumed in one pass,
                  // and the pass counter rises once.
                  if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
                  {
                     gxTv_SdtRepositoryConnectionFileFilterSDT_Name = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = oReader.Read();
                  }
                  nOutParmCount = (short)(nOutParmCount+1);
                  // When neither element matched, the raw XML at that point is appended to the
                  // context's SOAP error message before the loop stops.
                  if ( readOk == 0 )
                  {
                     context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                     context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                     GXSoapError = (short)(nOutParmCount*-1);
                  }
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
      /// sIncludeState does not affect the output. A blank sName falls back to
      /// "RepositoryConnectionFileFilterSDT".
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "RepositoryConnectionFileFilterSDT";
         }
         // Unlike the other filter type, a blank namespace defaults here to "jalnora.security",
         // so no per-child xmlns attributes get written.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with "[*:nosend]" writes no xmlns on the outer element, and the
         // 10-character prefix is removed before the child namespace checks.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Trailing spaces are trimmed when written, so they do not survive a write-then-read
         // round trip.
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryConnectionFileFilterSDT_Guid));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtRepositoryConnectionFileFilterSDT_Name));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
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

      public override void ToJSON(bool includeState)
      {
         // JSON gets the raw stored values, so trailing spaces kept in memory appear here but not
         // in XML.
         AddObjectProperty("GUID", gxTv_SdtRepositoryConnectionFileFilterSDT_Guid, false);

         AddObjectProperty("Name", gxTv_SdtRepositoryConnectionFileFilterSDT_Name, false);
         return;
      }
      #region GeneXus properties

      [XmlElement(ElementName="GUID")]
      [SoapElement(ElementName="GUID" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtRepositoryConnectionFileFilterSDT_Guid ;
         }

         set {
            gxTv_SdtRepositoryConnectionFileFilterSDT_Guid = value;
         }

      }

      [XmlElement(ElementName="Name")]
      [SoapElement(ElementName="Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtRepositoryConnectionFileFilterSDT_Name ;
         }

         set {
            gxTv_SdtRepositoryConnectionFileFilterSDT_Name = value;
         }

      }

      #endregion
      #region GeneXus properties

      #endregion

      /// <summary>
      /// Clears both values and sTagName. It is called by the context constructor.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRepositoryConnectionFileFilterSDT_Guid = "";

         gxTv_SdtRepositoryConnectionFileFilterSDT_Name = "";

         sTagName = "";

         return  ;
      }

      /// <summary>
      /// Per-parse scratch for readxml: whether the current pass matched anything, and how many
      /// passes have run.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;

      protected string gxTv_SdtRepositoryConnectionFileFilterSDT_Guid;
      protected string gxTv_SdtRepositoryConnectionFileFilterSDT_Name;	
      protected string sTagName;

   }
   /// <summary>
   /// Data-contract form with the same member names and namespace as the XML form. All access goes
   /// through the wrapped object from the base class.
   /// </summary>
   [DataContract(Name = @"RepositoryConnectionFileFilterSDT", Namespace = "jalnora.security")]
   public class SdtRepositoryConnectionFileFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnectionFileFilterSDT>, IRequiresSessionState
   {
      public SdtRepositoryConnectionFileFilterSDT_RESTInterface( ) : base()
      {
      }

      public SdtRepositoryConnectionFileFilterSDT_RESTInterface( SdtRepositoryConnectionFileFilterSDT psdt ) : base(psdt)
      {
      }

      #region GX Properties
      [DataMember( Name = "GUID", Order = 0 )]
      public string gxTpr_Guid
      {
         get{
            // Right-trimmed on read, while the setter stores the value unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = value;
         }

      }

      [DataMember( Name = "Name", Order = 1 )]
      public string gxTpr_Name
      {
         get{
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = value;
         }

      }
      #endregion

      #region IGxSilentTrn
      public SdtRepositoryConnectionFileFilterSDT sdt
      {
         get{
            return (SdtRepositoryConnectionFileFilterSDT)Sdt;
         }

         set {
            Sdt=value;
         }

      }

      /// <summary>
      /// The data-contract serializer skips constructors, so this runs first and supplies an empty
      /// inner object for the GUID and Name setters to fill.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if( sdt == null )
         {
            sdt = new SdtRepositoryConnectionFileFilterSDT() ;
         }
      }
      #endregion
   }
}
