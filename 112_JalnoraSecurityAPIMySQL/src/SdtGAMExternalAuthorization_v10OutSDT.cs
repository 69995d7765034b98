/*
 * Holds a single Authorized flag and converts it to and from XML, GeneXus SOAP-style XML and JSON,
 * with a REST wrapper for data-contract serialization. ToXml and FromXml go through XmlSerializer,
 * driven by the XmlElement attribute on gxTpr_Authorized. readxml and writexml walk the elements
 * by hand with the GeneXus reader and writer. readxml reports failures through
 * context.sSOAPErrMsg, and only the context constructor assigns context here. The REST class
 * forwards its one property to a wrapped instance and creates that instance before data-contract
 * deserialization fills it.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName = "GAMExternalAuthorization_v10OutSDT")]
   [XmlType(TypeName =  "GAMExternalAuthorization_v10OutSDT" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtGAMExternalAuthorization_v10OutSDT : GxUserType
   {
      /// <summary>
      /// Leaves context unset and skips initialize, so sTagName stays null until readxml assigns
      /// it; XmlSerializer and the REST wrapper's checkSdt build instances this way.
      /// </summary>
      public SdtGAMExternalAuthorization_v10OutSDT( )
      {
         /* Constructor for serialization */
      }

      /// <summary>
      /// Stores the context that readxml appends error text to, then resets sTagName through
      /// initialize.
      /// </summary>
      public SdtGAMExternalAuthorization_v10OutSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// The table is private and static, is created on the first call, and nothing in this class
      /// adds entries, so every lookup returns null; for example, JsonMap("Authorized") gives null.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes the whole object with XmlSerializer into a memory buffer and returns it as
      /// text; includeState and name are not used. Mapping the empty prefix to sNameSpace makes it
      /// the default namespace, so elements carry no prefix and the serializer adds no xsi or xsd
      /// declarations.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
            string sXml;
            XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;
            XmlWriter writer = XmlWriter.Create(stream, settings);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add( String.Empty, sNameSpace);
            oXmlSerializer.Serialize(writer, this, ns);
            // The buffer must be rewound after writing; reading from the end position would return
            // an empty string.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream);
            sXml = sr.ReadToEnd();
            stream.Close();
            return sXml;

      }
      /// <summary>
      /// A blank or whitespace-only string leaves the object unchanged, and a null string throws on
      /// Trim.
      /// </summary>
      public override void FromXml(String s, string name)
      {
            if ( s.Trim().Length == 0 )
            {
               return ;
            }
            XmlSerializer deserializer = new XmlSerializer(this.GetType(),"jalnora.security");
            TextReader sr = new StringReader(s);
            // Deserializes into a separate instance and copies only the field across, so this
            // object keeps its own context and sTagName.
            SdtGAMExternalAuthorization_v10OutSDT newSdtGAMExternalAuthorization_v10OutSDT = (SdtGAMExternalAuthorization_v10OutSDT)(deserializer.Deserialize(sr));
         sr.Close();
         SdtGAMExternalAuthorization_v10OutSDT cfg = this;
         cfg.gxTpr_Authorized = newSdtGAMExternalAuthorization_v10OutSDT.gxTpr_Authorized ;
      }

      #endregion
      protected short readOk;
      protected short nOutParmCount;

      /// <summary>
      /// Reads the children of the current element and returns a positive value on success or a
      /// negative pass count on failure. When IsSimple is non-zero, it returns 1 without moving the
      /// reader.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         // Remembers the outer element's name so the loop can stop at its closing tag.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Keeps going while the reader is on some other name, or on a same-named node whose
            // NodeType is 1; it stops at the outer close or when a read fails.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Authorized") )
               {
                  // Only the exact text "true" or "1" picks "1", which is parsed, rounded to 1 and
                  // converted to true. Any other value, such as "false", "0" or an empty string,
                  // picks "0" and gives false.
                  gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized = Convert.ToBoolean((int)(Math.Round(NumberUtil.Val( ((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? "1" : "0", "."), 18, MidpointRounding.ToEven)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  // Advances past the value so the next pass looks at the following node.
                  GXSoapError = oReader.Read();
               }
               // Counts loop passes, not distinct fields; the count becomes the negative error
               // code below.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // Any node other than Authorized fails the read. The outer tag name and the raw
                  // XML at the reader are appended to the shared SOAP error text, and GXSoapError
                  // becomes minus the pass count (for example -2 on the second pass), which ends
                  // the loop.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public  override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace )
      {
         // Supplies true for includeState, which the four-argument overload never reads.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public  override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace ,
                                      bool sIncludeState )
      {
         // An empty or all-blank name or namespace falls back to the type name or to
         // jalnora.security.
         if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
         {
            sName = "GAMExternalAuthorization_v10OutSDT";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that begins with the 10-character marker [*:nosend] suppresses the xmlns
         // attribute on the outer element, and the marker is cut off; for example,
         // "[*:nosend]jalnora.security" becomes "jalnora.security".
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10)) ;
         }
         oWriter.WriteElement("Authorized", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized)));
         // An xmlns of jalnora.security follows the Authorized element only when the remaining
         // namespace differs; with "other.ns" it is written, and with the marker example above it
         // is not.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Adds the single Authorized property; includeState has no effect.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("Authorized", gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized, false);
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

      [SoapElement(ElementName="Authorized" )]
      [XmlElement(ElementName="Authorized"  )]
      public bool gxTpr_Authorized
      {
         get {
            return gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized ;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized = value;
         }

      }

      /// <summary>
      /// Resets only sTagName; Authorized keeps the bool default of false.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";
      }

      protected string sTagName;
      protected bool gxTv_SdtGAMExternalAuthorization_v10OutSDT_Authorized;
   }

   #region Rest interface
   /// <summary>
   /// Data-contract view for REST under the jalnora.security namespace; its property reads and
   /// writes go straight to the wrapped instance stored in the base class.
   /// </summary>
   [DataContract(Name = @"GAMExternalAuthorization_v10OutSDT", Namespace = "jalnora.security")]
   public class SdtGAMExternalAuthorization_v10OutSDT_RESTInterface : GxGenericCollectionItem<SdtGAMExternalAuthorization_v10OutSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMExternalAuthorization_v10OutSDT_RESTInterface() : base()
      {
      }

      public SdtGAMExternalAuthorization_v10OutSDT_RESTInterface( SdtGAMExternalAuthorization_v10OutSDT psdt ) : base(psdt)
      {
      }
  
      #region Rest Properties
      [DataMember(Name = @"Authorized", Order = 0)]
      public bool gxTpr_Authorized
      {
         get {
            return sdt.gxTpr_Authorized ;
         }

         set {
            sdt.gxTpr_Authorized = value;
         }

      }

      #endregion

      /// <summary>
      /// Casts the base class's stored object to this type; setting it replaces the wrapped
      /// instance.
      /// </summary>
      public SdtGAMExternalAuthorization_v10OutSDT sdt
      {
         get { 
            return (SdtGAMExternalAuthorization_v10OutSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Data-contract deserialization does not run the wrapper's constructor, so this callback
      /// runs before members are set and creates an object for the setters to write into. Without
      /// it, the first setter would dereference null. The new object has no context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMExternalAuthorization_v10OutSDT() ;
         }
      }
   }
   #endregion
}
