/*
 * Defines an index as a Key plus two collections, NotNullValues and NullValueRowNumbers, together
 * with REST wrappers for the index and its entry type. Each entry pairs a string Value with a list
 * of row numbers. Each data class supports four paths: XmlSerializer-based ToXml/FromXml, the
 * hand-written readxml/writexml pair over GXXMLReader and GXXMLWriter, ToJSON, and DataContract
 * serialization through the RESTInterface classes. Members live in protected fields that stay null
 * until a property getter or readxml creates them. The writers and ToJSON skip null members, so
 * the _IsNull and _SetNull methods decide what gets emitted. Nested writexml calls pass a
 * namespace prefixed with [*:nosend] so that children do not repeat the parent's xmlns.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Service;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections;
using GeneXus.XML;
namespace GXplorer.Services
{
   /// <summary>
   /// Root element name and namespace for ToXml/FromXml; the XmlInclude attributes register the
   /// nested Key and IndexEntry types so XmlSerializer can handle members of those types.
   /// </summary>
   [XmlRoot(ElementName="gxpl_Index")]
   [XmlType(TypeName="gxpl_Index" , Namespace="GXplorerServices" )]
   [XmlInclude(typeof( GXplorer.Services.Sdtgxpl_Index_IndexEntry ))]
   [XmlInclude(typeof( GXplorer.Services.Sdtgxpl_Index_Key ))]
   [XmlSerializerFormat]
   [Serializable]
   public class Sdtgxpl_Index : GxUserType
   {
      /// <summary>
      /// Parameterless constructor used by XmlSerializer in FromXml and by the REST wrapper's
      /// deserialization hook; unlike the constructor below, it neither stores a context nor calls
      /// initialize.
      /// </summary>
      public Sdtgxpl_Index( )
      {
      }

      public Sdtgxpl_Index (  IGxContext context )
      {
         this.context = context;
         // initialize resets sTagName, the name readxml compares against to find its closing tag.
         initialize();
      }

      /// <summary>
      /// Shared by all instances and created on the first JsonMap call; nothing in this class adds
      /// entries, so every lookup returns null.
      /// </summary>
      static System.Collections.Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value];
      }

      /// <summary>
      /// Serializes through the XmlElement/XmlArray-attributed properties; the IGxCollection views
      /// are XmlIgnore, so each collection is written once.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         System.IO.StreamReader oStreamReader ;
         System.IO.MemoryStream oStream = new System.IO.MemoryStream( );
         // includeHeader only decides whether the XML declaration is written.
         XmlWriter oWriter = XmlWriter.Create(oStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no prefix.
         ns.Add("", sNameSpace);
         XmlSerializer oSerializer =  new XmlSerializer(this.GetType(), sNameSpace);
         oSerializer.Serialize( oWriter, this, ns);
         // The stream must be rewound before reading, or ReadToEnd would start at the end and
         // return an empty string.
         oStream.Seek( 0 ,System.IO.SeekOrigin.Begin);
         oStreamReader = new System.IO.StreamReader(oStream);
         string sXMLString = oStreamReader.ReadToEnd( );
         oStream.Close( );
         return sXMLString ;
      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Blank or whitespace-only input leaves the object unchanged; a null string throws at
         // Trim.
         if (s.Trim().Length == 0) return;
         GXplorer.Services.Sdtgxpl_Index deserialized ;
         // The namespace is fixed to GXplorerServices whatever name is passed, so a root element
         // in another namespace does not match.
         XmlSerializer oSerializer =  new XmlSerializer(this.GetType(), "GXplorerServices");
         System.IO.StringReader oReader = new System.IO.StringReader( s );
         deserialized = (GXplorer.Services.Sdtgxpl_Index)( oSerializer.Deserialize(oReader));
         oReader.Close( );
         GXplorer.Services.Sdtgxpl_Index obj ;
         // Members are copied onto this instance, so the caller's object and its context are kept.
         // Reading through the deserialized getters creates empty Key and collections when the XML
         // lacked them, so afterwards none of the three fields is null.
         obj = this;
         obj.gxTpr_Key = deserialized.gxTpr_Key;
         obj.gxTpr_Notnullvalues = deserialized.gxTpr_Notnullvalues;
         obj.gxTpr_Nullvaluerownumbers = deserialized.gxTpr_Nullvaluerownumbers;
      }

      /// <summary>
      /// Parses the element the reader is on and returns a positive status on success or a
      /// non-positive one on failure, also appending a message to context.sSOAPErrMsg on failure.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1 ;
         sTagName = oReader.Name;
         // A simple element is not walked: the method returns 1 and leaves every member as it was.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = (short)(0);
            // Runs while the current node is not the closing tag (same name as sTagName with a
            // node type other than 1) and the last read succeeded.
            while ( ( ( GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // The three checks are independent ifs, not else-if, so one pass can consume
               // several consecutive children in any order; each matched child is followed by a
               // Read that moves past it.
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "Key") )
               {
                  if ( gxTv_Sdtgxpl_Index_Key == null )
                  {
                     gxTv_Sdtgxpl_Index_Key = new GXplorer.Services.Sdtgxpl_Index_Key(context);
                  }
                  // An empty Key element without attributes is not parsed, so the Key just created
                  // keeps its defaults.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_Sdtgxpl_Index_Key.readxml(oReader, "Key");
                  }
                  // GXSoapError is overwritten by the Read below, so a failed child read is
                  // reported only through readOk.
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "NotNullValues") )
               {
                  if ( gxTv_Sdtgxpl_Index_Notnullvalues == null )
                  {
                     gxTv_Sdtgxpl_Index_Notnullvalues = new GxObjectCollection( context, "gxpl_Index.IndexEntry", "GXplorerServices", "Sdtgxpl_Index_IndexEntry", "GXplorer.Services") ;
                  }
                  // An empty NotNullValues element leaves the collection empty rather than null.
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = gxTv_Sdtgxpl_Index_Notnullvalues.readxmlcollection(oReader, "NotNullValues", "IndexEntry");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "NullValueRowNumbers") )
               {
                  if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers == null )
                  {
                     gxTv_Sdtgxpl_Index_Nullvaluerownumbers = new GeneXus.Utils.GxSimpleCollection();
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = gxTv_Sdtgxpl_Index_Nullvaluerownumbers.readxmlcollection(oReader, "NullValueRowNumbers", "RowNumber");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount counts passes. A pass that matched no known child turns the count
               // into a negative status, which ends the loop. For example, if the third pass meets
               // an unknown element, GXSoapError becomes -3, and the error text plus that
               // element's raw XML are appended to context.sSOAPErrMsg.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  GXSoapError = (short)(nOutParmCount*-1);
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Delegates with sIncludeState set to true.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1 ;
         // A blank name or namespace falls back to the type's own element name and
         // GXplorerServices.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_Index";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker [*:nosend] means the parent already
         // declared it. No xmlns attribute is written, and the marker is stripped so the
         // comparisons below see the bare namespace.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         if ( gxTv_Sdtgxpl_Index_Key != null )
         {
            // Children in GXplorerServices get the marker so they skip a redundant xmlns; under
            // any other namespace they get the plain name and declare it. Example: writexml(w, "",
            // "") writes gxpl_Index with xmlns="GXplorerServices" and passes
            // "[*:nosend]GXplorerServices" to Key and both collections.
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Index_Key.writexml(oWriter, "Key", sNameSpace1);
         }
         // Only null members are skipped here; clearing one with its _SetNull method removes it
         // from the output.
         if ( gxTv_Sdtgxpl_Index_Notnullvalues != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            // Entries go out as IndexEntry elements inside NotNullValues, and row numbers as
            // RowNumber elements inside NullValueRowNumbers.
            gxTv_Sdtgxpl_Index_Notnullvalues.writexmlcollection(oWriter, "NotNullValues", sNameSpace1, "IndexEntry", sNameSpace1);
         }
         if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Index_Nullvaluerownumbers.writexmlcollection(oWriter, "NullValueRowNumbers", sNameSpace1, "RowNumber", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Reads the fields directly rather than the getters, so producing JSON never creates empty
      /// members; null ones are left out.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         if ( gxTv_Sdtgxpl_Index_Key != null )
         {
            AddObjectProperty("Key", gxTv_Sdtgxpl_Index_Key, false);
         }
         if ( gxTv_Sdtgxpl_Index_Notnullvalues != null )
         {
            AddObjectProperty("NotNullValues", gxTv_Sdtgxpl_Index_Notnullvalues, false);
         }
         if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers != null )
         {
            AddObjectProperty("NullValueRowNumbers", gxTv_Sdtgxpl_Index_Nullvaluerownumbers, false);
         }
         return  ;
      }

      /// <summary>
      /// The getter creates a Key with this object's context on first access, so it never returns
      /// null; use gxTv_Sdtgxpl_Index_Key_IsNull to test without creating one.
      /// </summary>
      [SoapElement(ElementName="Key")]
      [XmlElement(ElementName="Key")]
      public GXplorer.Services.Sdtgxpl_Index_Key gxTpr_Key
      {
         get {
            if ( gxTv_Sdtgxpl_Index_Key == null )
            {
               gxTv_Sdtgxpl_Index_Key = new GXplorer.Services.Sdtgxpl_Index_Key(context);
            }
            return gxTv_Sdtgxpl_Index_Key ;
         }

         set {
            gxTv_Sdtgxpl_Index_Key = value;
         }

      }

      public void gxTv_Sdtgxpl_Index_Key_SetNull( )
      {
         // With the field cleared, writexml and ToJSON omit Key until the next getter call creates
         // a fresh one.
         gxTv_Sdtgxpl_Index_Key = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Index_Key_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Index_Key == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// XmlSerializer view of NotNullValues. The second XmlArrayItem lets deserialization also
      /// accept items named gxpl_Index.IndexEntry, which become instances of the nested subclass
      /// below.
      /// </summary>
      [SoapElement(ElementName="NotNullValues")]
      [XmlArray(ElementName="NotNullValues")]
      [XmlArrayItem(Type=typeof( GXplorer.Services.Sdtgxpl_Index_IndexEntry ), ElementName="IndexEntry"  , IsNullable=false)]
      [XmlArrayItem(Type=typeof( gxTv_Sdtgxpl_Index_Notnullvalues_Sdtgxpl_Index_IndexEntry_80compatibility ), ElementName="gxpl_Index.IndexEntry"  , IsNullable=false)]
      public GxObjectCollection gxTpr_Notnullvalues_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Index_Notnullvalues == null )
            {
               gxTv_Sdtgxpl_Index_Notnullvalues = new GxObjectCollection( context, "gxpl_Index.IndexEntry", "GXplorerServices", "Sdtgxpl_Index_IndexEntry", "GXplorer.Services") ;
            }
            return (GxObjectCollection)(gxTv_Sdtgxpl_Index_Notnullvalues) ;
         }

         set {
            // The given collection replaces any existing one; assigning null leaves the field
            // null.
            if (gxTv_Sdtgxpl_Index_Notnullvalues == null )
            {
               gxTv_Sdtgxpl_Index_Notnullvalues = new GxObjectCollection( context, "gxpl_Index.IndexEntry", "GXplorerServices", "Sdtgxpl_Index_IndexEntry", "GXplorer.Services") ;
            }
            gxTv_Sdtgxpl_Index_Notnullvalues = value;
         }

      }

      /// <summary>
      /// Code-facing view of the same field, hidden from XmlSerializer so the collection is
      /// serialized once; reading it creates an empty collection if needed.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Notnullvalues
      {
         get {
            if ( gxTv_Sdtgxpl_Index_Notnullvalues == null )
            {
               gxTv_Sdtgxpl_Index_Notnullvalues = new GxObjectCollection( context, "gxpl_Index.IndexEntry", "GXplorerServices", "Sdtgxpl_Index_IndexEntry", "GXplorer.Services") ;
            }
            return gxTv_Sdtgxpl_Index_Notnullvalues ;
         }

         set {
            gxTv_Sdtgxpl_Index_Notnullvalues = value;
         }

      }

      public void gxTv_Sdtgxpl_Index_Notnullvalues_SetNull( )
      {
         gxTv_Sdtgxpl_Index_Notnullvalues = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Index_Notnullvalues_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Index_Notnullvalues == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// XmlSerializer view of NullValueRowNumbers, writing each item as an int RowNumber element.
      /// </summary>
      [SoapElement(ElementName="NullValueRowNumbers")]
      [XmlArray(ElementName="NullValueRowNumbers")]
      [XmlArrayItem(Type=typeof( int ), ElementName="RowNumber"  , IsNullable=false)]
      public GeneXus.Utils.GxSimpleCollection gxTpr_Nullvaluerownumbers_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers == null )
            {
               gxTv_Sdtgxpl_Index_Nullvaluerownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            return (GeneXus.Utils.GxSimpleCollection)(gxTv_Sdtgxpl_Index_Nullvaluerownumbers) ;
         }

         set {
            if (gxTv_Sdtgxpl_Index_Nullvaluerownumbers == null )
            {
               gxTv_Sdtgxpl_Index_Nullvaluerownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            gxTv_Sdtgxpl_Index_Nullvaluerownumbers = value;
         }

      }

      /// <summary>
      /// Code-facing view of the row-number list, hidden from XmlSerializer; reading it creates an
      /// empty list if needed.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Nullvaluerownumbers
      {
         get {
            if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers == null )
            {
               gxTv_Sdtgxpl_Index_Nullvaluerownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            return gxTv_Sdtgxpl_Index_Nullvaluerownumbers ;
         }

         set {
            gxTv_Sdtgxpl_Index_Nullvaluerownumbers = value;
         }

      }

      /// <summary>
      /// With the field cleared, writexml and ToJSON omit NullValueRowNumbers.
      /// </summary>
      public void gxTv_Sdtgxpl_Index_Nullvaluerownumbers_SetNull( )
      {
         gxTv_Sdtgxpl_Index_Nullvaluerownumbers = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Index_Nullvaluerownumbers_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Index_Nullvaluerownumbers == null )
         {
            return true ;
         }
         return false ;
      }

      public void initialize( )
      {
         // Only sTagName is reset; the member fields start null and are created on demand.
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are scratch state for readxml and are overwritten on
      /// each call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( double ))]
      protected IGxCollection gxTv_Sdtgxpl_Index_Nullvaluerownumbers=null ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Index_IndexEntry ))]
      protected IGxCollection gxTv_Sdtgxpl_Index_Notnullvalues=null ;
      protected GXplorer.Services.Sdtgxpl_Index_Key gxTv_Sdtgxpl_Index_Key=null ;
      /// <summary>
      /// Adds nothing to IndexEntry; it serves as the item type for the alternate
      /// gxpl_Index.IndexEntry element name, so XmlSerializer can tell the two item names apart.
      /// </summary>
      public class gxTv_Sdtgxpl_Index_Notnullvalues_Sdtgxpl_Index_IndexEntry_80compatibility : GXplorer.Services.Sdtgxpl_Index_IndexEntry
      {
         public gxTv_Sdtgxpl_Index_Notnullvalues_Sdtgxpl_Index_IndexEntry_80compatibility( )
         {
         }
      }
   }

   /// <summary>
   /// The root name gxpl_Index.IndexEntry matches the item type name Sdtgxpl_Index passes when
   /// creating its NotNullValues collection.
   /// </summary>
   [XmlRoot(ElementName="gxpl_Index.IndexEntry")]
   [XmlType(TypeName="gxpl_Index.IndexEntry" , Namespace="GXplorerServices" )]
   [XmlSerializerFormat]
   [Serializable]
   public class Sdtgxpl_Index_IndexEntry : GxUserType
   {
      public Sdtgxpl_Index_IndexEntry( )
      {
         // Value starts as an empty string rather than null.
         gxTv_Sdtgxpl_Index_IndexEntry_Value = "";
      }

      public Sdtgxpl_Index_IndexEntry (  IGxContext context )
      {
         this.context = context;
         initialize();
      }

      static System.Collections.Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value];
      }

      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         System.IO.StreamReader oStreamReader ;
         System.IO.MemoryStream oStream = new System.IO.MemoryStream( );
         XmlWriter oWriter = XmlWriter.Create(oStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add("", sNameSpace);
         XmlSerializer oSerializer =  new XmlSerializer(this.GetType(), sNameSpace);
         oSerializer.Serialize( oWriter, this, ns);
         oStream.Seek( 0 ,System.IO.SeekOrigin.Begin);
         oStreamReader = new System.IO.StreamReader(oStream);
         string sXMLString = oStreamReader.ReadToEnd( );
         oStream.Close( );
         return sXMLString ;
      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Same pattern as the index's FromXml: blank input is ignored, and Value and RowNumbers
         // are copied onto this instance. The RowNumbers getter yields an empty list if the XML
         // had none.
         if (s.Trim().Length == 0) return;
         GXplorer.Services.Sdtgxpl_Index_IndexEntry deserialized ;
         XmlSerializer oSerializer =  new XmlSerializer(this.GetType(), "GXplorerServices");
         System.IO.StringReader oReader = new System.IO.StringReader( s );
         deserialized = (GXplorer.Services.Sdtgxpl_Index_IndexEntry)( oSerializer.Deserialize(oReader));
         oReader.Close( );
         GXplorer.Services.Sdtgxpl_Index_IndexEntry obj ;
         obj = this;
         obj.gxTpr_Value = deserialized.gxTpr_Value;
         obj.gxTpr_Rownumbers = deserialized.gxTpr_Rownumbers;
      }

      /// <summary>
      /// Same walk as the index's readxml, with Value and RowNumbers as the known children.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = (short)(0);
            while ( ( ( GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  // Value is taken from the reader's current node. The readOk check that follows
                  // always passes, because the loop only runs while GXSoapError is positive.
                  gxTv_Sdtgxpl_Index_IndexEntry_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "RowNumbers") )
               {
                  if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers == null )
                  {
                     gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = new GeneXus.Utils.GxSimpleCollection();
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     // RowNumber items are read into a simple collection; an empty RowNumbers
                     // element leaves it empty.
                     GXSoapError = gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers.readxmlcollection(oReader, "RowNumbers", "RowNumber");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  GXSoapError = (short)(nOutParmCount*-1);
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1 ;
         // Only the name gets a default here; the namespace is used as given.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_Index.IndexEntry";
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Value is always written, even when empty, with trailing spaces trimmed.
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgxpl_Index_IndexEntry_Value));
         // When the namespace in effect is not GXplorerServices, an xmlns attribute for
         // GXplorerServices is written right after Value.
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers.writexmlcollection(oWriter, "RowNumbers", sNameSpace1, "RowNumber", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      public override void ToJSON( bool includeState )
      {
         // Value is always added; RowNumbers only when the field is non-null, and reading the
         // field directly avoids creating a list.
         AddObjectProperty("Value", gxTv_Sdtgxpl_Index_IndexEntry_Value, false);
         if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers != null )
         {
            AddObjectProperty("RowNumbers", gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers, false);
         }
         return  ;
      }

      [SoapElement(ElementName="Value")]
      [XmlElement(ElementName="Value")]
      public string gxTpr_Value
      {
         get {
            return gxTv_Sdtgxpl_Index_IndexEntry_Value ;
         }

         set {
            gxTv_Sdtgxpl_Index_IndexEntry_Value = (string)(value);
         }

      }

      /// <summary>
      /// XmlSerializer view of RowNumbers, each item an int RowNumber element; the getter creates
      /// an empty list on first access.
      /// </summary>
      [SoapElement(ElementName="RowNumbers")]
      [XmlArray(ElementName="RowNumbers")]
      [XmlArrayItem(Type=typeof( int ), ElementName="RowNumber"  , IsNullable=false)]
      public GeneXus.Utils.GxSimpleCollection gxTpr_Rownumbers_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers == null )
            {
               gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            return (GeneXus.Utils.GxSimpleCollection)(gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers) ;
         }

         set {
            if (gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers == null )
            {
               gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = value;
         }

      }

      /// <summary>
      /// Code-facing view of the same list, hidden from XmlSerializer; reading it creates an empty
      /// list if needed.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Rownumbers
      {
         get {
            if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers == null )
            {
               gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = new GeneXus.Utils.GxSimpleCollection();
            }
            return gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers ;
         }

         set {
            gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = value;
         }

      }

      public void gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers_SetNull( )
      {
         // With the field cleared, writexml and ToJSON omit RowNumbers.
         gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers == null )
         {
            return true ;
         }
         return false ;
      }

      public void initialize( )
      {
         // Resets Value and readxml's scratch name; called by the context constructor.
         gxTv_Sdtgxpl_Index_IndexEntry_Value = "";
         sTagName = "";
         return  ;
      }

      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgxpl_Index_IndexEntry_Value ;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( double ))]
      protected IGxCollection gxTv_Sdtgxpl_Index_IndexEntry_Rownumbers=null ;
   }

   /// <summary>
   /// DataContract wrapper exposing Sdtgxpl_Index to REST serialization under the name gxpl_Index;
   /// the Order values fix the member order as Key, NotNullValues, NullValueRowNumbers.
   /// </summary>
   [DataContract(Name = @"gxpl_Index", Namespace = "GXplorerServices")]
   public class Sdtgxpl_Index_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_Index>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_Index_RESTInterface( ) : base()
      {	
      }

      public Sdtgxpl_Index_RESTInterface( GXplorer.Services.Sdtgxpl_Index psdt ) : base(psdt)
      {	
      }

      [DataMember( Name = "Key", Order = 0 )]
      public GXplorer.Services.Sdtgxpl_Index_Key_RESTInterface gxTpr_Key
      {
         get { 
            // Each read builds a new wrapper around the current Key, which the SDT getter creates
            // if missing, so REST output always contains a Key object.
            return new GXplorer.Services.Sdtgxpl_Index_Key_RESTInterface(sdt.gxTpr_Key) ;
         }

         set { 
            // Takes the Key held inside the incoming wrapper.
            sdt.gxTpr_Key = value.sdt;
         }

      }

      [DataMember( Name = "NotNullValues", Order = 1 )]
      public GxGenericCollection<GXplorer.Services.Sdtgxpl_Index_IndexEntry_RESTInterface> gxTpr_Notnullvalues
      {
         get { 
            GxGenericCollection<GXplorer.Services.Sdtgxpl_Index_IndexEntry_RESTInterface> value ;
            // Each read wraps the SDT's entry collection in a new generic collection of entry
            // wrappers.
            value = new GxGenericCollection<GXplorer.Services.Sdtgxpl_Index_IndexEntry_RESTInterface>(sdt.gxTpr_Notnullvalues);
            return value; 
         }

         set { 
            // Does not replace the SDT's collection object; instead it calls LoadCollection on the
            // incoming collection with the SDT's collection as the argument.
            value.LoadCollection(sdt.gxTpr_Notnullvalues);
         }

      }

      [DataMember( Name = "NullValueRowNumbers" , Order = 2 )]
      public GeneXus.Utils.GxSimpleCollection gxTpr_Nullvaluerownumbers
      {
         get { 
            // Returns the SDT's own list cast to the concrete type; the SDT getter creates it if
            // missing, so this never yields null.
            return (GeneXus.Utils.GxSimpleCollection)sdt.gxTpr_Nullvaluerownumbers ;
         }

         set { 
            sdt.gxTpr_Nullvaluerownumbers=value;
         }

      }

		/// <summary>
		/// Typed view over the base Sdt object that every member above reads and writes through.
		/// </summary>
		public GXplorer.Services.Sdtgxpl_Index sdt
		{
			get { 
				return (GXplorer.Services.Sdtgxpl_Index)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this hook the wrapper would
		/// hold no SDT when its member setters run during deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new GXplorer.Services.Sdtgxpl_Index() ;
			}
		}
   }

   /// <summary>
   /// DataContract wrapper for one entry, named gxpl_Index.IndexEntry, with Value first and
   /// RowNumbers second.
   /// </summary>
   [DataContract(Name = @"gxpl_Index.IndexEntry", Namespace = "GXplorerServices")]
   public class Sdtgxpl_Index_IndexEntry_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_Index_IndexEntry>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_Index_IndexEntry_RESTInterface( ) : base()
      {	
      }

      public Sdtgxpl_Index_IndexEntry_RESTInterface( GXplorer.Services.Sdtgxpl_Index_IndexEntry psdt ) : base(psdt)
      {	
      }

      [DataMember( Name = "Value", Order = 0 )]
      public string gxTpr_Value
      {
         get { 
            // Trailing spaces are trimmed on the way out; the setter stores the value as given.
            return StringUtil.RTrim( sdt.gxTpr_Value) ;
         }

         set { 
            sdt.gxTpr_Value = value;
         }

      }

      [DataMember( Name = "RowNumbers" , Order = 1 )]
      public GeneXus.Utils.GxSimpleCollection gxTpr_Rownumbers
      {
         get { 
            // Returns the entry's own list, which the SDT getter creates if missing.
            return (GeneXus.Utils.GxSimpleCollection)sdt.gxTpr_Rownumbers ;
         }

         set { 
            sdt.gxTpr_Rownumbers=value;
         }

      }

		public GXplorer.Services.Sdtgxpl_Index_IndexEntry sdt
		{
			get { 
				return (GXplorer.Services.Sdtgxpl_Index_IndexEntry)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Ensures an entry exists before DataContract deserialization sets Value and RowNumbers.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new GXplorer.Services.Sdtgxpl_Index_IndexEntry() ;
			}
		}
   }

}
