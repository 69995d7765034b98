/*
 * Represents one property row of an application menu, keyed by an id and a token and carrying a
 * value that can be flagged null, along with change-tracking state: mode, modified and initialized
 * flags and the _Z fields. The record moves in and out of XML by two routes. ToXml and FromXml go
 * through the .NET XmlSerializer, driven by the attributes on the gxTpr_ properties, while readxml
 * and writexml walk the elements by hand through the GeneXus reader and writer. ToJSON adds the
 * same names as object properties, and each route can leave out the state fields so only the three
 * data values travel. Most property setters raise the Modified flag, and the value setter also
 * clears its null flag, which is why FromXml copies fields in a fixed order.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// These attributes give XmlSerializer the root and type name "AppMenu.Property" in the
   /// "jalnora.security" namespace. It is the same root name writexml falls back to and the
   /// namespace FromXml reads with.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="AppMenu.Property")]
   [XmlType(TypeName="AppMenu.Property" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtAppMenu_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to build the instance that FromXml
      /// deserializes into. It only blanks the strings, leaving context and sTagName unset and
      /// every numeric flag at 0. With _N at 0, the value starts out not null.
      /// </summary>
      public SdtAppMenu_Property( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppMenu_Property_Appmnupropid = "";
         gxTv_SdtAppMenu_Property_Appmnuproptoken = "";
         gxTv_SdtAppMenu_Property_Appmnupropvalue = "";
         gxTv_SdtAppMenu_Property_Mode = "";
         gxTv_SdtAppMenu_Property_Appmnupropid_Z = "";
         gxTv_SdtAppMenu_Property_Appmnuproptoken_Z = "";
         gxTv_SdtAppMenu_Property_Appmnupropvalue_Z = "";
      }

      /// <summary>
      /// Stores the context that readxml appends its error text to and records the assembly that
      /// called this constructor. It then lets initialize blank all strings, sTagName included.
      /// </summary>
      public SdtAppMenu_Property( IGxContext context )
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Creates the shared map on first call. The map is private and nothing shown adds entries,
      /// and a Hashtable indexer yields null for a missing key rather than throwing, so this
      /// returns null for any key.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)(mapper[value]) ;
      }

      /// <summary>
      /// Builds a fresh property set on each call. PK is a JSON array naming AppMnuPropId and
      /// AppMnuPropToken, so a record is identified by both together. FKList names the parent key
      /// columns RepId, AppId and AppMnuId, which this class does not hold as fields, with an empty
      /// FKMap.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Property");
         metadata.Set("BT", "AppMenuProp");
         metadata.Set("PK", "[ \"AppMnuPropId\",\"AppMnuPropToken\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Cache of serializers for the stateless case, keyed by a tuple of runtime type and
      /// namespace. Hashtable.Synchronized lets several threads read and store entries. Two threads
      /// that miss at once may each build one, and the last one stored stays.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    String  name ,
                                    String  sNameSpace )
      {
         System.Xml.Serialization.XmlSerializer ser ;
         // Without state, the seven state properties are marked XmlIgnore through overrides, so
         // the output carries only AppMnuPropId, AppMnuPropToken and APPMnuPropValue. The
         // overrides name the C# properties, not the element names.
         if(!includeState)
         {
            System.Xml.Serialization.XmlAttributeOverrides over = new System.Xml.Serialization.XmlAttributeOverrides();
            System.Xml.Serialization.XmlAttributes ignoreItemAttributes = new System.Xml.Serialization.XmlAttributes();
            ignoreItemAttributes.XmlIgnore=true;
            over.Add(GetType(), "gxTpr_Mode", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Modified", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Initialized", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Appmnupropid_Z", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Appmnuproptoken_Z", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Appmnupropvalue_Z", ignoreItemAttributes);
            over.Add(GetType(), "gxTpr_Appmnupropvalue_N", ignoreItemAttributes);
            // XmlSerializer constructors that take overrides are not cached by .NET and build a
            // new serializer every time, so the result is kept here per type and namespace. The
            // includeState path uses the (Type, string) constructor, which .NET caches itself.
            ser = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            if ( ser == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = ser = new System.Xml.Serialization.XmlSerializer(GetType(), over, new Type[0], null, sNameSpace);
         }
         else
         {
            ser = new System.Xml.Serialization.XmlSerializer(GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         System.Xml.XmlWriter writer;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // With includeHeader false, the XML declaration is left off and the output starts at the
         // root element.
         settings.OmitXmlDeclaration =!includeHeader;
         writer = XmlWriter.Create(stream, settings);
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Registering sNameSpace under the empty prefix makes it the default namespace, so
         // elements are written without a prefix.
         ns.Add("", sNameSpace);
         ser.Serialize( writer, this, ns);
         // The serializer filled the memory stream, so rewinding to its start lets the reader
         // return the whole document as one string.
         stream.Seek(0,SeekOrigin.Begin);
         StreamReader sr = new StreamReader( stream);
         string sSerialized = sr.ReadToEnd();
         stream.Close();
         return sSerialized ;
      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Empty or whitespace-only input returns at once and leaves every field as it was; a null
         // s throws on Trim.
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         SdtAppMenu_Property sdt ;
         // Deserialization always uses the fixed "jalnora.security" namespace; the name argument
         // is not consulted.
         XmlSerializer deserializer = new XmlSerializer(GetType(), "jalnora.security");
         System.IO.StringReader reader = new System.IO.StringReader(s);
         System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
         // Any DTD in the input makes the reader throw, and with no resolver no external resource
         // is fetched while reading.
         readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
         readerSettings.XmlResolver = null;
         System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader, readerSettings);
         // Deserializes into a separate instance, then copies its fields across, so that this
         // object rather than a new one ends up holding the values.
         sdt = ( SdtAppMenu_Property ) deserializer.Deserialize(xmlReader);
         reader.Close();
         SdtAppMenu_Property obj;
         obj = this;
         // The setters used here raise Modified, so copying Modified at its own step restores the
         // read value. The setters for Initialized, the _Z fields and _N that follow set it back
         // to 1, so Modified always ends as 1. The value setter clears _N, which is why _N is
         // copied last: a value read as null, for example _N 1 with value "", stays marked null.
         obj.gxTpr_Appmnupropid = sdt.gxTpr_Appmnupropid;
         obj.gxTpr_Appmnuproptoken = sdt.gxTpr_Appmnuproptoken;
         obj.gxTpr_Appmnupropvalue = sdt.gxTpr_Appmnupropvalue;
         obj.gxTpr_Mode = sdt.gxTpr_Mode;
         obj.gxTpr_Modified = sdt.gxTpr_Modified;
         obj.gxTpr_Initialized = sdt.gxTpr_Initialized;
         obj.gxTpr_Appmnupropid_Z = sdt.gxTpr_Appmnupropid_Z;
         obj.gxTpr_Appmnuproptoken_Z = sdt.gxTpr_Appmnuproptoken_Z;
         obj.gxTpr_Appmnupropvalue_Z = sdt.gxTpr_Appmnupropvalue_Z;
         obj.gxTpr_Appmnupropvalue_N = sdt.gxTpr_Appmnupropvalue_N;
      }

      /// <summary>
      /// Reads this record's child elements from a GeneXus reader positioned on its start tag. It
      /// returns 1 when the reader reports the element as simple and nothing is read, the last Read
      /// result when reading finishes, or a negative count on failure. Fields are assigned
      /// directly, so unlike the setters this does not raise Modified.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short Count = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            Count = (short)(oReader.Read());
            nOutParmCount = 0;
            // The loop stops once the reader is on a non-element node named like the start tag,
            // that is its closing tag, or a read returns 0 or less. Within one pass the checks run
            // in order and each match advances the reader, so elements in the written order can
            // all be taken in a single pass. An element out of that order is picked up on a later
            // pass.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( Count > 0 ) )
            {
               // readOk records whether this pass matched any element. It is set only when the
               // Count from the previous read is positive.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuPropId") )
               {
                  gxTv_SdtAppMenu_Property_Appmnupropid = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuPropToken") )
               {
                  gxTv_SdtAppMenu_Property_Appmnuproptoken = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "APPMnuPropValue") )
               {
                  gxTv_SdtAppMenu_Property_Appmnupropvalue = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppMenu_Property_Mode = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // Numeric elements are parsed with "." as the decimal separator and cast to
                  // short, so the text "1" gives 1.
                  gxTv_SdtAppMenu_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppMenu_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuPropId_Z") )
               {
                  gxTv_SdtAppMenu_Property_Appmnupropid_Z = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuPropToken_Z") )
               {
                  gxTv_SdtAppMenu_Property_Appmnuproptoken_Z = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "APPMnuPropValue_Z") )
               {
                  gxTv_SdtAppMenu_Property_Appmnupropvalue_Z = oReader.Value;
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "APPMnuPropValue_N") )
               {
                  gxTv_SdtAppMenu_Property_Appmnupropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( Count > 0 )
                  {
                     readOk = 1;
                  }
                  Count = (short)(oReader.Read());
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched nothing, such as one on an unknown element name, appends the
               // tag name and the raw XML at the reader to the context's SOAP error text. It then
               // sets Count to minus the pass count, ending the loop: an unknown element on the
               // first pass returns -1, on the third -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) + "Message: " + oReader.ReadRawXML();
                  Count = (short)(nOutParmCount*-1);
               }
            }
         }
         return Count ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the three data elements and, when sIncludeState is true, the seven state elements.
      /// Each string is right-trimmed, so trailing blanks are not sent.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A null, empty or blank name, which RTrim turns empty, falls back to the type's root
         // name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppMenu.Property";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" is written without an
         // xmlns attribute on the root, and the marker is stripped before the namespace
         // comparisons below. For example, "[*:nosend]jalnora.security" becomes
         // "jalnora.security", and the child elements then get no xmlns either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") == 0 )
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         else
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         oWriter.WriteElement("AppMnuPropId", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnupropid));
         // When the caller's namespace differs from the type's own, each child element is written
         // with the type namespace set explicitly, so readers still find the fields in
         // "jalnora.security". This check follows every WriteElement because the attribute
         // applies to the element just written.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuPropToken", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnuproptoken));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("APPMnuPropValue", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnupropvalue));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Numbers are formatted with a fixed length and no decimals, then trimmed, so Modified
            // 1 is written as "1". The _N flag further down uses length 1, enough for its 0 and 1.
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Property_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Property_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuPropId_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnupropid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuPropToken_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnuproptoken_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("APPMnuPropValue_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Property_Appmnupropvalue_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("APPMnuPropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Property_Appmnupropvalue_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Includes the state fields by default, like writexml called without a flag.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds properties under the same names the XML elements use, including the "APPMnuPropValue"
      /// spelling. The state properties are added only when includeState is true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AppMnuPropId", gxTv_SdtAppMenu_Property_Appmnupropid, false);
         AddObjectProperty("AppMnuPropToken", gxTv_SdtAppMenu_Property_Appmnuproptoken, false);
         AddObjectProperty("APPMnuPropValue", gxTv_SdtAppMenu_Property_Appmnupropvalue, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppMenu_Property_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppMenu_Property_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppMenu_Property_Initialized, false);
            AddObjectProperty("AppMnuPropId_Z", gxTv_SdtAppMenu_Property_Appmnupropid_Z, false);
            AddObjectProperty("AppMnuPropToken_Z", gxTv_SdtAppMenu_Property_Appmnuproptoken_Z, false);
            AddObjectProperty("APPMnuPropValue_Z", gxTv_SdtAppMenu_Property_Appmnupropvalue_Z, false);
            AddObjectProperty("APPMnuPropValue_N", gxTv_SdtAppMenu_Property_Appmnupropvalue_N, false);
         }
         return  ;
      }



      /// <summary>
      /// Each gxTpr_ property is what XmlSerializer and SOAP see, under the element name in its
      /// attributes. ToXml's overrides refer to these property names.
      /// </summary>
      [SoapElement(ElementName="AppMnuPropId")]
      [XmlElement(ElementName="AppMnuPropId")]
      public string gxTpr_Appmnupropid
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnupropid ;
         }

         // Any assignment, even of the same value, sets Modified to 1.
         set {
            gxTv_SdtAppMenu_Property_Appmnupropid = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      [SoapElement(ElementName="AppMnuPropToken")]
      [XmlElement(ElementName="AppMnuPropToken")]
      public string gxTpr_Appmnuproptoken
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnuproptoken ;
         }

         set {
            gxTv_SdtAppMenu_Property_Appmnuproptoken = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      [SoapElement(ElementName="APPMnuPropValue")]
      [XmlElement(ElementName="APPMnuPropValue")]
      public string gxTpr_Appmnupropvalue
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnupropvalue ;
         }

         // Assigning a value, even an empty string, clears the null flag so the value counts as
         // present; only SetNull marks it null.
         set {
            gxTv_SdtAppMenu_Property_Appmnupropvalue_N = 0;
            gxTv_SdtAppMenu_Property_Appmnupropvalue = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Marks the value null by setting _N to 1 and blanking the text, so the value reads as ""
      /// while IsNull reports true.
      /// </summary>
      public void gxTv_SdtAppMenu_Property_Appmnupropvalue_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Appmnupropvalue_N = 1;
         gxTv_SdtAppMenu_Property_Appmnupropvalue = "";
         return  ;
      }

      /// <summary>
      /// Reports true when the _N flag is set.
      /// </summary>
      public bool gxTv_SdtAppMenu_Property_Appmnupropvalue_IsNull( )
      {
         return (gxTv_SdtAppMenu_Property_Appmnupropvalue_N==1) ;
      }

      [SoapElement(ElementName="Mode")]
      [XmlElement(ElementName="Mode")]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppMenu_Property_Mode ;
         }

         // Unlike most setters, setting Mode leaves Modified alone.
         set {
            gxTv_SdtAppMenu_Property_Mode = value;
         }

      }

      /// <summary>
      /// Mode has no null flag: SetNull only blanks it and IsNull below always returns false. The
      /// same holds for Modified, Initialized, the _Z fields and _N.
      /// </summary>
      public void gxTv_SdtAppMenu_Property_Mode_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Mode_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Modified")]
      [XmlElement(ElementName="Modified")]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppMenu_Property_Modified ;
         }

         // Writes the flag directly, so a caller can clear it back to 0. The other setters only
         // ever set it to 1.
         set {
            gxTv_SdtAppMenu_Property_Modified = value;
         }

      }

      public void gxTv_SdtAppMenu_Property_Modified_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Modified_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Initialized")]
      [XmlElement(ElementName="Initialized")]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppMenu_Property_Initialized ;
         }

         // Setting Initialized also raises Modified.
         set {
            gxTv_SdtAppMenu_Property_Initialized = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Property_Initialized_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Initialized_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppMnuPropId_Z")]
      [XmlElement(ElementName="AppMnuPropId_Z")]
      public string gxTpr_Appmnupropid_Z
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnupropid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Property_Appmnupropid_Z = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Property_Appmnupropid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Appmnupropid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Appmnupropid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppMnuPropToken_Z")]
      [XmlElement(ElementName="AppMnuPropToken_Z")]
      public string gxTpr_Appmnuproptoken_Z
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnuproptoken_Z ;
         }

         set {
            gxTv_SdtAppMenu_Property_Appmnuproptoken_Z = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Property_Appmnuproptoken_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Appmnuproptoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Appmnuproptoken_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="APPMnuPropValue_Z")]
      [XmlElement(ElementName="APPMnuPropValue_Z")]
      public string gxTpr_Appmnupropvalue_Z
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnupropvalue_Z ;
         }

         set {
            gxTv_SdtAppMenu_Property_Appmnupropvalue_Z = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Property_Appmnupropvalue_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Appmnupropvalue_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Appmnupropvalue_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="APPMnuPropValue_N")]
      [XmlElement(ElementName="APPMnuPropValue_N")]
      public short gxTpr_Appmnupropvalue_N
      {
         get {
            return gxTv_SdtAppMenu_Property_Appmnupropvalue_N ;
         }

         set {
            gxTv_SdtAppMenu_Property_Appmnupropvalue_N = value;
            gxTv_SdtAppMenu_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the null flag to 0, so calling this marks the value as present rather than null.
      /// </summary>
      public void gxTv_SdtAppMenu_Property_Appmnupropvalue_N_SetNull( )
      {
         gxTv_SdtAppMenu_Property_Appmnupropvalue_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Property_Appmnupropvalue_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Blanks every string field, sTagName included, but leaves Modified, Initialized and _N
      /// holding whatever they had.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppMenu_Property_Appmnupropid = "";
         gxTv_SdtAppMenu_Property_Appmnuproptoken = "";
         gxTv_SdtAppMenu_Property_Appmnupropvalue = "";
         gxTv_SdtAppMenu_Property_Mode = "";
         gxTv_SdtAppMenu_Property_Appmnupropid_Z = "";
         gxTv_SdtAppMenu_Property_Appmnuproptoken_Z = "";
         gxTv_SdtAppMenu_Property_Appmnupropvalue_Z = "";
         sTagName = "";
         return  ;
      }


      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Becomes 1 when most setters run. It returns to 0 only through its own setter or SetNull,
      /// or when readxml reads 0.
      /// </summary>
      private short gxTv_SdtAppMenu_Property_Modified ;
      private short gxTv_SdtAppMenu_Property_Initialized ;
      /// <summary>
      /// A value of 1 means APPMnuPropValue is null and 0 that it holds a value. SetNull sets it,
      /// and the value setter clears it.
      /// </summary>
      private short gxTv_SdtAppMenu_Property_Appmnupropvalue_N ;
      /// <summary>
      /// readOk and nOutParmCount are scratch state for readxml only: whether the current pass
      /// matched, and how many passes have run.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtAppMenu_Property_Appmnupropid ;
      private string gxTv_SdtAppMenu_Property_Appmnuproptoken ;
      private string gxTv_SdtAppMenu_Property_Mode ;
      private string gxTv_SdtAppMenu_Property_Appmnupropid_Z ;
      private string gxTv_SdtAppMenu_Property_Appmnuproptoken_Z ;
      /// <summary>
      /// Name of the element readxml started on, used to recognize its closing tag and in the error
      /// text.
      /// </summary>
      private string sTagName ;
      private string gxTv_SdtAppMenu_Property_Appmnupropvalue ;
      private string gxTv_SdtAppMenu_Property_Appmnupropvalue_Z ;
      private System.Reflection.Assembly constructorCallingAssembly ;
   }

}
