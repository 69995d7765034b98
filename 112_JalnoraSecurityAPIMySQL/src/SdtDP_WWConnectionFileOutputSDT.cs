/*
 * Two serializable data types carry a result: the outer one holds a Status object, a
 * ConnectionFileXML string and a RepConnections collection, and each RepConnections item holds
 * Repository and RepositoryName strings plus a Connections collection. Each type converts in three
 * ways: ToXml/FromXml through the .NET XmlSerializer, driven by the Xml attributes;
 * readxml/writexml, which stream through the GeneXus reader and writer and hand nested parts to
 * the child's own readxml/writexml or to the collection's readxmlcollection/writexmlcollection;
 * and ToJSON through AddObjectProperty. Nested objects and collections are created lazily by the
 * property getters. The streaming and JSON paths check the raw fields instead, so parts that were
 * never touched are left out. readxml keeps its progress in instance fields, so the same instance
 * should not run two reads at once.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
//
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using GeneXus.Http.Client;
using VeltaZa.Web;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The root element name and the "jalnora.security" namespace set here are what ToXml and
   /// FromXml produce and expect. XmlInclude lets the serializer handle the nested Status and item
   /// types.
   /// </summary>
   [XmlRoot(ElementName = "DP_WWConnectionFileOutputSDT")]
   [XmlType(TypeName =  "DP_WWConnectionFileOutputSDT" , Namespace = "jalnora.security")]
   [Serializable]
   [XmlInclude(typeof(SdtDP_WWConnectionFileOutputSDT_Status))]
   [XmlInclude(typeof(SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem))]
   [XmlSerializerFormat]
   public class SdtDP_WWConnectionFileOutputSDT : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer when it builds instances. Unlike the context constructor, it does
      /// not assign context and does not call initialize, so sTagName is left unassigned.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml = "";
      }

      /// <summary>
      /// The stored context is passed to every lazily created child object and collection, and
      /// readxml appends its error text to it.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// A single static table is shared by all instances of this class. It is created on first use
      /// and never filled in the code shown here, so JsonMap returns null for any name.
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

      /// <summary>
      /// The name and includeState arguments do not affect the output. For example, includeHeader
      /// false sets OmitXmlDeclaration, so the string starts directly with the root element.
      /// Mapping the empty prefix to sNameSpace makes the elements come out without a prefix in
      /// that namespace.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXml;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         xmlserializer.Serialize(xmlWriter, this, ns);
         // Writing leaves the stream positioned at its end, so it has to be rewound before the
         // reader can see any content.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
         sXml = streamReader.ReadToEnd();
         memoryStream.Close();
         return sXml;
      }

      /// <summary>
      /// A string that is empty or only whitespace returns at once and leaves this object
      /// unchanged. Otherwise the XML is parsed into a separate instance with the fixed
      /// "jalnora.security" namespace, whatever name is passed, and its three properties are copied
      /// into this one.
      /// </summary>
      public override void FromXml(string xml, string name)
      {
         if (xml.Trim().Length == 0) return;
         SdtDP_WWConnectionFileOutputSDT deserialized;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(xml);
         deserialized = (SdtDP_WWConnectionFileOutputSDT)(xmlserializer.Deserialize(stringReader));
         stringReader.Close();
         SdtDP_WWConnectionFileOutputSDT obj = this;
         // Reading deserialized.gxTpr_Status goes through the lazy getter, so after FromXml this
         // object always has a non-null Status, even when the XML had no Status element.
         obj.gxTpr_Status = (SdtDP_WWConnectionFileOutputSDT_Status)(deserialized.gxTpr_Status);
         obj.gxTpr_Connectionfilexml = (string)(deserialized.gxTpr_Connectionfilexml);
         // The collection object itself is taken over from the temporary instance; its items are
         // not copied one by one.
         obj.gxTpr_Repconnections = deserialized.gxTpr_Repconnections;
      }

      /// <summary>
      /// The reader starts on this object's opening element. The method returns a positive code on
      /// success, and zero or less when a read failed or an unknown child element was met.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName )
      {
         // Starting at 1 means an element with no content (IsSimple not 0) returns success without
         // moving the reader.
         short ErrorCode = 1;
         sTagName = oReader.Name;

         if (oReader.IsSimple == 0)
         {
            // Moves to the first child node before the loop starts.
            ErrorCode = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader is on a node named like the opening tag whose
            // NodeType is not 1, or until any read or child parse has given a code of zero or
            // less.
            while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1) && ( ErrorCode > 0 ))
            {
               // The three name checks below are separate ifs, not else-ifs. After one child is
               // consumed and the reader has advanced, the next check can consume the following
               // child in the same pass.
               readOk = 0;
               if (StringUtil.StrCmp2(oReader.LocalName, "Status") )
               {
                  if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status == null )
                  {
                     gxTv_SdtDP_WWConnectionFileOutputSDT_Status = new SdtDP_WWConnectionFileOutputSDT_Status(context);
                  }
                  // The Status parser is only called when the element has content or attributes.
                  // For an empty <Status/> the lazily created object stays as it is, and success
                  // depends on the current ErrorCode.
                  if ( (oReader.IsSimple == 0) || (oReader.AttributeCount > 0) )
                  {
                     ErrorCode = gxTv_SdtDP_WWConnectionFileOutputSDT_Status.readxml( oReader,  "Status") ;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  // Steps past the Status node, so the next name checks see the following sibling.
                  ErrorCode = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "ConnectionFileXML") )
               {
                  // The value is stored exactly as read. Trimming happens only on output, where
                  // writexml right-trims it.
                  gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "RepConnections") )
               {
                  if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections == null )
                  {
                     // These are the same constructor arguments the lazy getters use, so the
                     // collection has the same item type whichever path creates it first.
                     gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem", "jalnora.security", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem", "Jalnora.Security.API.MySQL") ;
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     // Only an element with content is handed to the collection reader. An empty
                     // <RepConnections/> leaves the collection empty but not null.
                     ErrorCode = gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections.readxmlcollection( oReader,  "RepConnections",  "RepConnectionsItem") ;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Counts passes through the loop and is used as the position in the error code
               // below.
               nOutParmCount = (short)(nOutParmCount + 1);
               // A pass that matched no known name, or whose matched parse failed, is treated as
               // an error.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML() ;
                  // The negative pass number ends the loop. For example, an unknown element met on
                  // the third pass makes nOutParmCount 3 and returns -3, with the raw XML of that
                  // node added to sSOAPErrMsg.
                  ErrorCode = (short)(nOutParmCount*-1);
               }
            }
         }
         return ErrorCode ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
      string sName ,
                                    string sNameSpace )
      {
         // Always passes includeState as true.
         writexml( oWriter, sName, sNameSpace, true );
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
      string sName ,
                                    string sNameSpace ,
                                    bool sIncludeState )
      {
         // Blank or all-space arguments fall back to the type's own element name and namespace.
         if (String.IsNullOrEmpty(StringUtil.RTrim( sName))) {
            sName = "DP_WWConnectionFileOutputSDT";
         }
         if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) {
            sNameSpace = "jalnora.security";
         }

         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" means the caller has
         // already declared it, so no xmlns is written and the marker is stripped. For example,
         // "[*:nosend]jalnora.security" is 26 characters, and Right(…, 16) leaves
         // "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }

         // The raw field is checked here, not gxTpr_Status, because the getter would create an
         // empty Status and force it into the output.
         if ( (gxTv_SdtDP_WWConnectionFileOutputSDT_Status != null) )
         {
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               // When this element is already in jalnora.security, the child is told not to
               // repeat the xmlns declaration; otherwise it must declare it itself.
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status.writexml( oWriter, "Status", "[*:nosend]jalnora.security");
            }
            else
            {
               // Under a different enclosing namespace the child gets the plain namespace, so it
               // writes its own xmlns declaration.
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status.writexml( oWriter, "Status", "jalnora.security");
            }
         }
         // Always written, even when empty, with trailing spaces removed.
         oWriter.WriteElement("ConnectionFileXML", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml));
         // This xmlns attribute lands on the ConnectionFileXML element just written, so the field
         // stays in jalnora.security when the enclosing element uses another namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null collection produces no RepConnections element at all. An empty, non-null one is
         // still passed to writexmlcollection.
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections.writexmlcollection( oWriter, "RepConnections", "[*:nosend]jalnora.security", "RepConnectionsItem", "[*:nosend]jalnora.security");
            }
            else
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections.writexmlcollection( oWriter, "RepConnections", "jalnora.security", "RepConnectionsItem", "jalnora.security") ;
            }
         }
         // Closes the element opened at the start, after all the children have been written inside
         // it.
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // Delegates with includeState true.
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// The fields are read directly so that nothing is lazily created. Status and RepConnections
      /// appear only when they are set, while ConnectionFileXML is always added, even when empty.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status != null )
         {
            AddObjectProperty("Status", gxTv_SdtDP_WWConnectionFileOutputSDT_Status, false);
         }
         AddObjectProperty("ConnectionFileXML", gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml, false);
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections != null )
         {
            AddObjectProperty("RepConnections", gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections, false);

         }
      }

      /// <summary>
      /// The getter never returns null: on first read it creates a Status bound to this object's
      /// context. To test for absence without creating one, use
      /// gxTv_SdtDP_WWConnectionFileOutputSDT_Status_IsNull.
      /// </summary>
      [SoapElement(ElementName="Status")]
      [XmlElement(ElementName="Status")]
      public SdtDP_WWConnectionFileOutputSDT_Status gxTpr_Status
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Status = new SdtDP_WWConnectionFileOutputSDT_Status(context);
            }
            return gxTv_SdtDP_WWConnectionFileOutputSDT_Status ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_Status = value;
         }
      }

      /// <summary>
      /// After this call, writexml and ToJSON leave Status out, until some code reads gxTpr_Status
      /// and so creates a new one.
      /// </summary>
      public void gxTv_SdtDP_WWConnectionFileOutputSDT_Status_SetNull( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_Status = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly, so calling it never creates a Status.
      /// </summary>
      public bool gxTv_SdtDP_WWConnectionFileOutputSDT_Status_IsNull( )
      {
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Status == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Plain pass-through to the field with no trimming or defaulting; an assigned null is stored
      /// as it is.
      /// </summary>
      [XmlElement(ElementName="ConnectionFileXML")]
      [SoapElement(ElementName="ConnectionFileXML")]
      public string gxTpr_Connectionfilexml
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml = value;
         }
      }

      /// <summary>
      /// This is the view XmlSerializer uses for RepConnections. Items are accepted under two
      /// element names, "RepConnectionsItem" and the dotted type name, and the second maps to the
      /// nested subclass below.
      /// </summary>
      [SoapElement(ElementName="RepConnections")]
      [XmlArray(ElementName="RepConnections")]
      [XmlArrayItemAttribute(Type=typeof( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem ), ElementName="RepConnectionsItem" , IsNullable=false )]
      [XmlArrayItemAttribute(Type= typeof( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_80compatibility ), ElementName="DP_WWConnectionFileOutputSDT.RepConnectionsItem" , IsNullable=false )]
      public GxObjectCollection gxTpr_Repconnections_GxObjectCollection
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem", "jalnora.security", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem", "Jalnora.Security.API.MySQL") ;
            }
            return (GxObjectCollection)(gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections) ;
         }
         set {
            // Whether or not the lazy branch runs, the field ends up holding value, the same as
            // with the gxTpr_Repconnections setter.
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem", "jalnora.security", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem", "Jalnora.Security.API.MySQL") ;
            }
            gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = value;
         }
      }

      /// <summary>
      /// XmlIgnore and SoapIgnore stop the serializers from treating this as a second copy of
      /// RepConnections. Other code reaches the same field through this interface-typed property.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Repconnections
      {
         get {
            // Lazily creates the collection with the same arguments as readxml, so callers can add
            // items without checking for null first.
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem", "jalnora.security", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem", "Jalnora.Security.API.MySQL") ;
            }
            return gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = value;
         }
      }

      /// <summary>
      /// Unlike emptying the collection, setting it to null makes writexml and ToJSON leave
      /// RepConnections out entirely.
      /// </summary>
      public void gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections_SetNull( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections = null;
         return  ;
      }

      public bool gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections_IsNull( )
      {
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets only the string fields. Status and the collection are left untouched and stay null
      /// until first use.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml = "";
         sTagName = "";
         return  ;
      }


      #region "80"

      /// <summary>
      /// Adds no members. It exists only so that XmlSerializer has a distinct type to bind to the
      /// alternate item element name.
      /// </summary>
      public class gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_80compatibility : Jalnora.Security.API.MySQL.SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem
      {
         public gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_80compatibility() : base(){}
      }
      #endregion
      /// <summary>
      /// readOk and nOutParmCount are working state for readxml only; they are reset at the start
      /// of each pass or read.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtDP_WWConnectionFileOutputSDT_Connectionfilexml;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem ))]
      protected IGxCollection gxTv_SdtDP_WWConnectionFileOutputSDT_Repconnections=null ;
      /// <summary>
      /// Starts as null, so an object that was never touched serializes without a Status element.
      /// </summary>
      protected SdtDP_WWConnectionFileOutputSDT_Status gxTv_SdtDP_WWConnectionFileOutputSDT_Status=null ;
   }

}
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// An item of the outer RepConnections collection. It uses the same namespace and the same
   /// serialization pattern as the outer type, with its own Connections collection nested inside.
   /// </summary>
   [XmlRoot(ElementName = "DP_WWConnectionFileOutputSDT.RepConnectionsItem")]
   [XmlType(TypeName =  "DP_WWConnectionFileOutputSDT.RepConnectionsItem" , Namespace = "jalnora.security")]
   [Serializable]
   [XmlInclude(typeof(SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection))]
   [XmlSerializerFormat]
   public class SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer. It sets both strings to empty but does not assign context or call
      /// initialize.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository = "";
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname = "";
      }

      /// <summary>
      /// The context is passed to the lazily created Connections collection and receives readxml
      /// error text.
      /// </summary>
      public SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// This class has its own static table, separate from the outer type's. It is left empty
      /// here, so JsonMap returns null for any name.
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

      /// <summary>
      /// Same steps as the outer ToXml: the declaration depends on includeHeader, and the stream is
      /// rewound before it is read back.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXml;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         xmlserializer.Serialize(xmlWriter, this, ns);
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
         sXml = streamReader.ReadToEnd();
         memoryStream.Close();
         return sXml;
      }

      /// <summary>
      /// Blank input leaves the item unchanged. Reading deserialized.gxTpr_Connections goes through
      /// the lazy getter, so afterwards this item always holds a non-null Connections collection,
      /// taken over by reference.
      /// </summary>
      public override void FromXml(string xml, string name)
      {
         if (xml.Trim().Length == 0) return;
         SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem deserialized;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(xml);
         deserialized = (SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem)(xmlserializer.Deserialize(stringReader));
         stringReader.Close();
         SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem obj = this;
         obj.gxTpr_Repository = (string)(deserialized.gxTpr_Repository);
         obj.gxTpr_Repositoryname = (string)(deserialized.gxTpr_Repositoryname);
         obj.gxTpr_Connections = deserialized.gxTpr_Connections;
      }

      /// <summary>
      /// Same loop as the outer readxml, but it recognises Repository, RepositoryName and
      /// Connections.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName )
      {
         short ErrorCode = 1;
         sTagName = oReader.Name;

         if (oReader.IsSimple == 0)
         {
            ErrorCode = oReader.Read();
            nOutParmCount = 0;
            while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1) && ( ErrorCode > 0 ))
            {
               readOk = 0;
               if (StringUtil.StrCmp2(oReader.LocalName, "Repository") )
               {
                  // Stored without trimming.
                  gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "RepositoryName") )
               {
                  gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // The Connections collection is built with an empty namespace, unlike
               // RepConnections, yet it is written under jalnora.security.
               if (StringUtil.StrCmp2(oReader.LocalName, "Connections") )
               {
                  if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections == null )
                  {
                     gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection", "", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection", "Jalnora.Security.API.MySQL") ;
                  }
                  // An empty <Connections/> element leaves a created but empty collection.
                  if ( oReader.IsSimple == 0 )
                  {
                     ErrorCode = gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections.readxmlcollection( oReader,  "Connections",  "Connection") ;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Counts loop passes. A pass with no recognised or successful child returns the
               // negative count; for example, a failure on the second pass returns -2.
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML() ;
                  ErrorCode = (short)(nOutParmCount*-1);
               }
            }
         }
         return ErrorCode ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
      string sName ,
                                    string sNameSpace )
      {
         // Always passes includeState as true.
         writexml( oWriter, sName, sNameSpace, true );
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
      string sName ,
                                    string sNameSpace ,
                                    bool sIncludeState )
      {
         // Only the element name has a default here. A blank sNameSpace does not start with the
         // marker, so xmlns="" is written, and because it differs from "jalnora.security", each
         // field below gets its own xmlns.
         if (String.IsNullOrEmpty(StringUtil.RTrim( sName))) {
            sName = "DP_WWConnectionFileOutputSDT.RepConnectionsItem";
         }

         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Strips the 10-character "[*:nosend]" marker, leaving the bare namespace for the
            // comparisons below.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }

         // Both strings are always written, right-trimmed, even when empty.
         oWriter.WriteElement("Repository", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository));
         // Placed after each WriteElement, so the xmlns attribute belongs to the element just
         // written, keeping it in jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RepositoryName", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Connections is written only when the collection exists. Under "jalnora.security" the
         // marker tells it not to repeat the declaration.
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections.writexmlcollection( oWriter, "Connections", "[*:nosend]jalnora.security", "Connection", "[*:nosend]jalnora.security");
            }
            else
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections.writexmlcollection( oWriter, "Connections", "jalnora.security", "Connection", "jalnora.security") ;
            }
         }
         // Closes the item element opened above.
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Reads the fields directly. Both strings are always present, and Connections only when the
      /// collection has been created.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Repository", gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository, false);
         AddObjectProperty("RepositoryName", gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname, false);
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections != null)
         {
            AddObjectProperty("Connections", gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections, false);

         }
      }

      /// <summary>
      /// Plain pass-through to the field.
      /// </summary>
      [SoapElement(ElementName="Repository")]
      [XmlElement(ElementName="Repository")]
      public string gxTpr_Repository
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository = value;
         }
      }

      [XmlElement(ElementName="RepositoryName")]
      [SoapElement(ElementName="RepositoryName")]
      public string gxTpr_Repositoryname
      {
         get {
            return gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname = value;
         }
      }

      /// <summary>
      /// The serializer's view of Connections, accepting items under "Connection" or the dotted
      /// type name; the second maps to the nested subclass below.
      /// </summary>
      [SoapElement(ElementName="Connections")]
      [XmlArray(ElementName="Connections")]
      [XmlArrayItemAttribute(Type=typeof( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection ), ElementName="Connection" , IsNullable=false )]
      [XmlArrayItemAttribute(Type= typeof( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_80compatibility ), ElementName="DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection" , IsNullable=false )]
      public GxObjectCollection gxTpr_Connections_GxObjectCollection
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection", "", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection", "Jalnora.Security.API.MySQL") ;
            }
            return (GxObjectCollection)(gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections) ;
         }
         set {
            // Whatever the branch does, the field ends up holding value.
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection", "", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection", "Jalnora.Security.API.MySQL") ;
            }
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = value;
         }
      }

      /// <summary>
      /// Hidden from the serializers, which use the GxObjectCollection view instead. It lazily
      /// creates the same kind of collection as readxml.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Connections
      {
         get {
            if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections == null )
            {
               gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = new GxObjectCollection(context, "DP_WWConnectionFileOutputSDT.RepConnectionsItem.Connection", "", "SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection", "Jalnora.Security.API.MySQL") ;
            }
            return gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections ;
         }
         set {
            gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = value;
         }
      }

      /// <summary>
      /// Once this is null, the writers leave Connections out entirely.
      /// </summary>
      public void gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections_SetNull( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections = null;
         return  ;
      }

      public bool gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections_IsNull( )
      {
         if ( gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets the two strings and the tag name; Connections stays as it is.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository = "";
         gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname = "";
         sTagName = "";
         return  ;
      }


      #region "80"

      /// <summary>
      /// Adds no members. It gives XmlSerializer a separate type for the dotted Connection element
      /// name.
      /// </summary>
      public class gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_80compatibility : Jalnora.Security.API.MySQL.SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection
      {
         public gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection_80compatibility() : base(){}
      }
      #endregion
      /// <summary>
      /// readOk and nOutParmCount are scratch state for readxml.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repository;
      protected string gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Repositoryname;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connection ))]
      protected IGxCollection gxTv_SdtDP_WWConnectionFileOutputSDT_RepConnectionsItem_Connections=null ;
   }

}
