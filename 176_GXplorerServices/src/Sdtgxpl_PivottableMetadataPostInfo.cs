/*
 * Holds the values of a pivot-table metadata request (strings, an integer id, two flags, a nested
 * Sdtgxpl_QueryInfo and a collection of Sdtgxpl_Field items) and converts them to and from XML and
 * JSON. There are two XML paths: ToXml and FromXml go through System.Xml.Serialization using the
 * attributes on the properties, while readxml and writexml walk a GXXMLReader or GXXMLWriter
 * element by element. FromXml deserializes into a new instance and then copies each property onto
 * this one. The nested object and the collection are created lazily by their getters and by
 * readxml, and are left out of writexml and ToJSON output while their fields are null. readxml
 * keeps its scratch state (sTagName, readOk, nOutParmCount) in instance fields rather than in
 * locals.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.XML;
namespace GXplorer.Services {
   /// <summary>
   /// XmlRoot and XmlType fix the element name and the "GXplorerServices" namespace that
   /// XmlSerializer uses. XmlInclude registers the nested query and field types so the serializer
   /// can handle the QueryInfo and RuntimeFields members.
   /// </summary>
   [XmlRootAttribute(ElementName="gxpl_PivottableMetadataPostInfo")]
   [XmlTypeAttribute(TypeName="gxpl_PivottableMetadataPostInfo" , Namespace="GXplorerServices" )]
   [XmlInclude(typeof(Sdtgxpl_QueryInfo ))]
   [XmlInclude(typeof(Sdtgxpl_Field))]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgxpl_PivottableMetadataPostInfo : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor. This one starts every string field
      /// as "" rather than null, so RTrim and serialization see empty text, but it does not assign
      /// context or sTagName.
      /// </summary>
      public Sdtgxpl_PivottableMetadataPostInfo( )
      {
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace = "" ;
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname = "" ;
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype = "" ;
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype = "" ;
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin = "" ;
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors = "" ;
      }

      /// <summary>
      /// context is stored before initialize and before any lazy creation, because nested objects
      /// and collections are built with this context.
      /// </summary>
      public Sdtgxpl_PivottableMetadataPostInfo( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// This table is static, so all instances share it. It is created on first use, and nothing
      /// in this class adds entries to it.
      /// </summary>
      private static Hashtable mapper;
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         // Hashtable's indexer returns null for a missing key, so any name without an entry maps
         // to null.
         return (String)mapper[value]; ;
      }

      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string oXmlString;
         // The serializer gets the caller's namespace as its default. The name argument is not
         // used, so the root name comes from XmlRootAttribute.
         XmlSerializer oXmlSerializerObj = new XmlSerializer(GetType(), sNameSpace);
         MemoryStream oXmlStream = new MemoryStream();
         XmlWriterSettings wSettings = new XmlWriterSettings();
         // includeHeader controls only whether the XML declaration is written.
         wSettings.OmitXmlDeclaration = !includeHeader;
         XmlWriter oXmlWriter = XmlWriter.Create(oXmlStream, wSettings);
         XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace writes elements in the default namespace instead
         // of under a generated prefix.
         xmlSerializerNamespaces.Add(string.Empty, sNameSpace);
         oXmlSerializerObj.Serialize(oXmlWriter, this, xmlSerializerNamespaces);
         // The stream position is at the end after writing, so it has to be rewound or ReadToEnd
         // would return an empty string.
         oXmlStream.Seek(0, SeekOrigin.Begin);
         StreamReader oXmlStreamReader = new StreamReader(oXmlStream);
         oXmlString = oXmlStreamReader.ReadToEnd();
         oXmlStream.Close();
         return oXmlString;
      }

      public override void FromXml(String s, String name)
      {
         // Empty or whitespace-only input returns at once and leaves every field unchanged.
         if (s.Trim().Length == 0) return;
         Sdtgxpl_PivottableMetadataPostInfo deserialized;
         // The namespace is always "GXplorerServices", whatever name is passed.
         XmlSerializer oXmlSerializerObj = new XmlSerializer(GetType(), "GXplorerServices");
         StringReader oStringReader = new StringReader(s);
         XmlReaderSettings rSettings = new XmlReaderSettings();
         // DTDs are skipped and no resolver is set, so the reader does not load external resources
         // named in the document.
         rSettings.DtdProcessing = DtdProcessing.Ignore;
         rSettings.XmlResolver = null;
         deserialized = (Sdtgxpl_PivottableMetadataPostInfo)oXmlSerializerObj.Deserialize(XmlReader.Create(oStringReader, rSettings));
         oStringReader.Close();
         // Values are copied one by one onto this instance instead of replacing it, so callers
         // holding a reference see the new data.
         Sdtgxpl_PivottableMetadataPostInfo obj = this;
        obj.gxTpr_Applicationnamespace = deserialized.gxTpr_Applicationnamespace;
        obj.gxTpr_Objectname = deserialized.gxTpr_Objectname;
        obj.gxTpr_Alt_objecttype = deserialized.gxTpr_Alt_objecttype;
        obj.gxTpr_Alt_objectid = deserialized.gxTpr_Alt_objectid;
        // This copies the reference, so this object takes over the nested QueryInfo from the
        // deserialized instance. Because the getter creates an instance when none was
        // deserialized, QueryInfo is never null after FromXml, even if the XML had no QueryInfo
        // element.
        obj.gxTpr_Queryinfo = deserialized.gxTpr_Queryinfo;
        // The RuntimeFields getter also creates an empty collection when absent, so after FromXml
        // this field is never null and ToJSON will always emit it.
        obj.gxTpr_Runtimefields = deserialized.gxTpr_Runtimefields;
        obj.gxTpr_Tabletype = deserialized.gxTpr_Tabletype;
        obj.gxTpr_Allowaxesorderchange = deserialized.gxTpr_Allowaxesorderchange;
        obj.gxTpr_Rememberlayout = deserialized.gxTpr_Rememberlayout;
        obj.gxTpr_Showdatalabelsin = deserialized.gxTpr_Showdatalabelsin;
        obj.gxTpr_Showaxesselectors = deserialized.gxTpr_Showaxesselectors;
      }

      /// <summary>
      /// Reads the children of the element the reader is currently on and returns a status. 1 means
      /// success. A value of zero or below is a reader status, or the negative pass count when an
      /// unknown child is met. A simple element returns 1 without reading.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string  sName )
      {
         // Starting at 1 makes a simple or childless element count as a successful read.
         short nReadStatus = 1 ;
         // The outer element name is remembered so the loop can recognise its closing tag.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            nReadStatus = oReader.Read() ;
            nOutParmCount = 0 ;
            // The loop runs until the reader is on a node with the outer name that is not a start
            // element (node type 1), or until a read fails. A same-named start element deeper in
            // the tree does not end it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nReadStatus > 0 ) )
            {
               // readOk records whether any branch in this pass matched. The checks are separate
               // ifs, not else-ifs, so after one match advances the reader, the next check can
               // match the following sibling. Children in declared order can therefore be consumed
               // several per pass.
               readOk = 0 ;
               if ( StringUtil.StrCmp2( oReader.LocalName , "ApplicationNamespace") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace = oReader.Value;
                  // This test uses the status from the previous Read, before the Read below
                  // advances past this element.
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "ObjectName") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname = oReader.Value;
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "Alt_ObjectType") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype = oReader.Value;
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "Alt_ObjectId") )
               {
                  // The text is parsed with "." as the decimal separator and then cast to int,
                  // which drops any fraction. For example, "12.9" becomes 12.
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "QueryInfo") )
               {
                  // An existing QueryInfo is reused, so readxml fills it in place rather than
                  // replacing it.
                  if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo == null )
                  {
                     gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
                  }
                  // The nested reader runs only when the element has content or attributes. A bare
                  // empty QueryInfo element leaves a default instance.
                  if ( (oReader.IsSimple==0) || ( oReader.AttributeCount > 0 ) )
                  {
                     // The nested reader's status decides readOk for this element, and the Read
                     // below then replaces it.
                     nReadStatus = gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
                  }
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "RuntimeFields") )
               {
                  if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields == null )
                  {
                     // The collection is created with the field item's element name, namespace and
                     // type names, which it uses to build items while reading.
                     gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     // The collection's items are read from child elements named "Item".
                     nReadStatus = gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
                  }
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "TableType") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype = oReader.Value;
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "AllowAxesOrderChange") )
               {
                  // Only the exact texts "true" and "1" give true. Any other value, including
                  // empty text, gives false.
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "RememberLayout") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "ShowDataLabelsIn") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin = oReader.Value;
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName , "ShowAxesSelectors") )
               {
                  gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors = oReader.Value;
                  if ( nReadStatus > 0 )
                  {
                     readOk = 1 ;
                  }
                  nReadStatus = oReader.Read() ;
               }
               // This counts loop passes, not fields read, and becomes the magnitude of the error
               // status.
               nOutParmCount = (short)(nOutParmCount+1) ;
               // No branch matched, so the current node is an unknown element or an unexpected
               // node.
               if ( readOk == 0 )
               {
                  // The message is appended to context.sSOAPErrMsg, so errors from several reads
                  // accumulate there instead of replacing each other.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // A negative status ends the loop and is returned. For example, an unknown child
                  // met on the third pass returns -3.
                  nReadStatus = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return nReadStatus ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // The short overload always passes includeState as true.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         string sXmlNamespace ;
         // A blank name or namespace, after right-trimming, falls back to the type's own element
         // name and "GXplorerServices".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_PivottableMetadataPostInfo";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" means the parent has
         // already declared it. No xmlns is written, and the marker is cut off. For example,
         // "[*:nosend]GXplorerServices" (26 characters) leaves "GXplorerServices" (16 characters).
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace));
         // When the element's namespace is not "GXplorerServices", an xmlns attribute naming
         // "GXplorerServices" is written after each simple child. The same check repeats after
         // every simple element below.
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // The id is formatted as at most 8 digits with no decimals and then trimmed. For example,
         // 42 becomes "42" with no padding.
         oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid), 8, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // The field is read directly rather than through the getter, so a null QueryInfo is
         // omitted and is not created here.
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo != null )
         {
            // When the namespace is already GXplorerServices, the marker is prepended so the
            // nested writer does not declare it again. Otherwise the plain name is passed and the
            // child declares it.
            sXmlNamespace = ((StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0) ? "[*:nosend]GXplorerServices" : "GXplorerServices");
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sXmlNamespace);
         }
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields != null )
         {
            sXmlNamespace = ((StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0) ? "[*:nosend]GXplorerServices" : "GXplorerServices");
            // Items are written as "Item" elements, which matches what readxml expects.
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sXmlNamespace, "Item", sXmlNamespace);
         }
         oWriter.WriteElement("TableType", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Booleans are written with BoolToStr. readxml accepts only "true" or "1" back as true.
         oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("RememberLayout", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("ShowDataLabelsIn", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("ShowAxesSelectors", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // The parameterless form always passes includeState as true.
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON(bool includeState)
      {
         // Properties are added in the same order that writexml uses. The backing fields are read
         // directly, so no lazy creation happens during JSON output.
         AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace, false);


         AddObjectProperty("ObjectName", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname, false);


         AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype, false);


         AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid, false);


         // QueryInfo is emitted only while its field is non-null. Reading gxTpr_Queryinfo
         // beforehand creates it and makes it appear.
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo != null)
         {
            AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo, false);
         }


         // RuntimeFields is emitted only while its field is non-null, with the same effect from
         // reading the collection getters.
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields != null)
         {
            AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields, false);
         }


         AddObjectProperty("TableType", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype, false);


         AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange, false);


         AddObjectProperty("RememberLayout", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout, false);


         AddObjectProperty("ShowDataLabelsIn", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin, false);


         AddObjectProperty("ShowAxesSelectors", gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors, false);

      }

      #endregion

      /// <summary>
      /// These element names match the ones readxml and writexml use, so both XML paths produce and
      /// accept the same element names.
      /// </summary>
      [SoapElement(ElementName="ApplicationNamespace")]
      [XmlElement(ElementName="ApplicationNamespace")]
      public string gxTpr_Applicationnamespace
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace = (string)(value);
         }

      }

      [SoapElement(ElementName="ObjectName")]
      [XmlElement(ElementName="ObjectName")]
      public string gxTpr_Objectname
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname = (string)(value);
         }

      }

      [SoapElement(ElementName="Alt_ObjectType")]
      [XmlElement(ElementName="Alt_ObjectType")]
      public string gxTpr_Alt_objecttype
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype = (string)(value);
         }

      }

      [SoapElement(ElementName="Alt_ObjectId")]
      [XmlElement(ElementName="Alt_ObjectId")]
      public int gxTpr_Alt_objectid
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid = (int)(value);
         }

      }

      /// <summary>
      /// The getter creates a default QueryInfo when none exists, so it never returns null. Reading
      /// it also makes QueryInfo appear in later output. Use the IsNull method to test without
      /// creating it.
      /// </summary>
      [SoapElement(ElementName="QueryInfo")]
      [XmlElement(ElementName="QueryInfo")]
      public Sdtgxpl_QueryInfo gxTpr_Queryinfo
      {
         get {
            if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo == null )
            {
               gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
            }
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo = value;
         }

      }

      /// <summary>
      /// Clearing the field makes writexml and ToJSON leave QueryInfo out until something recreates
      /// it.
      /// </summary>
      public void gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo_SetNull()
      {
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo = null;
      }

      /// <summary>
      /// Checks the field directly, so unlike the getter it does not create a QueryInfo.
      /// </summary>
      public bool gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo_IsNull()
      {
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// This is the view XmlSerializer uses for the collection. Items may appear as "Item", read
      /// as Sdtgxpl_Field, or as "gxpl_Field", read as the subclass declared at the end of this
      /// class. Both element names are therefore accepted.
      /// </summary>
      [XmlArrayItemAttribute(Type=typeof( Sdtgxpl_Field ), ElementName= "Item"  , Namespace="GXplorerServices" , IsNullable=false )]
      [SoapElement(ElementName="RuntimeFields" )]
      [XmlArrayItemAttribute(Type=typeof( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ), ElementName= "gxpl_Field"  , Namespace="GXplorerServices" , IsNullable=false )]
      [XmlArray(ElementName="RuntimeFields"  )]
      public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields == null )
            {
               gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
            }
            // The cast requires the stored collection to be a GxObjectCollection. If another
            // IGxCollection is assigned through gxTpr_Runtimefields, this getter throws.
            return (GxObjectCollection)gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields ;
         }

         set {
            if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields == null )
            {
               gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
            }
            // value replaces whatever collection was there, including one just created above.
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = (GeneXus.Utils.GxObjectCollection)(value);
         }

      }

      /// <summary>
      /// This is the interface view for program code, hidden from XML and SOAP serialization. Like
      /// the other getter, it creates an empty collection on first read.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public GeneXus.Utils.IGxCollection gxTpr_Runtimefields
      {
         get {
            if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields == null )
            {
               gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
            }
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields ;
         }

         set {
            // Any IGxCollection is accepted here, but the XML-serialization view can only return a
            // GxObjectCollection.
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = value;
         }

      }

      /// <summary>
      /// A null collection is omitted from writexml and ToJSON until a getter recreates it.
      /// </summary>
      public void gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields_SetNull()
      {
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields = null;
      }

      /// <summary>
      /// Tests the field without triggering the getters' lazy creation.
      /// </summary>
      public bool gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields_IsNull()
      {
         if ( gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="TableType")]
      [XmlElement(ElementName="TableType")]
      public string gxTpr_Tabletype
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype = (string)(value);
         }

      }

      [SoapElement(ElementName="AllowAxesOrderChange")]
      [XmlElement(ElementName="AllowAxesOrderChange")]
      public bool gxTpr_Allowaxesorderchange
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange = (bool)(value);
         }

      }

      [SoapElement(ElementName="RememberLayout")]
      [XmlElement(ElementName="RememberLayout")]
      public bool gxTpr_Rememberlayout
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout = (bool)(value);
         }

      }

      [SoapElement(ElementName="ShowDataLabelsIn")]
      [XmlElement(ElementName="ShowDataLabelsIn")]
      public string gxTpr_Showdatalabelsin
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin = (string)(value);
         }

      }

      [SoapElement(ElementName="ShowAxesSelectors")]
      [XmlElement(ElementName="ShowAxesSelectors")]
      public string gxTpr_Showaxesselectors
      {
         get {
            return gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors ;
         }

         set {
            gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors = (string)(value);
         }

      }

      /// <summary>
      /// Resets only the strings and sTagName to empty. The id, the flags, QueryInfo and
      /// RuntimeFields keep their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace = "";
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname = "";
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype = "";
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype = "";
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin = "";
         gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk and nOutParmCount are per-call scratch values for readxml, kept as fields.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      /// <summary>
      /// The backing fields are accessed directly by readxml, writexml and ToJSON, which bypasses
      /// the lazy-creating getters.
      /// </summary>
      protected int gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objectid;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Applicationnamespace;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Objectname;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Alt_objecttype;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Tabletype;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showdatalabelsin;
      protected string gxTv_Sdtgxpl_PivottableMetadataPostInfo_Showaxesselectors;
      protected string sTagName ;
      protected bool gxTv_Sdtgxpl_PivottableMetadataPostInfo_Allowaxesorderchange;
      protected bool gxTv_Sdtgxpl_PivottableMetadataPostInfo_Rememberlayout;
      /// <summary>
      /// The attribute records Sdtgxpl_Field as the item type of the collection.
      /// </summary>
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      protected IGxCollection gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields=null ;
      protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_PivottableMetadataPostInfo_Queryinfo=null ;

      /// <summary>
      /// Adds nothing to Sdtgxpl_Field. It exists because each XmlArrayItemAttribute pairs one
      /// element name with one type, and a distinct type lets "gxpl_Field" map alongside "Item".
      /// </summary>
      public class gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field
      {
         public gxTv_Sdtgxpl_PivottableMetadataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility( ) : base()
         {
         }

      }

   }

}
