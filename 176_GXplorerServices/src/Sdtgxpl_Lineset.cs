/*
 * Holds a set of lines for XML, SOAP and JSON exchange: column headers, the lines themselves and a
 * list of visible line numbers, each kept as a collection that stays null until it is read, filled
 * or assigned. Data can enter through FromXml, which runs XmlSerializer over the
 * attribute-decorated properties, or through readxml, which walks a GeneXus XML reader element by
 * element. It leaves through ToXml, writexml or ToJSON. Null collections are left out of writexml
 * and ToJSON output, so reading a property, which creates an empty collection, changes what is
 * written later.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GXplorer.Services
{
   [XmlSerializerFormat]
   [XmlRootAttribute(ElementName="gxpl_Lineset")]
   [XmlType(TypeName="gxpl_Lineset" , Namespace="GXplorerServices" )]
   [Serializable]
   [XmlInclude(typeof(Sdtgxpl_Header))]
   [XmlInclude(typeof(Sdtgxpl_Line))]
   public class Sdtgxpl_Lineset : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor; it leaves context unset and skips
      /// initialize, so collections created later through the lazy getters receive whatever context
      /// the instance has.
      /// </summary>
      public Sdtgxpl_Lineset( )
      {
         /* Constructor for serialization */
      }

      /// <summary>
      /// Normal construction path: stores the GeneXus context that this object passes to the
      /// collections it creates, then runs initialize.
      /// </summary>
      public Sdtgxpl_Lineset( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// Looks the JSON name up in a table created on first use; a key the table does not hold
      /// yields null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes the whole object with XmlSerializer into memory and returns the text. When
      /// includeHeader is false the XML declaration is dropped, and sNameSpace becomes the default
      /// namespace, registered with an empty prefix so elements carry no prefix.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string serialized = "" ;
         XmlSerializer s ;
         System.IO.MemoryStream stream ;
         System.Xml.XmlWriter writer ;
         XmlSerializerNamespaces ns ;
         System.IO.StreamReader sr ;
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !(includeHeader);
         s = new XmlSerializer(this.GetType(),sNameSpace);
         stream = new System.IO.MemoryStream();
         writer = XmlWriter.Create(stream, settings);
         ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         s.Serialize(writer, this, ns);
         // Writing leaves the stream position at its end, so the stream is rewound before the text
         // is read back.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         sr = new System.IO.StreamReader(stream);
         serialized = sr.ReadToEnd();
         stream.Close();
         return serialized ;
      }

      public override void FromXml( string s ,
                                    string name )
      {
          // Blank or whitespace-only input leaves the object unchanged rather than being handed to
          // the serializer.
          if (s.Trim().Length == 0) return;
         Sdtgxpl_Lineset deserialized;
         string bstr ;
         XmlSerializer xmlserializer ;
         System.IO.StringReader stringReader ;
         bstr = s;
         xmlserializer = new XmlSerializer(this.GetType(),"GXplorerServices");
         stringReader = new System.IO.StringReader(bstr);
         // Deserializes into a separate instance built with the parameterless constructor, then
         // copies only the three collections over, so this object keeps its own context and other
         // fields.
         deserialized = (Sdtgxpl_Lineset)(xmlserializer.Deserialize(stringReader));
         stringReader.Close();
         this.gxTpr_Columnheaders = deserialized.gxTpr_Columnheaders;
         this.gxTpr_Lines = deserialized.gxTpr_Lines;
         this.gxTpr_Visiblelinenumbers = deserialized.gxTpr_Visiblelinenumbers;
      }

      /// <summary>
      /// Reads this object from a GeneXus XML reader positioned on its start element. It returns a
      /// positive count on success and a negative value when it meets an unrecognised child
      /// element. An empty (simple) element is accepted as is and returns 1 with nothing read.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short formattedCount = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            formattedCount = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader reaches a closing tag with the same name as the
            // starting one. A start element with that name does not stop it, and any non-positive
            // count from a read ends it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( formattedCount > 0 ) )
            {
               readOk = 0;
               // Within one pass the three checks run in this order, and each matched branch
               // advances the reader. Children in the order ColumnHeaders, Lines,
               // VisibleLineNumbers can therefore all be consumed in a single pass; other orders
               // take more passes.
               if ( StringUtil.StrCmp2( oReader.LocalName, "ColumnHeaders") )
               {
                  if ( gxTv_Sdtgxpl_Lineset_Columnheaders == null )
                  {
                     gxTv_Sdtgxpl_Lineset_Columnheaders = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
                  }
                  // An empty ColumnHeaders element still creates the collection and counts as
                  // read, because formattedCount keeps the positive value that let the pass start.
                  if ( oReader.IsSimple == 0 )
                  {
                     formattedCount = gxTv_Sdtgxpl_Lineset_Columnheaders.readxmlcollection(oReader, "ColumnHeaders", "Header");
                  }
                  if ( formattedCount > 0 )
                  {
                     readOk = 1;
                  }
                  // Moves past the end of the collection so the next check sees the following
                  // sibling.
                  formattedCount = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Lines") )
               {
                  if ( gxTv_Sdtgxpl_Lineset_Lines == null )
                  {
                     gxTv_Sdtgxpl_Lineset_Lines = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     formattedCount = gxTv_Sdtgxpl_Lineset_Lines.readxmlcollection(oReader, "Lines", "Line");
                  }
                  if ( formattedCount > 0 )
                  {
                     readOk = 1;
                  }
                  formattedCount = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "VisibleLineNumbers") )
               {
                  if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers == null )
                  {
                     gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = new GxSimpleCollection( ) ;
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     formattedCount = gxTv_Sdtgxpl_Lineset_Visiblelinenumbers.readxmlcollection(oReader, "VisibleLineNumbers", "Item");
                  }
                  if ( formattedCount > 0 )
                  {
                     readOk = 1;
                  }
                  formattedCount = oReader.Read();
               }
               // Counts passes, so a failure can report the pass in which it happened.
               nOutParmCount = (short)(nOutParmCount+1);
               // No known element matched in this pass. The tag name and raw XML are appended to
               // the context's SOAP error message, and the pass count is returned negated, which
               // also ends the loop. For example, an unknown element met on the second pass
               // returns -2.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  formattedCount = (short)(nOutParmCount*-1);
               }
            }
         }
         return formattedCount ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the object as an element named sName, using gxpl_Lineset and the GXplorerServices
      /// namespace when these are blank. Each collection that is not null is written; a null one
      /// produces no element at all.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1;
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sName))) )
         {
            sName = "gxpl_Lineset";
         }
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) )
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten characters '[*:nosend]' suppresses the xmlns
         // attribute, and the prefix is then stripped. For example, '[*:nosend]GXplorerServices'
         // writes no xmlns and continues as 'GXplorerServices'.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // When this element is already in GXplorerServices, children get the '[*:nosend]' form so
         // they do not repeat the same xmlns; otherwise they declare GXplorerServices themselves.
         if ( gxTv_Sdtgxpl_Lineset_Columnheaders != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Lineset_Columnheaders.writexmlcollection(oWriter, "ColumnHeaders", sNameSpace1, "Header", sNameSpace1);
         }
         if ( gxTv_Sdtgxpl_Lineset_Lines != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Lineset_Lines.writexmlcollection(oWriter, "Lines", sNameSpace1, "Line", sNameSpace1);
         }
         if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Lineset_Visiblelinenumbers.writexmlcollection(oWriter, "VisibleLineNumbers", sNameSpace1, "Item", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Adds each non-null collection as a JSON property; null collections are left out rather
      /// than written as empty.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      public override void ToJSON( bool includeState )
      {
         if ( gxTv_Sdtgxpl_Lineset_Columnheaders != null )
         {
            AddObjectProperty("ColumnHeaders", gxTv_Sdtgxpl_Lineset_Columnheaders, false);
         }
         if ( gxTv_Sdtgxpl_Lineset_Lines != null )
         {
            AddObjectProperty("Lines", gxTv_Sdtgxpl_Lineset_Lines, false);
         }
         if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers != null )
         {
            AddObjectProperty("VisibleLineNumbers", gxTv_Sdtgxpl_Lineset_Visiblelinenumbers, false);
         }
         return;
      }
      #endregion

      #region Metadata

      #endregion

      /// <summary>
      /// XmlSerializer view of the column headers, used by ToXml and FromXml. Items may be read as
      /// either gxpl_Header or Header elements, and plain header items are written as Header.
      /// </summary>
      [SoapElement(ElementName="ColumnHeaders" )]
      [XmlArray(ElementName="ColumnHeaders"  )]
      [XmlArrayItemAttribute( Type= typeof( gxTv_Sdtgxpl_Lineset_Columnheaders_Sdtgxpl_Header_80compatibility ), ElementName= "gxpl_Header"  , Namespace="GXplorerServices" , IsNullable=false )]
      [XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Header ), ElementName= "Header"  , Namespace="GXplorerServices" , IsNullable=false )]
      public GxObjectCollection gxTpr_Columnheaders_GxObjectCollection
      {
         // The getter creates an empty collection when none exists, so once XmlSerializer has read
         // this property the field is no longer null and writexml and ToJSON will write it.
         get {
            if ( gxTv_Sdtgxpl_Lineset_Columnheaders == null )
            {
               gxTv_Sdtgxpl_Lineset_Columnheaders = new GxObjectCollection(context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
            }
            return (GxObjectCollection) gxTv_Sdtgxpl_Lineset_Columnheaders ;
         }

         set {
            if ( gxTv_Sdtgxpl_Lineset_Columnheaders == null )
            {
               gxTv_Sdtgxpl_Lineset_Columnheaders = new GxObjectCollection(context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_Lineset_Columnheaders = value ;
         }

      }

      /// <summary>
      /// Code-facing view of the same field, hidden from XML and SOAP serialization. Reading it
      /// creates an empty collection when none exists; assigning stores the given collection, null
      /// included.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Columnheaders
      {
         get {
            if ( gxTv_Sdtgxpl_Lineset_Columnheaders == null )
            {
               gxTv_Sdtgxpl_Lineset_Columnheaders = new GxObjectCollection(context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
            }
            return gxTv_Sdtgxpl_Lineset_Columnheaders ;
         }

         set {
            gxTv_Sdtgxpl_Lineset_Columnheaders = value ;
         }

      }

      /// <summary>
      /// Clearing to null, unlike emptying, makes writexml and ToJSON omit ColumnHeaders
      /// altogether. IsNull below reports this state without creating a collection the way the
      /// getters do.
      /// </summary>
      public void gxTv_Sdtgxpl_Lineset_Columnheaders_SetNull( )
      {
         gxTv_Sdtgxpl_Lineset_Columnheaders = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Lineset_Columnheaders_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Lineset_Columnheaders == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// A subclass with no members of its own, named as a second item type so that gxpl_Header
      /// elements deserialize as headers.
      /// </summary>
      public class gxTv_Sdtgxpl_Lineset_Columnheaders_Sdtgxpl_Header_80compatibility:Sdtgxpl_Header {}
      #region Json
      /// <summary>
      /// Same pattern as the column headers: items may be read as gxpl_Line or Line, and the
      /// collection element is named Lines in every serialization path.
      /// </summary>
      [SoapElement(ElementName="Lines" )]
      [XmlArray(ElementName="Lines"  )]
      [XmlArrayItemAttribute( Type= typeof( gxTv_Sdtgxpl_Lineset_Lines_Sdtgxpl_Line_80compatibility ), ElementName= "gxpl_Line"  , Namespace="GXplorerServices" , IsNullable=false )]
      [XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Line ), ElementName= "Line"  , Namespace="GXplorerServices" , IsNullable=false )]
      public GxObjectCollection gxTpr_Lines_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Lineset_Lines == null )
            {
               gxTv_Sdtgxpl_Lineset_Lines = new GxObjectCollection(context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
            }
            return (GxObjectCollection) gxTv_Sdtgxpl_Lineset_Lines ;
         }

         set {
            if ( gxTv_Sdtgxpl_Lineset_Lines == null )
            {
               gxTv_Sdtgxpl_Lineset_Lines = new GxObjectCollection(context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_Lineset_Lines = value ;
         }

      }

      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Lines
      {
         get {
            if ( gxTv_Sdtgxpl_Lineset_Lines == null )
            {
               gxTv_Sdtgxpl_Lineset_Lines = new GxObjectCollection(context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
            }
            return gxTv_Sdtgxpl_Lineset_Lines ;
         }

         set {
            gxTv_Sdtgxpl_Lineset_Lines = value ;
         }

      }

      public void gxTv_Sdtgxpl_Lineset_Lines_SetNull( )
      {
         gxTv_Sdtgxpl_Lineset_Lines = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Lineset_Lines_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Lineset_Lines == null )
         {
            return true ;
         }
         return false ;
      }

      public class gxTv_Sdtgxpl_Lineset_Lines_Sdtgxpl_Line_80compatibility:Sdtgxpl_Line {}

      /// <summary>
      /// The visible line numbers are a simple collection whose items are written as Item elements
      /// with no namespace of their own in the XmlSerializer path.
      /// </summary>
      [SoapElement(ElementName="VisibleLineNumbers" )]
      [XmlArray(ElementName="VisibleLineNumbers"  )]
      [XmlArrayItemAttribute( Type= typeof( int ), ElementName= "Item"  , IsNullable=false )]
      public GxSimpleCollection gxTpr_Visiblelinenumbers_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers == null )
            {
               gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = new GxSimpleCollection();
            }
            return (GxSimpleCollection) gxTv_Sdtgxpl_Lineset_Visiblelinenumbers ;
         }

         set {
            if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers == null )
            {
               gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = new GxSimpleCollection();
            }
            gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = value ;
         }

      }

      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Visiblelinenumbers
      {
         get {
            if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers == null )
            {
               gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = new GxSimpleCollection();
            }
            return gxTv_Sdtgxpl_Lineset_Visiblelinenumbers ;
         }

         set {
            gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = value ;
         }

      }

      public void gxTv_Sdtgxpl_Lineset_Visiblelinenumbers_SetNull( )
      {
         gxTv_Sdtgxpl_Lineset_Visiblelinenumbers = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Lineset_Visiblelinenumbers_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Lineset_Visiblelinenumbers == null )
         {
            return true ;
         }
         return false ;
      }
      #endregion

      /// <summary>
      /// Resets the tag name that readxml overwrites on each call; only the context constructor
      /// runs it.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";
         return  ;
      }

      #region Declaration

      /// <summary>
      /// Scratch state for readxml. readOk marks whether the current pass matched an element,
      /// nOutParmCount numbers the passes, and sTagName holds the opening tag name whose closing
      /// tag the loop waits for.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string sTagName;
      /// <summary>
      /// All three collections start null and are created on first access, which lets null mean
      /// 'omit' when writing.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      protected IGxCollection gxTv_Sdtgxpl_Lineset_Visiblelinenumbers=null;

      [ObjectCollection(ItemType=typeof( Sdtgxpl_Header ))]
      protected IGxCollection gxTv_Sdtgxpl_Lineset_Columnheaders=null;

      [ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
      protected IGxCollection gxTv_Sdtgxpl_Lineset_Lines=null;
      #endregion
   }
}
