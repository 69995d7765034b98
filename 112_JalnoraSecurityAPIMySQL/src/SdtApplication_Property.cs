/*
 * Represents one application property record as a serializable object: an id, a token and a value,
 * plus tracking fields (Mode, Modified, Initialized, the _Z copies and a null flag for the value)
 * that travel with it only when state is requested. Each serializer (standard XML serializer
 * through ToXml/FromXml, framework XML reader/writer through readxml/writexml, and ToJSON) emits
 * the three data fields first and the tracking fields only when state is included. Most property
 * setters also set Modified to 1, so any change made through them marks the record as changed. The
 * static serializer cache and the JSON map are shared by all instances.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Security;
using System.Xml.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Root and type are both named "Application.Property" in the "jalnora.security" namespace, so
   /// FromXml, which deserializes with that namespace, expects documents using it.
   /// </summary>
   [XmlRoot(ElementName="Application.Property")]
   [XmlType(TypeName="Application.Property" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtApplication_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// Leaves all short fields at 0 and all strings empty except sTagName, and sets no context;
      /// readxml reports errors through context, so that path needs the other constructor.
      /// </summary>
      public SdtApplication_Property( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplication_Property_Apppropid = "";
         gxTv_SdtApplication_Property_Appproptoken = "";
         gxTv_SdtApplication_Property_Apppropvalue = "";
         gxTv_SdtApplication_Property_Mode = "";
         gxTv_SdtApplication_Property_Apppropid_Z = "";
         gxTv_SdtApplication_Property_Appproptoken_Z = "";
         gxTv_SdtApplication_Property_Apppropvalue_Z = "";
      }

      /// <summary>
      /// Stores the context for later error reporting, records which assembly invoked this
      /// constructor, then clears every string field, sTagName included, through initialize.
      /// </summary>
      public SdtApplication_Property(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Created lazily and never filled by this class, so JsonMap returns null for every key.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Hashtable returns null for a missing key, so every name passed here maps to null.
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
      /// Builds a new property set on each call, so callers may change the result without touching
      /// other callers.
      /// </summary>
      public override GXProperties GetMetadata()
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Property");
         metadata.Set("BT", "ApplicationProp");
         // Primary key is the pair AppPropId and AppPropToken, given as a JSON array of names.
         metadata.Set("PK", "[ \"AppPropId\",\"AppPropToken\" ]");
         // Two foreign keys, RepId alone and RepId with AppId, each with an empty FKMap.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return  metadata ;
      }

      /// <summary>
      /// Shared across threads through the synchronized wrapper; keyed by the (type, namespace)
      /// pair so each namespace gets its own stateless serializer.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes this object to an XML string. With state, a fresh serializer is built on every
      /// call; without state, a cached serializer is used that hides the seven tracking properties.
      /// name is not read here.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState  ,
                                    string name        ,
                                    string sNameSpace   )
      {
         string outStr;
         XmlSerializer ser;
         if ( includeState )
         {ser = new XmlSerializer(this.GetType(), sNameSpace);
         }
         else
         {
         // One XmlAttributes instance with XmlIgnore set is reused for every hidden member, which
         // drops Mode, Modified, Initialized, the three _Z values and AppPropValue_N from the
         // output.
         XmlAttributeOverrides overrides;
         XmlAttributes attrs;
         overrides = new XmlAttributeOverrides();
         attrs = new XmlAttributes();
         attrs.XmlIgnore = true;
         overrides.Add(this.GetType(), "gxTpr_Mode", attrs);
         overrides.Add(this.GetType(), "gxTpr_Modified", attrs);
         overrides.Add(this.GetType(), "gxTpr_Initialized", attrs);
         overrides.Add(this.GetType(), "gxTpr_Apppropid_Z", attrs);
         overrides.Add(this.GetType(), "gxTpr_Appproptoken_Z", attrs);
         overrides.Add(this.GetType(), "gxTpr_Apppropvalue_Z", attrs);
         overrides.Add(this.GetType(), "gxTpr_Apppropvalue_N", attrs);
         // Built at most once per type and namespace while it stays in the cache, since creating a
         // serializer with overrides is costly.
         ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
         if ( ser == null )
            statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[0] , null, sNameSpace);
         }
         MemoryStream mem = new MemoryStream();
         // includeHeader false sets OmitXmlDeclaration, so the output starts directly at the root
         // element.
         XmlWriter writer = XmlWriter.Create( mem, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no prefix.
         ns.Add("", sNameSpace); 
         ser.Serialize(writer, this, ns);
         // Rewinds the stream, which sits at its end after writing, so the reader gets the whole
         // document.
         mem.Seek(0,System.IO.SeekOrigin.Begin);
         StreamReader sr = new StreamReader(mem);
         outStr  = sr.ReadToEnd();
         mem.Close();
         return outStr ;
      }

      /// <summary>
      /// Deserializes a new instance and copies its fields into this one through the setters. Empty
      /// or whitespace-only input returns with nothing changed. The namespace is fixed to
      /// "jalnora.security" whatever name holds.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         SdtApplication_Property sdt;
         XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader sr = new StringReader(s);
         sdt = (SdtApplication_Property)(ser.Deserialize(sr));
         sr.Close();
         // The setters used here set Modified as a side effect, and the AppPropValue setter also
         // clears AppPropValue_N.
         this.gxTpr_Apppropid = sdt.gxTpr_Apppropid;
         this.gxTpr_Appproptoken = sdt.gxTpr_Appproptoken;
         this.gxTpr_Apppropvalue = sdt.gxTpr_Apppropvalue;
         this.gxTpr_Mode = sdt.gxTpr_Mode;
         this.gxTpr_Modified = sdt.gxTpr_Modified;
         this.gxTpr_Initialized = sdt.gxTpr_Initialized;
         this.gxTpr_Apppropid_Z = sdt.gxTpr_Apppropid_Z;
         this.gxTpr_Appproptoken_Z = sdt.gxTpr_Appproptoken_Z;
         this.gxTpr_Apppropvalue_Z = sdt.gxTpr_Apppropvalue_Z;
         // Copied after AppPropValue, so the null flag from the input survives the value setter's
         // reset to 0.
         this.gxTpr_Apppropvalue_N = sdt.gxTpr_Apppropvalue_N;
      }

      /// <summary>
      /// Reads the record from the framework XML reader positioned on its outer element. It returns
      /// the last read status when all goes well, or the loop count negated on an element it does
      /// not know.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName  )
      {
         short readStatus = 1;
         // Kept so the loop can find the end tag of this same element.
         sTagName = oReader.Name;
         // A simple (empty) element holds no children, so readStatus stays 1 and every field is
         // left unchanged.
         if ( oReader.IsSimple == 0 )
         {
            readStatus = oReader.Read();
            nOutParmCount = 0;
            // Keeps going until the reader is back on a node named like the outer element whose
            // type is not 1, or a read fails.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readStatus > 0 ) )
            {
               // Reset each pass; any matching name below sets it, so a pass that matches nothing
               // ends the read.
               readOk = 0;
               // The checks run in sequence rather than as else-if, so one pass can consume
               // several adjacent elements if they come in this order.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropId") )
               {
                  gxTv_SdtApplication_Property_Apppropid = oReader.Value;
                  // Tests the status from before the value read, so readOk reflects the reader
                  // being in a good state when the element was reached.
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropToken") )
               {
                  gxTv_SdtApplication_Property_Appproptoken = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropValue") )
               {
                  gxTv_SdtApplication_Property_Apppropvalue = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtApplication_Property_Mode = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // The text is parsed with "." as the decimal separator and then cast to short;
                  // for example "1" gives 1.
                  gxTv_SdtApplication_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtApplication_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropId_Z") )
               {
                  gxTv_SdtApplication_Property_Apppropid_Z = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropToken_Z") )
               {
                  gxTv_SdtApplication_Property_Appproptoken_Z = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropValue_Z") )
               {
                  gxTv_SdtApplication_Property_Apppropvalue_Z = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropValue_N") )
               {
                  gxTv_SdtApplication_Property_Apppropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               // Counts passes, not elements, so a pass that consumed three known elements adds
               // just 1.
               nOutParmCount = (short)(nOutParmCount+1);
               // With an unknown first child such as "Foo", the count is 1 and the method returns
               // -1 after adding the tag name and the raw XML to context.sSOAPErrMsg.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  return (short)(nOutParmCount*-1);
               }
            }
         }
         return readStatus;
      }

      /// <summary>
      /// Writes with state included, the same as calling the four-argument form with true.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName       ,
                                     string sNameSpace   )
      {
         this.writexml( oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as one element with a child per field, using the framework XML writer.
      /// When sIncludeState is false only the three data fields are written.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName       ,
                                     string sNameSpace  ,
                                     bool sIncludeState  )
      {
         // A null, empty or blank name falls back to the root name declared on the class.
         if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "Application.Property";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" puts no xmlns on the
         // outer element, and the marker is removed. For example, "[*:nosend]jalnora.security"
         // becomes "jalnora.security". Because that matches, the child elements also get no xmlns
         // attribute.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // RTrim drops trailing spaces, so "abc  " is written as "abc"; leading spaces are kept.
         oWriter.WriteElement("AppPropId", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropid));
         // After each element is written, it gets its own xmlns="jalnora.security" when the outer
         // namespace differs. The children then stay in the record's namespace whatever the caller
         // passed.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPropToken", StringUtil.RTrim( gxTv_SdtApplication_Property_Appproptoken));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPropValue", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropvalue));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtApplication_Property_Mode));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Formatted with width 4 and no decimals, then trimmed, so 1 is written as "1" rather
            // than "   1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Property_Modified), 4, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Property_Initialized), 4, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPropId_Z", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropid_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPropToken_Z", StringUtil.RTrim( gxTv_SdtApplication_Property_Appproptoken_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPropValue_Z", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropvalue_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Width 1 is enough because this flag holds 0 or 1 when set by the code here.
            oWriter.WriteElement("AppPropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Property_Apppropvalue_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Adds the tracking fields as well, the same as ToJSON(true).
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field as a property on the base object; the three data fields always, the
      /// tracking fields only when includeState is true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AppPropId", gxTv_SdtApplication_Property_Apppropid, false);
         AddObjectProperty("AppPropToken", gxTv_SdtApplication_Property_Appproptoken, false);
         AddObjectProperty("AppPropValue", gxTv_SdtApplication_Property_Apppropvalue, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtApplication_Property_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtApplication_Property_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtApplication_Property_Initialized, false);
            AddObjectProperty("AppPropId_Z", gxTv_SdtApplication_Property_Apppropid_Z, false);
            AddObjectProperty("AppPropToken_Z", gxTv_SdtApplication_Property_Appproptoken_Z, false);
            AddObjectProperty("AppPropValue_Z", gxTv_SdtApplication_Property_Apppropvalue_Z, false);
            AddObjectProperty("AppPropValue_N", gxTv_SdtApplication_Property_Apppropvalue_N, false);
         }
         return  ;
      }



      [XmlElement(ElementName="AppPropId")]
      [SoapElement(ElementName="AppPropId")]
      public string gxTpr_Apppropid
      {
         get {
            return gxTv_SdtApplication_Property_Apppropid ;
         }
         // Any assignment, even of the same value, sets Modified to 1.
         set {
            gxTv_SdtApplication_Property_Apppropid = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      [XmlElement(ElementName="AppPropToken")]
      [SoapElement(ElementName="AppPropToken")]
      public string gxTpr_Appproptoken
      {
         get {
            return gxTv_SdtApplication_Property_Appproptoken ;
         }
         set {
            gxTv_SdtApplication_Property_Appproptoken = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      [XmlElement(ElementName="AppPropValue")]
      [SoapElement(ElementName="AppPropValue")]
      public string gxTpr_Apppropvalue
      {
         get {
            return gxTv_SdtApplication_Property_Apppropvalue ;
         }
         // Clears the null flag before storing, so assigning any value, the empty string included,
         // makes IsNull false.
         set {
            gxTv_SdtApplication_Property_Apppropvalue_N = 0;
            gxTv_SdtApplication_Property_Apppropvalue = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      /// <summary>
      /// Marks the value as null and empties it, without touching Modified.
      /// </summary>
      public void gxTv_SdtApplication_Property_Apppropvalue_SetNull( )
      {
         gxTv_SdtApplication_Property_Apppropvalue_N = 1;
         gxTv_SdtApplication_Property_Apppropvalue = "";
         return  ;
      }

      /// <summary>
      /// Depends only on the flag, so an empty value that came from the setter is not null.
      /// </summary>
      public bool gxTv_SdtApplication_Property_Apppropvalue_IsNull( )
      {
         return (gxTv_SdtApplication_Property_Apppropvalue_N==1) ;
      }
      [XmlElement(ElementName="Mode")]
      [SoapElement(ElementName="Mode")]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtApplication_Property_Mode ;
         }
         // The only data setter here that leaves Modified unchanged.
         set {
            gxTv_SdtApplication_Property_Mode = value;
         }
      }

      public void gxTv_SdtApplication_Property_Mode_SetNull( )
      {
         gxTv_SdtApplication_Property_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode has no null flag, so this is false whatever the field holds.
      /// </summary>
      public bool gxTv_SdtApplication_Property_Mode_IsNull( )
      {
         return false ;
      }
      [XmlElement(ElementName="Modified")]
      [SoapElement(ElementName="Modified")]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtApplication_Property_Modified ;
         }
         // Stores the given value directly, so a caller can reset it to 0 after saving.
         set {
            gxTv_SdtApplication_Property_Modified = value;
         }
      }

      public void gxTv_SdtApplication_Property_Modified_SetNull( )
      {
         gxTv_SdtApplication_Property_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Modified_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="Initialized")]
      [SoapElement(ElementName="Initialized")]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtApplication_Property_Initialized ;
         }
         // Unlike the Modified setter, this one also sets Modified to 1.
         set {
            gxTv_SdtApplication_Property_Initialized = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      public void gxTv_SdtApplication_Property_Initialized_SetNull( )
      {
         gxTv_SdtApplication_Property_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Initialized_IsNull( )
      {
         return false ;
      }
      [XmlElement(ElementName="AppPropId_Z")]
      [SoapElement(ElementName="AppPropId_Z")]
      public string gxTpr_Apppropid_Z
      {
         get {
            return gxTv_SdtApplication_Property_Apppropid_Z ;
         }
         set {
            gxTv_SdtApplication_Property_Apppropid_Z = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      public void gxTv_SdtApplication_Property_Apppropid_Z_SetNull( )
      {
         gxTv_SdtApplication_Property_Apppropid_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Apppropid_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppPropToken_Z")]
      [SoapElement(ElementName="AppPropToken_Z")]
      public string gxTpr_Appproptoken_Z
      {
         get {
            return gxTv_SdtApplication_Property_Appproptoken_Z ;
         }
         set {
            gxTv_SdtApplication_Property_Appproptoken_Z = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      public void gxTv_SdtApplication_Property_Appproptoken_Z_SetNull( )
      {
         gxTv_SdtApplication_Property_Appproptoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Appproptoken_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppPropValue_Z")]
      [SoapElement(ElementName="AppPropValue_Z")]
      public string gxTpr_Apppropvalue_Z
      {
         get {
            return gxTv_SdtApplication_Property_Apppropvalue_Z ;
         }
         set {
            gxTv_SdtApplication_Property_Apppropvalue_Z = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      public void gxTv_SdtApplication_Property_Apppropvalue_Z_SetNull( )
      {
         gxTv_SdtApplication_Property_Apppropvalue_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Apppropvalue_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppPropValue_N")]
      [SoapElement(ElementName="AppPropValue_N")]
      public short gxTpr_Apppropvalue_N
      {
         get {
            return gxTv_SdtApplication_Property_Apppropvalue_N ;
         }
         // Setting the flag here also sets Modified to 1, while SetNull on the value does not.
         set {
            gxTv_SdtApplication_Property_Apppropvalue_N = value;
            gxTv_SdtApplication_Property_Modified = 1;
         }
      }

      /// <summary>
      /// Sets the flag to 0, which means not null, rather than marking anything as null.
      /// </summary>
      public void gxTv_SdtApplication_Property_Apppropvalue_N_SetNull( )
      {
         gxTv_SdtApplication_Property_Apppropvalue_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Property_Apppropvalue_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Called by the context constructor; it resets the strings only, and the short fields keep
      /// whatever values they already hold.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtApplication_Property_Apppropid = "";
         gxTv_SdtApplication_Property_Appproptoken = "";
         gxTv_SdtApplication_Property_Apppropvalue = "";
         gxTv_SdtApplication_Property_Mode = "";
         gxTv_SdtApplication_Property_Apppropid_Z = "";
         gxTv_SdtApplication_Property_Appproptoken_Z = "";
         gxTv_SdtApplication_Property_Apppropvalue_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// 1 after any change made through the setters above; written and read only as part of state.
      /// </summary>
      short gxTv_SdtApplication_Property_Modified ;
      short gxTv_SdtApplication_Property_Initialized ;
      /// <summary>
      /// 1 means AppPropValue is null; set by the value's SetNull and cleared by its setter.
      /// </summary>
      short gxTv_SdtApplication_Property_Apppropvalue_N ;
      /// <summary>
      /// Work fields for readxml only: readOk flags a matched element in the current pass, and
      /// nOutParmCount counts passes for the negative error result.
      /// </summary>
      short readOk;
      short nOutParmCount;
      string gxTv_SdtApplication_Property_Apppropid ;
      string gxTv_SdtApplication_Property_Appproptoken ;
      string gxTv_SdtApplication_Property_Mode ;
      string gxTv_SdtApplication_Property_Apppropid_Z ;
      string gxTv_SdtApplication_Property_Appproptoken_Z ;
      string sTagName;
      string gxTv_SdtApplication_Property_Apppropvalue ;
      string gxTv_SdtApplication_Property_Apppropvalue_Z ;
      /// <summary>
      /// Set only by the context constructor; left null by the serialization constructor.
      /// </summary>
      System.Reflection.Assembly constructorCallingAssembly;
   }

}
