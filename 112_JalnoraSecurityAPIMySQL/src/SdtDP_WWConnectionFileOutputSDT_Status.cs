/*
 * Models a status made of a short numeric code and an optional list of error items, with the same
 * XML, JSON and REST paths as the connection type. The Errors collection stays null until readxml
 * or either Errors property needs it. writexml and ToJSON emit it only when it is non-null, so
 * merely reading gxTpr_Errors adds an Errors entry to later output. SetNull and IsNull manage that
 * null state directly. The REST wrapper at the end covers the top-level output type and forwards
 * its status, connection-file XML text and repository-connection list to the wrapped SDT.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.XML;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlInclude registers the Error item type so XmlSerializer can handle the Errors array.
   /// </summary>
   [XmlRoot(ElementName = "DP_WWConnectionFileOutputSDT.Status" )]
   [XmlType(TypeName = "DP_WWConnectionFileOutputSDT.Status" , Namespace = "jalnora.security" )]
   [XmlInclude (typeof(SdtDP_WWConnectionFileOutputSDT_Status_Error))]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtDP_WWConnectionFileOutputSDT_Status : GxUserType
   {
      /// <summary>
      /// Leaves Code at 0 and Errors null; only the context overload calls initialize, which here
      /// only blanks sTagName.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT_Status( )
      {
      }

      public SdtDP_WWConnectionFileOutputSDT_Status( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Created on the first lookup and never filled by this class, so JsonMap returns null for
      /// every name.
      /// </summary>
      static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string s;
         // Same XmlSerializer round trip as the connection type: the caller's namespace is the
         // default namespace, and the stream is rewound before being read back as text.
         XmlSerializer ser = new XmlSerializer(GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriter writer;
         {
            writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         }
         System.Xml.Serialization.XmlSerializerNamespaces xNs = new System.Xml.Serialization.XmlSerializerNamespaces();
         xNs.Add("", sNameSpace);
         ser.Serialize(writer, this, xNs);
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
            return;
         // Code and the deserialized Errors collection replace this object's values; an empty or
         // whitespace-only string changes nothing.
         XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security" );
         System.IO.StringReader reader = new System.IO.StringReader(s);
         SdtDP_WWConnectionFileOutputSDT_Status sObj = (SdtDP_WWConnectionFileOutputSDT_Status)(ser.Deserialize(reader));
         reader.Close();
         SdtDP_WWConnectionFileOutputSDT_Status obj = this;
         obj.gxTpr_Code = sObj.gxTpr_Code;
         obj.gxTpr_Errors = sObj.gxTpr_Errors;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName )
      {
         // Starts at 1 for success; an element with no children returns 1 without reading further.
         short retState = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            retState = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( retState > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
               {
                  // Code text is parsed with '.' as the decimal separator and then narrowed to
                  // short, so "12" gives 12.
                  gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( retState > 0 )
                  {
                     readOk = 1;
                  }
                  retState = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Errors") )
               {
                  // The collection is created on first need, even when the Errors element turns
                  // out to be empty.
                  if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors == null )
                  {
                     gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.Status.Error", "", "SdtDP_WWConnectionFileOutputSDT_Status_Error", "Jalnora.Security.API.MySQL");
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     // Errors content with children is handed to the collection, which reads its
                     // Error items and sets retState; otherwise retState keeps its previous value.
                     retState = gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors.readxmlcollection(oReader, "Errors", "Error");
                  }
                  if ( retState > 0 )
                  {
                     readOk = 1;
                  }
                  retState = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // An unmatched child appends its raw XML to context.sSOAPErrMsg and ends the loop
               // with minus the pass count, so a failure on the second pass returns -2.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  retState = (short)(nOutParmCount*-1);
               }
            }
         }
         return retState ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace  )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState  )
      {
         string sNameSpace1  ;
         // A blank name falls back to the type's own dotted element name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "DP_WWConnectionFileOutputSDT.Status";
         }
         oWriter.WriteStartElement(sName);
         // The [*:nosend] prefix is handled as in the connection type: with it, no xmlns is
         // written and the ten marker characters are dropped.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Code is formatted at width 4 with no decimals and then trimmed, so 7 is written as "7"
         // rather than padded with spaces.
         oWriter.WriteElement("Code", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null Errors writes nothing, while any existing collection, even an empty one, goes
         // through writexmlcollection.
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors != null )
         {
            // When the enclosing namespace already is jalnora.security, the marker tells the
            // collection not to repeat the xmlns declaration.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security" ;
            }
            else
            {
               sNameSpace1 = "jalnora.security" ;
            }
            // The same namespace value is used for the Errors wrapper and for each Error item.
            gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors.writexmlcollection(oWriter, "Errors", sNameSpace1, "Error", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Code is always added, and Errors only when the collection exists, so reading gxTpr_Errors
      /// beforehand adds an Errors entry even for an empty list.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Code", gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code, false);
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors != null )
         {
            AddObjectProperty("Errors", gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors, false);
         }
         return;
      }
      [SoapElement( ElementName = "Code" )]
      [XmlElement( ElementName = "Code"   )]

      public  short gxTpr_Code
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code = value;
         }
      }
      /// <summary>
      /// XmlSerializer-facing form of Errors: items are written and read as Error elements, and the
      /// DP_WWConnectionFileOutputSDT.Status.Error name maps to the compatibility subclass. The
      /// getter creates the collection if needed and casts it to GxObjectCollection.
      /// </summary>
      [SoapElement(ElementName="Errors")]
      [XmlArray(ElementName="Errors")]
      [XmlArrayItemAttribute(Type= typeof( SdtDP_WWConnectionFileOutputSDT_Status_Error ), ElementName= "Error" , IsNullable=false )]
      [XmlArrayItemAttribute(Type= typeof( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors_SdtDP_WWConnectionFileOutputSDT_Status_Error_80compatibility ), ElementName= "DP_WWConnectionFileOutputSDT.Status.Error" , IsNullable=false )]
      public GxObjectCollection gxTpr_Errors_GxObjectCollection
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.Status.Error", "", "SdtDP_WWConnectionFileOutputSDT_Status_Error", "Jalnora.Security.API.MySQL");
            }
            return (GxObjectCollection)gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors ;
         }

         set {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.Status.Error", "", "SdtDP_WWConnectionFileOutputSDT_Status_Error", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = value;
         }
      }

      /// <summary>
      /// Program-facing form of Errors, hidden from XML and SOAP serialization; its getter creates
      /// an empty collection on demand, and its setter stores whatever it is given.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Errors
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.Status.Error", "", "SdtDP_WWConnectionFileOutputSDT_Status_Error", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = value;
         }
      }

      /// <summary>
      /// SetNull and IsNull drop and test the list directly; going through the getters would create
      /// an empty collection and make IsNull false.
      /// </summary>
      public void gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors_SetNull()
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors = null;
      }

      public bool gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors_IsNull()
      {
         if (gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors == null)
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Only the tag name needs resetting here, because Code starts at 0 and Errors starts null
      /// from their field defaults.
      /// </summary>
      public  void initialize( )
      {
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk and nOutParmCount are readxml's scratch state, as in the connection type; Errors is
      /// declared through the interface so either property can store any IGxCollection.
      /// </summary>
      protected short gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Code ;
      protected short readOk;
      protected short nOutParmCount ;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( SdtDP_WWConnectionFileOutputSDT_Status_Error ))]
      protected IGxCollection gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors=null ;
      /// <summary>
      /// Adds no members of its own; it exists as a second item type so that elements named
      /// DP_WWConnectionFileOutputSDT.Status.Error deserialize as errors.
      /// </summary>
      public class gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors_SdtDP_WWConnectionFileOutputSDT_Status_Error_80compatibility : SdtDP_WWConnectionFileOutputSDT_Status_Error
      {
         public gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Errors_SdtDP_WWConnectionFileOutputSDT_Status_Error_80compatibility() : base()  {}

      }
   }

   /// <summary>
   /// REST wrapper for the top-level output: status, connection-file XML text and
   /// repository-connection list, each forwarded to the wrapped SDT.
   /// </summary>
   [DataContract(Name = @"DP_WWConnectionFileOutputSDT", Namespace = "jalnora.security")]
   public class SdtDP_WWConnectionFileOutputSDT_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileOutputSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtDP_WWConnectionFileOutputSDT_RESTInterface() : base()
      {
      }

      public SdtDP_WWConnectionFileOutputSDT_RESTInterface( SdtDP_WWConnectionFileOutputSDT psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Each get wraps the current status SDT in a new wrapper; set stores the incoming wrapper's
      /// inner SDT, so both share one status object.
      /// </summary>
      [DataMember(Name = "Status", Order = 0 )]
      public    SdtDP_WWConnectionFileOutputSDT_Status_RESTInterface gxTpr_Status
      {
         get {
            return new SdtDP_WWConnectionFileOutputSDT_Status_RESTInterface(sdt.gxTpr_Status) ;
         }

         set {
            sdt.gxTpr_Status = value.sdt;
         }

      }
      /// <summary>
      /// Reads trim trailing spaces from the XML text, and writes store it unchanged.
      /// </summary>
      [DataMember(Name = "ConnectionFileXML", Order = 1 )]
      public    string gxTpr_Connectionfilexml
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectionfilexml) ;
         }

         set {
            sdt.gxTpr_Connectionfilexml = (string)(value);
         }

      }

      /// <summary>
      /// Each get wraps the SDT's RepConnections in a new generic collection; set passes that
      /// collection to the incoming value's LoadCollection rather than replacing it.
      /// </summary>
      [DataMember(Name = "RepConnections", Order = 2 )]
      public    GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_RESTInterface> gxTpr_Repconnections
      {
         get {
            return new GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_RESTInterface>(sdt.gxTpr_Repconnections);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Repconnections);
         }

      }

      public SdtDP_WWConnectionFileOutputSDT sdt
      {
         get {
            return (SdtDP_WWConnectionFileOutputSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Same guard as the other wrappers, so deserialized members have an SDT to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileOutputSDT();
         }
      }
   }

   
}
