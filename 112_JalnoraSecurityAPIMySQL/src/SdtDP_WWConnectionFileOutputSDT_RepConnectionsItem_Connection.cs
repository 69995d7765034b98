/*
 * Holds one connection (a name and a type, both strings) and moves it between XML, JSON and REST
 * form. The SDT class serializes itself in two ways. ToXml and FromXml go through XmlSerializer.
 * readxml and writexml stream element by element through the GeneXus reader and writer, and
 * readxml reports failures into context.sSOAPErrMsg. The two REST wrapper classes expose an SDT
 * through DataContract members: reads trim trailing spaces and writes pass straight through. The
 * repository-item wrapper nests a list of connection wrappers, and both wrappers create an empty
 * SDT before DataContract deserialization fills them.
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
   /// The dotted element name and the jalnora.security namespace are what XmlSerializer writes and
   /// expects in ToXml and FromXml, and writexml falls back to the same dotted name when it is
   /// given none.
   /// </summary>
   [XmlRoot(ElementName = "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection" )]
   [XmlType(TypeName = "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection : GxUserType
   {
      /// <summary>
      /// XmlSerializer.Deserialize and the REST wrapper's checkSdt construct through this overload;
      /// it blanks both strings but assigns no context here, while the context overload runs
      /// initialize, which also blanks sTagName.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname = "";
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype = "";
      }

      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// One table is shared by all instances and is created on the first lookup; this class never
      /// adds entries, so JsonMap returns null for every name.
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
         // Serializes this object with XmlSerializer under the caller's namespace into a memory
         // stream, then reads the stream back as text; the XML declaration is kept only when
         // includeHeader is true.
         XmlSerializer ser = new XmlSerializer(GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriter writer;
         {
            writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         }
         System.Xml.Serialization.XmlSerializerNamespaces xNs = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements come
         // out without a prefix.
         xNs.Add("", sNameSpace);
         ser.Serialize(writer, this, xNs);
         // Serializing leaves the stream position at the end, so without rewinding, ReadToEnd
         // would return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      public override void FromXml(string s, string name)
      {
         // Empty or whitespace-only input leaves the current values untouched.
         if (s.Trim().Length == 0)
            return;
         XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security" );
         System.IO.StringReader reader = new System.IO.StringReader(s);
         // Deserializing yields a separate instance; its two fields are copied into this one so
         // this object keeps its identity and its context.
         SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection sObj = (SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection)(ser.Deserialize(reader));
         reader.Close();
         SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection obj = this;
         obj.gxTpr_Connectionname = sObj.gxTpr_Connectionname;
         obj.gxTpr_Connectiontype = sObj.gxTpr_Connectiontype;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName )
      {
         // Starts at 1 for success; an element with no children (IsSimple not 0) is not read
         // further and returns 1.
         short retState = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            retState = oReader.Read();
            nOutParmCount = 0;
            // Walks the child nodes until the reader is back on a node named like the opening tag
            // that is not of node type 1, or until a read fails. Each match advances the reader,
            // so ConnectionName and ConnectionType can both be consumed in a single pass.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( retState > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "ConnectionName") )
               {
                  gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname = oReader.Value;
                  if ( retState > 0 )
                  {
                     readOk = 1;
                  }
                  retState = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ConnectionType") )
               {
                  gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype = oReader.Value;
                  if ( retState > 0 )
                  {
                     readOk = 1;
                  }
                  retState = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // A child matching neither name appends its raw XML to context.sSOAPErrMsg and sets
               // retState to minus the pass count, which ends the loop; an unknown element met on
               // the third pass returns -3.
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
         // A blank or whitespace-only name falls back to the type's own dotted element name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character "[*:nosend]" marker means the parent already
         // declared it. No xmlns is written and the marker is stripped, so
         // "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are written with trailing spaces trimmed, so "srv1  " goes out as "srv1".
         oWriter.WriteElement("ConnectionName", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname));
         // The jalnora.security namespace is declared for the children only when the enclosing
         // namespace differs.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnectionType", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Both strings are added as stored, without trimming, unlike writexml and the REST getters.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("ConnectionName", gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname, false);
         AddObjectProperty("ConnectionType", gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype, false);
         return;
      }
      /// <summary>
      /// The getter and setter go straight to the backing field, with no trimming or null check.
      /// </summary>
      [SoapElement( ElementName = "ConnectionName" )]
      [XmlElement( ElementName = "ConnectionName"   )]

      public  string gxTpr_Connectionname
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname = value;
         }
      }
      [SoapElement( ElementName = "ConnectionType" )]
      [XmlElement( ElementName = "ConnectionType"   )]

      public  string gxTpr_Connectiontype
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype = value;
         }
      }

      /// <summary>
      /// Resets both strings and the tag name that readxml uses to find the closing element.
      /// </summary>
      public  void initialize( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname = "";
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk and nOutParmCount are scratch state for readxml: readOk marks whether the current
      /// pass matched a known element, and nOutParmCount counts passes to form the negative error
      /// code.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount ;
      protected string gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectionname ;
      protected string gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_Connectiontype ;
      protected string sTagName;
   }

   /// <summary>
   /// DataContract view of a connection for REST; it keeps the SDT in the base item's Sdt and
   /// forwards each member to it.
   /// </summary>
   [DataContract(Name = @"DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection", Namespace = "jalnora.security")]
   public class SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_RESTInterface() : base()
      {
      }

      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_RESTInterface( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Order places ConnectionName before ConnectionType; reads trim trailing spaces, and writes
      /// store the value unchanged.
      /// </summary>
      [DataMember(Name = "ConnectionName", Order = 0 )]
      public    string gxTpr_Connectionname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectionname) ;
         }

         set {
            sdt.gxTpr_Connectionname = (string)(value);
         }

      }
      [DataMember(Name = "ConnectionType", Order = 1 )]
      public    string gxTpr_Connectiontype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectiontype) ;
         }

         set {
            sdt.gxTpr_Connectiontype = (string)(value);
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt; the cast expects the stored object to be a connection
      /// SDT.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection sdt
      {
         get {
            return (SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContract deserialization does not run constructors, so sdt starts out null; creating
      /// an empty SDT here gives the member setters something to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection();
         }
      }
   }

   /// <summary>
   /// Same pattern for a repository item: two trimmed strings plus a nested list of connection
   /// wrappers.
   /// </summary>
   [DataContract(Name = @"DP_WWConnectionFileOutputSDT.RepConnectionsItem", Namespace = "jalnora.security")]
   public class SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_RESTInterface() : base()
      {
      }

      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_RESTInterface( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem psdt ) : base(psdt)
      {
      }

      [DataMember(Name = "Repository", Order = 0 )]
      public    string gxTpr_Repository
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Repository) ;
         }

         set {
            sdt.gxTpr_Repository = (string)(value);
         }

      }
      [DataMember(Name = "RepositoryName", Order = 1 )]
      public    string gxTpr_Repositoryname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Repositoryname) ;
         }

         set {
            sdt.gxTpr_Repositoryname = (string)(value);
         }

      }

      /// <summary>
      /// Each get wraps the SDT's current Connections collection in a new generic collection; set
      /// passes that collection to the incoming value's LoadCollection instead of replacing the
      /// reference.
      /// </summary>
      [DataMember(Name = "Connections", Order = 2 )]
      public    GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_RESTInterface> gxTpr_Connections
      {
         get {
            return new GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_RESTInterface>(sdt.gxTpr_Connections);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Connections);
         }

      }

      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem sdt
      {
         get {
            return (SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Same guard as the connection wrapper, so the repository-item setters have an SDT to fill.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem();
         }
      }
   }

   
}
