/*
 * Defines two serializable records, a header with a data-field index, a subtotal flag and a
 * collection of axes, and each axis with a field index and one nested Sdtgxpl_Value. Each type can
 * be turned into XML in two ways: ToXml/FromXml go through .NET XmlSerializer and its attributes,
 * while readxml/writexml stream through the GeneXus reader and writer. In the streaming path the
 * header hands its Axes to the collection's readxmlcollection/writexmlcollection, which reads and
 * writes Sdtgxpl_Header_Axis items, and each axis hands its Value to
 * Sdtgxpl_Value.readxml/writexml. The Axes collection and the Value object are created on first
 * access, and writexml and ToJSON skip them only while they are still null.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.XML;
namespace GXplorer.Services
{
   /// <summary>
   /// XmlInclude makes the axis type known to XmlSerializer, so the items of the Axes array can be
   /// serialized.
   /// </summary>
   [XmlInclude(typeof(Sdtgxpl_Header_Axis))]
   [XmlType(TypeName =  "gxpl_Header" , Namespace =  "GXplorerServices" )]
   [XmlRoot(ElementName = "gxpl_Header" )]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgxpl_Header : GeneXus.Utils.GxUserType
   {
      public Sdtgxpl_Header( )
      {
      }

      /// <summary>
      /// The context is kept for the collections created on demand below; the parameterless
      /// constructor sets neither context nor sTagName.
      /// </summary>
      public Sdtgxpl_Header( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The mapper is static and shared by all instances; it is created empty and nothing here
      /// adds entries, so the Hashtable indexer returns null for every key.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper =  new Hashtable() ;
         }
         return (string)mapper[value] ;
      }

      /// <summary>
      /// The name and includeState arguments are not used. Mapping the empty prefix to sNameSpace
      /// writes elements unprefixed in that namespace, and includeHeader only controls the XML
      /// declaration.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXMLSerialized ;
         XmlSerializer ser = new XmlSerializer( GetType(), sNameSpace);
         MemoryStream writer = new MemoryStream() ;
         System.Xml.XmlWriter xmlWriter;
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(writer, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add( string.Empty ,  sNameSpace );
         ser.Serialize( xmlWriter, this, ns);
         // Writing leaves the stream position at the end, so it is rewound before ReadToEnd;
         // otherwise the result would be empty.
         writer.Seek( 0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader xmlReader = new System.IO.StreamReader( writer);
         sXMLSerialized = xmlReader.ReadToEnd() ;
         writer.Close();
         return sXMLSerialized ;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves this object unchanged, and a null string throws at
      /// Trim. Otherwise the text is deserialized with the fixed namespace GXplorerServices into a
      /// temporary instance, and its values are copied onto this one, so existing references to
      /// this object stay valid.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         Sdtgxpl_Header sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis;
         XmlSerializer ser = new XmlSerializer( GetType(), "GXplorerServices");
         StringReader reader = new StringReader( s);
         sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis = (Sdtgxpl_Header)ser.Deserialize(reader);
         reader.Close();
         Sdtgxpl_Header sdt;
         sdt = this;
         sdt.gxTpr_Datafieldnameindex = sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis.gxTpr_Datafieldnameindex ;
         sdt.gxTpr_Issubtotal = sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis.gxTpr_Issubtotal ;
         // The collection reference is taken from the temporary instance, replacing any items held
         // before. If the input had no Axes, the temporary's getter creates an empty one, so Axes
         // ends up non-null and empty.
         sdt.gxTpr_Axes = sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis.gxTpr_Axes ;
      }

      [ SoapElement( ElementName = "DataFieldNameIndex" )]
      [ XmlElement( ElementName = "DataFieldNameIndex" )]
      public int gxTpr_Datafieldnameindex
      {
         get {
            return gxTv_Sdtgxpl_Header_Datafieldnameindex ;
         }

         set {
            gxTv_Sdtgxpl_Header_Datafieldnameindex = (int)(value);
         }

      }

      [ SoapElement( ElementName = "IsSubtotal" )]
      [ XmlElement( ElementName = "IsSubtotal" )]
      public bool gxTpr_Issubtotal
      {
         get {
            return gxTv_Sdtgxpl_Header_Issubtotal ;
         }

         set {
            gxTv_Sdtgxpl_Header_Issubtotal = value;
         }

      }

      /// <summary>
      /// This subclass adds nothing to the axis type. The two XmlArrayItem attributes below map
      /// each element name to its own type, so on deserialization items named either "Axis" or
      /// "gxpl_Header.Axis" are accepted.
      /// </summary>
      public class gxTv_Sdtgxpl_Header_Axes_Sdtgxpl_Header_Axis_80compatibility:Sdtgxpl_Header_Axis
      {
         public gxTv_Sdtgxpl_Header_Axes_Sdtgxpl_Header_Axis_80compatibility( )
         {
         }
      }

      [ SoapElement( ElementName = "Axes" )]
      [ XmlArray( ElementName = "Axes"  )]
      [ XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Header_Axis ) , ElementName= "Axis"  , IsNullable=false )]
      [ XmlArrayItemAttribute( Type= typeof( gxTv_Sdtgxpl_Header_Axes_Sdtgxpl_Header_Axis_80compatibility ) , ElementName= "gxpl_Header.Axis"  , IsNullable=false )]
      public GxObjectCollection gxTpr_Axes_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_Header_Axes == null )
            {
               gxTv_Sdtgxpl_Header_Axes = new GxObjectCollection(context, "gxpl_Header.Axis", "GXplorerServices", "Sdtgxpl_Header_Axis", "GXplorer.Services");
            }
            return (GxObjectCollection)gxTv_Sdtgxpl_Header_Axes ;
         }

         set {
            if ( gxTv_Sdtgxpl_Header_Axes == null )
            {
               gxTv_Sdtgxpl_Header_Axes = new GxObjectCollection(context, "gxpl_Header.Axis", "GXplorerServices", "Sdtgxpl_Header_Axis", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_Header_Axes = value;
         }

      }

      [ SoapIgnore]
      [ XmlIgnore]
      public GeneXus.Utils.IGxCollection gxTpr_Axes
      {
         get {
            if ( gxTv_Sdtgxpl_Header_Axes == null )
            {
               gxTv_Sdtgxpl_Header_Axes = new GxObjectCollection(context, "gxpl_Header.Axis", "GXplorerServices", "Sdtgxpl_Header_Axis", "GXplorer.Services");
            }
            return gxTv_Sdtgxpl_Header_Axes ;
         }

         set {
            gxTv_Sdtgxpl_Header_Axes = value;
         }

      }

      /// <summary>
      /// The null state matters because writexml and ToJSON omit Axes only when the field is null;
      /// any read of gxTpr_Axes recreates it, after which IsNull returns false.
      /// </summary>
      public void gxTv_Sdtgxpl_Header_Axes_SetNull( )
      {
         gxTv_Sdtgxpl_Header_Axes = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_Header_Axes_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Header_Axes == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// The reader must be on the start of this element; its name is kept in sTagName as the stop
      /// marker. A simple element returns 1 without changing fields. Otherwise children are read
      /// until the reader meets a node with that name and NodeType other than 1, or an error. The
      /// checks are separate ifs, not else-ifs, so after one child is consumed the next check sees
      /// the following node, and one pass can read several children; nOutParmCount counts passes,
      /// not elements.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "DataFieldNameIndex") )
               {
                  // NumberUtil.Val parses with "." as the decimal separator, and the cast keeps
                  // the integer part.
                  gxTv_Sdtgxpl_Header_Datafieldnameindex = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsSubtotal") )
               {
                  // Only the text "true" or "1" sets the flag; any other value, including an empty
                  // one, gives false.
                  gxTv_Sdtgxpl_Header_Issubtotal = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Axes") )
               {
                  // The collection is created even for an empty Axes element, so after reading the
                  // field is non-null. Items are read only when the element has content, and they
                  // must be named "Axis".
                  if ( gxTv_Sdtgxpl_Header_Axes == null )
                  {
                     gxTv_Sdtgxpl_Header_Axes = new GxObjectCollection(context, "gxpl_Header.Axis", "GXplorerServices", "Sdtgxpl_Header_Axis", "GXplorer.Services");
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = gxTv_Sdtgxpl_Header_Axes.readxmlcollection(oReader, "Axes", "Axis");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known child counts as an error: the tag and the raw XML
               // are appended to the context's SOAP error message, and the return value becomes
               // the negated pass count. For example, an unknown element met on the third pass
               // returns -3 and ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // State is always requested, but the four-argument overload does not use that flag.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1;
         // A blank element name or namespace falls back to gxpl_Header or GXplorerServices.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_Header";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" means no xmlns attribute
         // is written. The marker is then removed so the comparisons below see the bare name:
         // "[*:nosend]GXplorerServices" has length 26, and its rightmost 16 characters are
         // "GXplorerServices".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Str formats to width 8 with no decimals, and Trim removes the padding, so 42 is written
         // as "42".
         oWriter.WriteElement("DataFieldNameIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_Header_Datafieldnameindex), 8, 0)));
         // When the current namespace is not GXplorerServices, an xmlns attribute for
         // GXplorerServices is written right after the element.
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("IsSubtotal", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_Header_Issubtotal)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Only a null collection is omitted; an empty collection is still written. When the
         // namespace already matches, the marker is added so the collection and its Axis items
         // write no repeated xmlns.
         if ( gxTv_Sdtgxpl_Header_Axes != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Header_Axes.writexmlcollection(oWriter, "Axes", sNameSpace1, "Axis", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// includeState is not used. The Axes collection object itself is added as the property
      /// value, and only while the field is non-null.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("DataFieldNameIndex", gxTv_Sdtgxpl_Header_Datafieldnameindex, false);
         AddObjectProperty("IsSubtotal", gxTv_Sdtgxpl_Header_Issubtotal, false);
         if ( gxTv_Sdtgxpl_Header_Axes != null )
         {
            AddObjectProperty("Axes", gxTv_Sdtgxpl_Header_Axes, false);
         }
         return  ;
      }

      /// <summary>
      /// Only the tag name is reset; the number, flag and collection keep their defaults.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";
         return  ;
      }

      private static Hashtable mapper;
      /// <summary>
      /// Scratch values for readxml, held per instance: readOk records whether the current pass
      /// matched a child, and nOutParmCount counts the passes.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_Sdtgxpl_Header_Datafieldnameindex;
      protected string sTagName;
      protected bool gxTv_Sdtgxpl_Header_Issubtotal;
      /// <summary>
      /// The ObjectCollection attribute names Sdtgxpl_Header_Axis as the item type of the untyped
      /// collection field.
      /// </summary>
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Header_Axis ))]
      protected GeneXus.Utils.IGxCollection gxTv_Sdtgxpl_Header_Axes = null ;
   }

   /// <summary>
   /// One axis entry, serialized under the element name gxpl_Header.Axis; XmlInclude registers the
   /// nested value type for XmlSerializer.
   /// </summary>
   [XmlType(TypeName =  "gxpl_Header.Axis" , Namespace =  "GXplorerServices" )]
   [XmlRoot(ElementName = "gxpl_Header.Axis" )]
   [XmlInclude(typeof(Sdtgxpl_Value))]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgxpl_Header_Axis : GeneXus.Utils.GxUserType
   {
      public Sdtgxpl_Header_Axis( )
      {
      }

      public Sdtgxpl_Header_Axis( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The same empty static mapper is used, separate from the header's, so every lookup returns
      /// null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper =  new Hashtable() ;
         }
         return (string)mapper[value] ;
      }

      /// <summary>
      /// This works the same way as the header's ToXml: the name and includeState arguments are not
      /// used, and the empty prefix is mapped to sNameSpace.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXMLSerialized ;
         XmlSerializer ser = new XmlSerializer( GetType(), sNameSpace);
         MemoryStream writer = new MemoryStream() ;
         System.Xml.XmlWriter xmlWriter;
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(writer, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add( string.Empty ,  sNameSpace );
         ser.Serialize( xmlWriter, this, ns);
         writer.Seek( 0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader xmlReader = new System.IO.StreamReader( writer);
         sXMLSerialized = xmlReader.ReadToEnd() ;
         writer.Close();
         return sXMLSerialized ;
      }

      /// <summary>
      /// As in the header, blank input is ignored and values are copied from a temporary instance.
      /// If the input lacked a Value, the temporary's getter creates a new Sdtgxpl_Value, so this
      /// object ends with a non-null default Value.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         Sdtgxpl_Header_Axis sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis_Axis;
         XmlSerializer ser = new XmlSerializer( GetType(), "GXplorerServices");
         StringReader reader = new StringReader( s);
         sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis_Axis = (Sdtgxpl_Header_Axis)ser.Deserialize(reader);
         reader.Close();
         Sdtgxpl_Header_Axis sdt;
         sdt = this;
         sdt.gxTpr_Fieldnameindex = sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis_Axis.gxTpr_Fieldnameindex ;
         sdt.gxTpr_Value = sdtEntitiesGXplorer_GXplorer_C90Compatibility_Configuration_gxpl_Header_gxpl_Header_Axis_Axis.gxTpr_Value ;
      }

      [ SoapElement( ElementName = "FieldNameIndex" )]
      [ XmlElement( ElementName = "FieldNameIndex" )]
      public int gxTpr_Fieldnameindex
      {
         get {
            return gxTv_Sdtgxpl_Header_Axis_Fieldnameindex ;
         }

         set {
            gxTv_Sdtgxpl_Header_Axis_Fieldnameindex = (int)(value);
         }

      }

      [ SoapElement( ElementName = "Value" )]
      [ XmlElement( ElementName = "Value" )]
      public Sdtgxpl_Value gxTpr_Value
      {
         // The value object is created on first read with this instance's context, so merely
         // reading the property makes writexml and ToJSON emit a Value element afterwards.
         get {
            if ( gxTv_Sdtgxpl_Header_Axis_Value == null )
            {
               gxTv_Sdtgxpl_Header_Axis_Value = new Sdtgxpl_Value(context);
            }
            return gxTv_Sdtgxpl_Header_Axis_Value ;
         }

         set {
            gxTv_Sdtgxpl_Header_Axis_Value = value;
         }

      }

      public void gxTv_Sdtgxpl_Header_Axis_Value_SetNull( )
      {
         gxTv_Sdtgxpl_Header_Axis_Value = null;
         return  ;
      }

      /// <summary>
      /// Reports true only until something reads gxTpr_Value or sets it to a non-null object.
      /// </summary>
      public bool gxTv_Sdtgxpl_Header_Axis_Value_IsNull( )
      {
         if ( gxTv_Sdtgxpl_Header_Axis_Value == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// This uses the same loop and error rules as the header's readxml. The Value child is handed
      /// to Sdtgxpl_Value.readxml when it has content or attributes, so an empty Value element with
      /// no attributes only creates a default object. After the nested read, one more Read moves
      /// past it.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "FieldNameIndex") )
               {
                  gxTv_Sdtgxpl_Header_Axis_Fieldnameindex = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  if ( gxTv_Sdtgxpl_Header_Axis_Value == null )
                  {
                     gxTv_Sdtgxpl_Header_Axis_Value = new Sdtgxpl_Value(context);
                  }
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount>0 )
                  {
                     GXSoapError = gxTv_Sdtgxpl_Header_Axis_Value.readxml(oReader, "Value");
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
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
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

      /// <summary>
      /// Unlike the header, an empty namespace gets no default here; only a blank element name
      /// falls back to gxpl_Header.Axis.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_Header.Axis";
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
         // This uses the same width-8, zero-decimal formatting as the header's index, with the
         // padding trimmed.
         oWriter.WriteElement("FieldNameIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_Header_Axis_Fieldnameindex), 8, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Value is written only when non-null, using the same marker rule for the namespace as
         // the header's Axes.
         if ( gxTv_Sdtgxpl_Header_Axis_Value != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_Header_Axis_Value.writexml(oWriter, "Value", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// includeState is not used, and Value is added only when the field is non-null.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("FieldNameIndex", gxTv_Sdtgxpl_Header_Axis_Fieldnameindex, false);
         if ( gxTv_Sdtgxpl_Header_Axis_Value != null )
         {
            AddObjectProperty("Value", gxTv_Sdtgxpl_Header_Axis_Value, false);
         }
         return  ;
      }

      public void initialize( )
      {
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// As in the header, the static mapper is shared, and readOk and nOutParmCount are scratch
      /// values used only during readxml.
      /// </summary>
      private static Hashtable mapper;
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_Sdtgxpl_Header_Axis_Fieldnameindex;
      protected string sTagName;
      protected Sdtgxpl_Value gxTv_Sdtgxpl_Header_Axis_Value = null ;
   }

}
