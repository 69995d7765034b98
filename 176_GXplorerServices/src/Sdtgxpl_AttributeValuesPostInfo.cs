/*
 * Holds one request's worth of settings for an attribute-values call and converts it to and from
 * XML and JSON. The settings are name strings, an id, a nested query object, paging numbers, a
 * filter, three collections, a table type, two flags and a nested cache object. ToXml and FromXml
 * go through XmlSerializer and the attributes on the properties, while readxml and writexml stream
 * elements by hand in one fixed order. Nested objects and collections stay null until a getter,
 * readxml or a setter fills them, and writexml and ToJSON leave out any that are still null.
 * readxml keeps its loop state in the instance fields readOk, nOutParmCount and sTagName, so one
 * instance should not read two streams at once.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GXplorer.Services {
/// <summary>
/// The XmlType and XmlRoot attributes give XmlSerializer the root element name and the
/// GXplorerServices namespace that FromXml expects. XmlInclude tells it the nested types it may
/// meet in the properties and collections.
/// </summary>
[Serializable]
[XmlType(TypeName="gxpl_AttributeValuesPostInfo" , Namespace="GXplorerServices")]
[XmlInclude(typeof(Sdtgxpl_Field))]
[XmlInclude(typeof(Sdtgxpl_RecordsetCacheInfo))]
[XmlInclude(typeof(Sdtgxpl_Parameter))]
[XmlRoot(ElementName = "gxpl_AttributeValuesPostInfo")]
[XmlInclude(typeof(Sdtgxpl_QueryInfo))]
[XmlInclude(typeof(Sdtgxpl_AppSetting))]
[XmlSerializerFormat]
public class Sdtgxpl_AttributeValuesPostInfo : GxUserType
{
   /// <summary>
   /// Lookup table shared by every instance. JsonMap creates it on first use and returns the string
   /// stored under a key, or null when the key is absent.
   /// </summary>
   private static Hashtable mapper;
   /// <summary>
   /// XmlSerializer needs this constructor. It does not assign context, so nested objects that
   /// getters create later receive whatever context holds then. The six strings start as empty
   /// strings rather than null, and the numbers and flags keep their defaults of zero and false.
   /// </summary>
   public Sdtgxpl_AttributeValuesPostInfo( )
   {
      /* Constructor for serialization */
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace = "";

      gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname = "";

      gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype = "";

      gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield = "";

      gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter = "";

      gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype = "";

   }

   /// <summary>
   /// The context is stored before initialize runs, so nested objects and collections created
   /// lazily later get this context. initialize also clears sTagName.
   /// </summary>
   public Sdtgxpl_AttributeValuesPostInfo( IGxContext context )
   {
      this.context = context;	
      initialize();
   }

   /// <summary>
   /// When the key is not in the table, the indexer gives null, and the method returns that null.
   /// </summary>
   public override String JsonMap( String value )
   {
      if ( mapper == null )
      {
         mapper = new Hashtable();
      }
      return (String)(mapper[value]) ;
   }

   /// <summary>
   /// Serializes the whole object through XmlSerializer, using sNameSpace as the default namespace.
   /// Element names and which members are written come from the attributes on the class and its
   /// properties.
   /// </summary>
   public override String ToXml( bool includeHeader ,
                                 bool includeState ,
                                 String name ,
                                 String sNameSpace )
   {
      string sXml;
      XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
      System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
      XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
      // When includeHeader is false, the output starts at the root element with no XML
      // declaration.
      xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
      System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);
      System.Xml.Serialization.XmlSerializerNamespaces xmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
      // Binding the empty prefix to sNameSpace writes elements in that namespace without a prefix.
      xmlSerializerNamespaces.Add(string.Empty, sNameSpace);
      xmlSerializer.Serialize(xmlWriter, this, xmlSerializerNamespaces);
      // The stream position sits at the end after writing, so it is rewound first. Without this,
      // ReadToEnd would return an empty string.
      memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
      System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
      sXml = streamReader.ReadToEnd();
      memoryStream.Close();
      return sXml;
   }

   /// <summary>
   /// Loads state from a string made by ToXml or an equivalent producer. The input is parsed into a
   /// temporary instance and its properties are copied onto this one, so references to this object
   /// held elsewhere stay valid.
   /// </summary>
   public override void FromXml( String s ,
                                 String name )
   {
      // An empty or whitespace-only string leaves every field unchanged. A null string throws
      // NullReferenceException at Trim.
      if ( s.Trim().Length == 0 ) return;
      Sdtgxpl_AttributeValuesPostInfo deserialized;
      // The namespace is fixed here. XML whose root is not gxpl_AttributeValuesPostInfo in
      // GXplorerServices makes Deserialize throw InvalidOperationException.
      XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "GXplorerServices");
      System.IO.StringReader memoryReader = new System.IO.StringReader(s);
      deserialized = (Sdtgxpl_AttributeValuesPostInfo) xmlSerializer.Deserialize(memoryReader);
      memoryReader.Close();
      // The copies go through the property getters, and the getters for QueryInfo,
      // RecordsetCacheInfo and the three collections create empty instances when the temporary has
      // none. For example, input without a QueryInfo element still leaves this object with a
      // non-null, empty QueryInfo, which writexml and ToJSON then emit. Nested objects are shared
      // with the temporary by reference, not cloned.
      Sdtgxpl_AttributeValuesPostInfo obj = this;
      obj.gxTpr_Applicationnamespace = deserialized.gxTpr_Applicationnamespace;

      obj.gxTpr_Objectname = deserialized.gxTpr_Objectname;

      obj.gxTpr_Alt_objecttype = deserialized.gxTpr_Alt_objecttype;

      obj.gxTpr_Alt_objectid = deserialized.gxTpr_Alt_objectid;

      obj.gxTpr_Queryinfo = deserialized.gxTpr_Queryinfo;

      obj.gxTpr_Datafield = deserialized.gxTpr_Datafield;

      obj.gxTpr_Pagenumber = deserialized.gxTpr_Pagenumber;

      obj.gxTpr_Pagesize = deserialized.gxTpr_Pagesize;

      obj.gxTpr_Filter = deserialized.gxTpr_Filter;

      obj.gxTpr_Appsettings = deserialized.gxTpr_Appsettings;

      obj.gxTpr_Runtimeparameters = deserialized.gxTpr_Runtimeparameters;

      obj.gxTpr_Runtimefields = deserialized.gxTpr_Runtimefields;

      obj.gxTpr_Tabletype = deserialized.gxTpr_Tabletype;

      obj.gxTpr_Allowaxesorderchange = deserialized.gxTpr_Allowaxesorderchange;

      obj.gxTpr_Usecache = deserialized.gxTpr_Usecache;

      obj.gxTpr_Recordsetcacheinfo = deserialized.gxTpr_Recordsetcacheinfo;

   }

   /// <summary>
   /// Reads the element the reader is positioned on and fills fields from its children. Returns a
   /// positive status on success. After a child it does not recognise, it returns the negative of
   /// the pass count, so on the third pass it returns -3.
   /// </summary>
   public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                  String sName )
   {
      short ReadOk = 1;
      // The opening tag's name is saved so the loop can tell when it reaches the node that ends
      // this element. Nested readxml calls use their own instances, so this value is not
      // overwritten during the read.
      sTagName = oReader.Name;
      // An element with no content skips the loop entirely. The method returns 1 and every field
      // keeps its earlier value.
      if ( oReader.IsSimple == 0 )
      {
         ReadOk = oReader.Read();
         nOutParmCount = 0;
         // The loop stops once the current node has the saved name and a NodeType other than 1, or
         // once a read or a nested read returns zero or less. The negative status set after an
         // unmatched pass also ends it.
         while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && ( ReadOk > 0 ) )
         {
            // The field readOk records whether any block below matched on this pass. It is
            // separate from the local ReadOk, which holds the reader's last status.
            readOk = 0;
            // The blocks are separate ifs, not else-ifs. After one block advances the reader, the
            // next block tests the new node, so elements that arrive in this listed order can all
            // be consumed in one pass. The order matches the order writexml writes them in.
            if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
            {
               // The text is parsed by NumberUtil.Val with "." as the decimal point and then cast
               // to int. Alt_ObjectId, PageNumber and PageSize are all read this way.
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
            {
               // An existing QueryInfo is reused rather than replaced, so reading fills the
               // current instance.
               if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo == null )
               {
                  gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
               }
               // Only an element that has children or attributes is handed to the nested reader.
               // An empty QueryInfo element still leaves a new default instance in place.
               if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
               {
                  // The nested reader reads up to its own closing node. The Read below then steps
                  // past it, so the next test sees the following sibling.
                  ReadOk = gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
               }
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "DataField") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "PageNumber") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber = (int)(NumberUtil.Val( oReader.Value, "."));
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "PageSize") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize = (int)(NumberUtil.Val( oReader.Value, "."));
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Filter") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "AppSettings") )
            {
               if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings == null )
               {
                  // The collection is built with the item type's XML name, its namespace, its
                  // class name and its .NET namespace, which lets it create Sdtgxpl_AppSetting
                  // items while reading.
                  gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = new GxObjectCollection( context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
               }
               if ( oReader.IsSimple == 0 )
               {
                  // The item element name "Item" matches the name writexml passes to
                  // writexmlcollection, so the two stay symmetric. An empty AppSettings element
                  // leaves an empty collection.
                  ReadOk = gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings.readxmlcollection(oReader, "AppSettings", "Item");
               }
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeParameters") )
            {
               if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters == null )
               {
                  // The same pattern as AppSettings, here for Sdtgxpl_Parameter items.
                  gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
               }
               if ( oReader.IsSimple == 0 )
               {
                  ReadOk = gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters.readxmlcollection(oReader, "RuntimeParameters", "Item");
               }
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
            {
               if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields == null )
               {
                  // The same pattern, here for Sdtgxpl_Field items.
                  gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
               }
               if ( oReader.IsSimple == 0 )
               {
                  ReadOk = gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
               }
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "TableType") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype = oReader.Value;
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "AllowAxesOrderChange") )
            {
               // Only the text "true" or "1" makes the flag true. Any other value, including an
               // empty one, makes it false. UseCache is read the same way.
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "UseCache") )
            {
               gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "RecordsetCacheInfo") )
            {
               if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo == null )
               {
                  // An existing cache-info object is reused. As with QueryInfo, it is created even
                  // when the element turns out to be empty.
                  gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context);
               }
               if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
               {
                  ReadOk = gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo.readxml(oReader, "RecordsetCacheInfo");
               }
               if ( ReadOk > 0 )
               {
                  readOk = 1;
               }
               ReadOk = oReader.Read();
            }
            // The pass count only serves as the size of the negative status returned on failure.
            nOutParmCount = (short)(nOutParmCount + 1);
            if ( readOk == 0 )
            {
               // Error text is appended to the context rather than replacing it, so messages from
               // earlier failed reads in the same context stay in front. The raw XML of the node
               // that no block recognised is added after it.
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
               // A negative ReadOk ends the loop and becomes the return value.
               ReadOk = (short)(nOutParmCount*-1);
            }
         }
      }
      return ReadOk ;
   }

   public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                  String sName ,
                                  String sNameSpace )
   {
      // This overload passes true for sIncludeState.
      writexml(oWriter, sName, sNameSpace, true);
   }

   /// <summary>
   /// Writes the element by hand: scalar children are always written, and nested objects and
   /// collections only when they are non-null. Children appear in the same order that readxml tests
   /// for them.
   /// </summary>
   public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                  String sName ,
                                  String sNameSpace ,
                                  bool sIncludeState )
   {
      String sNameSpace1;
      // A blank element name or namespace falls back to the type's own name and GXplorerServices.
      if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
      {
         sName = "gxpl_AttributeValuesPostInfo";
      }
      if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
      {
         sNameSpace = "GXplorerServices";
      }
      oWriter.WriteStartElement(sName);
      // A namespace starting with the 10-character marker "[*:nosend]" means the parent has
      // already declared it. The xmlns attribute is then left off and the marker is removed. For
      // example, "[*:nosend]GXplorerServices" (26 characters) becomes its last 16 characters,
      // "GXplorerServices".
      if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
      {
         oWriter.WriteAttribute("xmlns", sNameSpace);
      }
      else
      {
         sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
      }
      // String values lose trailing spaces through RTrim. The xmlns written after each scalar is
      // added only when the enclosing namespace is not GXplorerServices.
      oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      // Integers are formatted with width 8 and no decimals, and Trim removes any padding that
      // width adds.
      oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid), 8, 0)));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      // A null QueryInfo writes no element at all. When the namespace matches, the child gets the
      // "[*:nosend]" form so it does not declare the namespace again.
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo != null )
      {
         sNameSpace1 = ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 ) ? "[*:nosend]GXplorerServices" : "GXplorerServices";
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sNameSpace1);
      }
      oWriter.WriteElement("DataField", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("PageNumber", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber), 8, 0)));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("PageSize", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize), 8, 0)));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("Filter", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings != null )
      {
         sNameSpace1 = ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 ) ? "[*:nosend]GXplorerServices" : "GXplorerServices";
         // Each collection is written as an outer element with one "Item" element per member, in
         // the form readxmlcollection expects back.
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings.writexmlcollection(oWriter, "AppSettings", sNameSpace1, "Item", sNameSpace1);
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters != null )
      {
         sNameSpace1 = ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 ) ? "[*:nosend]GXplorerServices" : "GXplorerServices";
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters.writexmlcollection(oWriter, "RuntimeParameters", sNameSpace1, "Item", sNameSpace1);
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields != null )
      {
         sNameSpace1 = ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 ) ? "[*:nosend]GXplorerServices" : "GXplorerServices";
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sNameSpace1, "Item", sNameSpace1);
      }
      oWriter.WriteElement("TableType", StringUtil.RTrim( gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      // Flags are written as BoolToStr gives them. readxml turns the text back into true only when
      // it equals "true" or "1".
      oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange)));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      oWriter.WriteElement("UseCache", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache)));
      if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GXplorerServices");
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo != null )
      {
         sNameSpace1 = ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 ) ? "[*:nosend]GXplorerServices" : "GXplorerServices";
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo.writexml(oWriter, "RecordsetCacheInfo", sNameSpace1);
      }
      // Closes the element opened at the start of the method. Nested writers close their own
      // elements.
      oWriter.WriteEndElement();
   }

   public override void ToJSON( )
   {
      // This overload passes true for includeState.
      ToJSON(true) ;
      return  ;
   }

   /// <summary>
   /// Adds one JSON property per field, in the same order writexml uses. Scalars are always added,
   /// while QueryInfo, RecordsetCacheInfo and the collections are left out while they are null.
   /// </summary>
   public override void ToJSON( bool includeState )
   {
      AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace, false);

      AddObjectProperty("ObjectName", gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname, false);

      AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype, false);

      AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid, false);
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo != null )
      {
         AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo, false);
      }

      AddObjectProperty("DataField", gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield, false);

      AddObjectProperty("PageNumber", gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber, false);

      AddObjectProperty("PageSize", gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize, false);

      AddObjectProperty("Filter", gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter, false);
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings != null )
      {
         AddObjectProperty("AppSettings", gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings, false);
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters != null )
      {
         AddObjectProperty("RuntimeParameters", gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters, false);
      }
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields != null )
      {
         AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields, false);
      }

      AddObjectProperty("TableType", gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype, false);

      AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange, false);

      AddObjectProperty("UseCache", gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache, false);
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo != null )
      {
         AddObjectProperty("RecordsetCacheInfo", gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo, false);
      }
   }

   /// <summary>
   /// This and the following scalar properties read and write their backing field directly. The
   /// attributes give the element names that XmlSerializer uses in ToXml and FromXml.
   /// </summary>
   [SoapElement(ElementName="ApplicationNamespace")]
   [XmlElement(ElementName="ApplicationNamespace")]
   public string gxTpr_Applicationnamespace
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace = value;
      }

   }

   [SoapElement(ElementName="ObjectName")]
   [XmlElement(ElementName="ObjectName")]
   public string gxTpr_Objectname
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname = value;
      }

   }

   [SoapElement(ElementName="Alt_ObjectType")]
   [XmlElement(ElementName="Alt_ObjectType")]
   public string gxTpr_Alt_objecttype
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype = value;
      }

   }

   [SoapElement(ElementName="Alt_ObjectId")]
   [XmlElement(ElementName="Alt_ObjectId")]
   public int gxTpr_Alt_objectid
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid = value;
      }

   }

   /// <summary>
   /// The getter never returns null, because it creates an empty instance when none exists. To test
   /// whether a value is present without creating one, use the IsNull method below.
   /// </summary>
   [SoapElement(ElementName="QueryInfo")]
   [XmlElement(ElementName="QueryInfo")]
   public Sdtgxpl_QueryInfo gxTpr_Queryinfo
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
         }
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo = value;
      }

   }

   /// <summary>
   /// After this call, writexml and ToJSON leave out QueryInfo until the getter or readxml creates
   /// it again.
   /// </summary>
   public void gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo_SetNull( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo = null;
      return  ;
   }

   /// <summary>
   /// Checks the backing field directly, so it does not create an instance the way the getter does.
   /// </summary>
   public bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo_IsNull( )
   {
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo == null )
      {
         return true ;
      }
      return false ;
   }

   [SoapElement(ElementName="DataField")]
   [XmlElement(ElementName="DataField")]
   public string gxTpr_Datafield
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield = value;
      }

   }

   [SoapElement(ElementName="PageNumber")]
   [XmlElement(ElementName="PageNumber")]
   public int gxTpr_Pagenumber
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber = value;
      }

   }

   [SoapElement(ElementName="PageSize")]
   [XmlElement(ElementName="PageSize")]
   public int gxTpr_Pagesize
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize = value;
      }

   }

   [SoapElement(ElementName="Filter")]
   [XmlElement(ElementName="Filter")]
   public string gxTpr_Filter
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter = value;
      }

   }

   /// <summary>
   /// This is the property XmlSerializer reads and writes for AppSettings. Items of the nested
   /// subclass type are written as gxpl_AppSetting elements and plain Sdtgxpl_AppSetting items as
   /// Item elements. On reading, items under either element name are accepted.
   /// </summary>
   [XmlArray(ElementName="AppSettings"), XmlArrayItem(ElementName="gxpl_AppSetting", Type= typeof(Sdtgxpl_AttributeValuesPostInfo.gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility), IsNullable=false, Namespace="GXplorerServices")]
   [XmlArrayItem(ElementName="Item", Type= typeof(Sdtgxpl_AppSetting), IsNullable=false, Namespace="GXplorerServices")]
   [SoapElement(ElementName="AppSettings")]
   public GxObjectCollection gxTpr_Appsettings_GxObjectCollection
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = new GxObjectCollection( context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
         }
         return (GxObjectCollection)gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings ;
      }

      // The given collection replaces the current one. If null is assigned, the next get creates a
      // new empty collection.
      set {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = new GxObjectCollection( context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
         }
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = value;
      }

   }

   /// <summary>
   /// The interface-typed view used by code and by FromXml. XmlIgnore keeps XmlSerializer from
   /// writing the collection a second time next to the property above.
   /// </summary>
   [System.Xml.Serialization.XmlIgnore]
   [SoapIgnore]
   public GeneXus.Utils.IGxCollection gxTpr_Appsettings
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = new GxObjectCollection( context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
         }
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = value;
      }

   }

   /// <summary>
   /// Clears the collection, so writexml and ToJSON leave out AppSettings until something creates
   /// it again.
   /// </summary>
   public void gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings_SetNull( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings = null;
      return  ;
   }

   /// <summary>
   /// Checks the field without triggering the lazy creation in the getters.
   /// </summary>
   public bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings_IsNull( )
   {
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings == null )
      {
         return true ;
      }
      return false ;
   }

   /// <summary>
   /// The XmlSerializer view of the parameter collection. The element names gxpl_Parameter and Item
   /// depend on each item's runtime type, as with AppSettings.
   /// </summary>
   [XmlArray(ElementName="RuntimeParameters"), XmlArrayItem(ElementName="gxpl_Parameter", Type= typeof(Sdtgxpl_AttributeValuesPostInfo.gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility), IsNullable=false, Namespace="GXplorerServices")]
   [XmlArrayItem(ElementName="Item", Type= typeof(Sdtgxpl_Parameter), IsNullable=false, Namespace="GXplorerServices")]
   [SoapElement(ElementName="RuntimeParameters")]
   public GxObjectCollection gxTpr_Runtimeparameters_GxObjectCollection
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         }
         return (GxObjectCollection)gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters ;
      }

      set {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         }
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = value;
      }

   }

   /// <summary>
   /// The interface view of RuntimeParameters. Its getter creates an empty collection on first
   /// access.
   /// </summary>
   [System.Xml.Serialization.XmlIgnore]
   [SoapIgnore]
   public GeneXus.Utils.IGxCollection gxTpr_Runtimeparameters
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         }
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = value;
      }

   }

   /// <summary>
   /// After this, the RuntimeParameters element and JSON property are left out.
   /// </summary>
   public void gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters_SetNull( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters = null;
      return  ;
   }

   public bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters_IsNull( )
   {
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters == null )
      {
         return true ;
      }
      return false ;
   }

   /// <summary>
   /// The XmlSerializer view of the field collection, with element names gxpl_Field or Item chosen
   /// by each item's runtime type.
   /// </summary>
   [XmlArray(ElementName="RuntimeFields"), XmlArrayItem(ElementName="gxpl_Field", Type= typeof(Sdtgxpl_AttributeValuesPostInfo.gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility), IsNullable=false, Namespace="GXplorerServices")]
   [XmlArrayItem(ElementName="Item", Type= typeof(Sdtgxpl_Field), IsNullable=false, Namespace="GXplorerServices")]
   [SoapElement(ElementName="RuntimeFields")]
   public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
         }
         return (GxObjectCollection)gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields ;
      }

      set {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
         }
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = value;
      }

   }

   /// <summary>
   /// The interface view of RuntimeFields. FromXml copies through this property, so after FromXml
   /// the collection is never null.
   /// </summary>
   [System.Xml.Serialization.XmlIgnore]
   [SoapIgnore]
   public GeneXus.Utils.IGxCollection gxTpr_Runtimefields
   {
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
         }
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = value;
      }

   }

   /// <summary>
   /// After this, the RuntimeFields element and JSON property are left out.
   /// </summary>
   public void gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields_SetNull( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields = null;
      return  ;
   }

   public bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields_IsNull( )
   {
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields == null )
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
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype = value;
      }

   }

   [SoapElement(ElementName="AllowAxesOrderChange")]
   [XmlElement(ElementName="AllowAxesOrderChange")]
   public bool gxTpr_Allowaxesorderchange
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange = value;
      }

   }

   [SoapElement(ElementName="UseCache")]
   [XmlElement(ElementName="UseCache")]
   public bool gxTpr_Usecache
   {
      get {
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache = value;
      }

   }

   [SoapElement(ElementName="RecordsetCacheInfo")]
   [XmlElement(ElementName="RecordsetCacheInfo")]
   public Sdtgxpl_RecordsetCacheInfo gxTpr_Recordsetcacheinfo
   {
      // Like QueryInfo, the getter creates an empty cache-info object on first access, so check
      // with the IsNull method when presence matters.
      get {
         if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo == null )
         {
            gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context);
         }
         return gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo ;
      }

      set {
         gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo = value;
      }

   }

   /// <summary>
   /// After this, writexml and ToJSON leave out RecordsetCacheInfo.
   /// </summary>
   public void gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo_SetNull( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo = null;
      return  ;
   }

   public bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo_IsNull( )
   {
      if ( gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo == null )
      {
         return true ;
      }
      return false ;
   }

   /// <summary>
   /// Resets only the six strings and sTagName to empty strings. The numbers, flags, nested objects
   /// and collections keep their current values.
   /// </summary>
   public void initialize( )
   {
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace = "";
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname = "";
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype = "";
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield = "";
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter = "";
      gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype = "";
      sTagName = "";
      return  ;
   }

   /// <summary>
   /// Set to 1 by any readxml block that matched during the current loop pass and reset to 0 at the
   /// start of each pass.
   /// </summary>
   protected short readOk;
   /// <summary>
   /// Counts readxml loop passes. It is restarted at 0 each time the loop begins.
   /// </summary>
   protected short nOutParmCount;
   protected bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Allowaxesorderchange;
   protected bool gxTv_Sdtgxpl_AttributeValuesPostInfo_Usecache;
   protected int gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objectid;
   protected int gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagenumber;
   protected int gxTv_Sdtgxpl_AttributeValuesPostInfo_Pagesize;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Applicationnamespace ;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Objectname ;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Alt_objecttype ;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Datafield ;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Filter ;
   protected string gxTv_Sdtgxpl_AttributeValuesPostInfo_Tabletype ;
   /// <summary>
   /// Name of the element readxml is reading, saved so its loop can find the node that ends it.
   /// </summary>
   protected string sTagName ;
   /// <summary>
   /// Null until a getter, a setter or readxml assigns it. The ObjectCollection attribute records
   /// the item type of each collection field.
   /// </summary>
   [ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
   protected IGxCollection gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings=null ;
   [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
   protected IGxCollection gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters=null ;
   [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
   protected IGxCollection gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields=null ;
   /// <summary>
   /// Both nested objects start as null, and the getters and readxml create them on demand.
   /// </summary>
   protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_AttributeValuesPostInfo_Queryinfo=null ;
   protected Sdtgxpl_RecordsetCacheInfo gxTv_Sdtgxpl_AttributeValuesPostInfo_Recordsetcacheinfo=null ;

   /// <summary>
   /// Empty subclasses used only as XmlArrayItem types, so that items of these types get the
   /// alternate element names listed on the collection properties.
   /// </summary>
   public class gxTv_Sdtgxpl_AttributeValuesPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility : Sdtgxpl_AppSetting
   {
   }

   public class gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility : Sdtgxpl_Parameter
   {
   }

   public class gxTv_Sdtgxpl_AttributeValuesPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field
   {
   }

}
}
