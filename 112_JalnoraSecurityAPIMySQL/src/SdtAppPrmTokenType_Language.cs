/*
 * Holds one language row of a token type: three data values (an id, a name, and a description that
 * can be flagged null) plus state fields (a mode string, a modified flag, an initialized flag, a
 * _Z copy of each data value and the description's _N null marker). The record moves in and out of
 * XML in two ways: through XmlSerializer in ToXml and FromXml, and through the GeneXus reader and
 * writer in readxml and writexml. It also goes out to JSON through ToJSON. Each path writes the
 * data values always and the state fields only when asked to. Most property setters raise the
 * modified flag, so assigning through them, as FromXml does, marks the record changed.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Metadata;
using System.Reflection;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlRoot and XmlType names give the element and type name that XmlSerializer uses in ToXml
   /// and FromXml; writexml falls back to the same element name when it is given none.
   /// </summary>
   [XmlRoot(ElementName = "AppPrmTokenType.Language")]
   [XmlType(TypeName = "AppPrmTokenType.Language" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtAppPrmTokenType_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// Shared by all instances and created on first use by JsonMap.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Looks the value up in the static map, building an empty map on the first call; a Hashtable
      /// indexer gives null for a key it does not hold, so a value without an entry yields null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      public override GXProperties GetMetadata( )
      {
         // A new property bag is built on each call; nothing is cached between calls.
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "AppPrmTokenTypeLng");
         // PK and FKList are JSON text held in strings; the foreign key lists three columns and an
         // empty key map.
         metadata.Set("PK", "[ \"AppPrmTokenTypeLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppPrmTokenTypeGUID\" ],\"FKMap\":[  ] } ]");
         // Insert, update and delete are all flagged as allowed for this level.
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to build instances, as FromXml
      /// does. This one sets the strings to empty so none start as null. Unlike the constructor
      /// below, it leaves context, sTagName and the calling assembly unset.
      /// </summary>
      public SdtAppPrmTokenType_Language( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng = "" ;
         gxTv_SdtAppPrmTokenType_Language_Mode = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z = "" ;
      }

      /// <summary>
      /// Keeps the context that readxml appends error text to. It records the assembly that called
      /// this constructor, then initialize empties the string fields.
      /// </summary>
      public SdtAppPrmTokenType_Language(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly  = Assembly.GetCallingAssembly() ;
         initialize();
      }

      /// <summary>
      /// Keyed by a Tuple of type and namespace, which compares by value, so repeated calls with
      /// the same namespace reuse one serializer. Hashtable.Synchronized wraps the table so that
      /// writes from several threads are synchronized.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Builds the XML text with System.Xml.Serialization rather than the GeneXus writer used by
      /// writexml. includeHeader controls the XML declaration, and includeState controls whether
      /// the state fields appear.
      /// </summary>
      public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
      {
         string sXMLSerialized ;
         XmlSerializer sXMLSerializer ;
         XmlAttributeOverrides sXMLAttributeOverrides;
         XmlAttributes sXMLAttributes;

         // Without state, these properties are hidden through attribute overrides. The list must
         // be kept in step with the state properties, or a newly added one will leak into the
         // stateless XML. The XmlSerializer of this branch is kept per type and namespace.
         if ( ! includeState )
         {
         sXMLAttributeOverrides = new XmlAttributeOverrides();
         sXMLAttributes = new XmlAttributes();
         // One XmlAttributes with XmlIgnore set is shared by every override below, since each
         // override only needs to hide a member.
         sXMLAttributes.XmlIgnore = true;
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Mode", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Modified", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Initialized", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Appprmtokentypelngid_Z", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Appprmtokentypenamelng_Z", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Appprmtokentypedsclng_Z", sXMLAttributes);
         sXMLAttributeOverrides.Add(this.GetType(), "gxTpr_Appprmtokentypedsclng_N", sXMLAttributes);
            // The serializer is looked up before use because XmlSerializer constructors that take
            // overrides build a new generated assembly each time, and the framework does not cache
            // them. Without this table, each stateless call would load another assembly.
            sXMLSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( sXMLSerializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = sXMLSerializer = new XmlSerializer(this.GetType(), sXMLAttributeOverrides, new Type[] {}, null, sNameSpace);
         }
         else
         {
            // The (Type, string) constructor is cached by the framework itself, so this branch
            // needs no table of its own.
            sXMLSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         // With includeHeader false, the XML declaration line is left out.
         settings.OmitXmlDeclaration = !includeHeader ;
         XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace writes that namespace as the default xmlns, with
         // no prefix on the elements.
         ns.Add(string.Empty, sNameSpace);
         sXMLSerializer.Serialize( writer, this, ns);
         // After writing, the stream's position sits at the end, so it is rewound before the whole
         // output is read back as a string.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(stream);
         sXMLSerialized = streamReader.ReadToEnd();
         stream.Close();
         return sXMLSerialized ;
      }

      /// <summary>
      /// Fills this existing object from XML text made by ToXml, with state or without. Blank or
      /// whitespace-only text leaves every field unchanged. s must not be null, since Trim is
      /// called on it.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         /* Use this method instead of the XmlDeserialize, to avoid creation of new instance object. */
         if ( s.Trim().Length == 0 )
         return ;
         SdtAppPrmTokenType_Language sTmp;
         // The namespace is fixed to "jalnora.security" here, whatever namespace ToXml was given.
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType() , "jalnora.security");
         StringReader sr = new StringReader(s);
         // Deserializing builds a temporary instance through the parameterless constructor; its
         // values are then copied into this one field by field.
         sTmp = (SdtAppPrmTokenType_Language)(xmlserializer.Deserialize(sr));
         sr.Close();
         SdtAppPrmTokenType_Language obj;
         obj = this;
         // Copying goes through the property setters, so order matters. The three data setters set
         // Modified to 1, and the description setter also clears _N. Modified is then overwritten
         // with the XML value, but the Initialized, _Z and _N setters that follow set it to 1
         // again, so the object always ends with Modified equal to 1. _N is copied last, so a null
         // description from the XML survives the earlier clear.
         obj.gxTpr_Appprmtokentypelngid = sTmp.gxTpr_Appprmtokentypelngid;
         obj.gxTpr_Appprmtokentypenamelng = sTmp.gxTpr_Appprmtokentypenamelng;
         obj.gxTpr_Appprmtokentypedsclng = sTmp.gxTpr_Appprmtokentypedsclng;
         obj.gxTpr_Mode = sTmp.gxTpr_Mode;
         obj.gxTpr_Modified = sTmp.gxTpr_Modified;
         obj.gxTpr_Initialized = sTmp.gxTpr_Initialized;
         obj.gxTpr_Appprmtokentypelngid_Z = sTmp.gxTpr_Appprmtokentypelngid_Z;
         obj.gxTpr_Appprmtokentypenamelng_Z = sTmp.gxTpr_Appprmtokentypenamelng_Z;
         obj.gxTpr_Appprmtokentypedsclng_Z = sTmp.gxTpr_Appprmtokentypedsclng_Z;
         obj.gxTpr_Appprmtokentypedsclng_N = sTmp.gxTpr_Appprmtokentypedsclng_N;
      }

      /// <summary>
      /// Reads this record from a GeneXus XML reader positioned on its outer element and returns a
      /// status. The status is positive on success, or minus the pass count when a pass meets an
      /// element it doesn't know. An outer element the reader reports as simple is not entered, and
      /// 1 is returned with no field read.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         short GXSoapError = 1;
         // The outer element's name marks where the loop stops.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop continues while the current node has another name or has node type 1, and
            // it ends once a Read returns zero or less. Each pass tests the field names in the
            // fixed order below, so one pass can consume several children when they appear in that
            // order.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is cleared at each pass and set by any field matched in it.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeLngId" ) )
               {
                  // Text fields take the reader's Value as is; an element absent from the XML
                  // leaves its field with the value it already had.
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeNameLng" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeDscLng" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Mode = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Modified" ) )
               {
                  // Numeric fields are parsed with "." as the decimal separator and cast to short.
                  gxTv_SdtAppPrmTokenType_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeLngId_Z" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeNameLng_Z" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeDscLng_Z" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeDscLng_N" ) )
               {
                  gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes, not fields. For example, a pass that reads AppPrmTokenTypeLngId
               // followed by a pass that meets an unknown element gives a count of 2 and a return
               // of -2.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The error text names the outer tag and carries the raw XML of the unmatched
                  // node, appended to whatever the context's message already holds.
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  // A negative value also ends the loop, since the loop condition needs it above
                  // zero.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Writes with state included.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record through the GeneXus writer. An empty or blank sName falls back to the
      /// default element name, and sIncludeState decides whether the seven state elements follow
      /// the three data elements.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppPrmTokenType.Language";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character prefix "[*:nosend]" suppresses the xmlns
         // attribute on the outer element. The prefix is then stripped, so that the remaining
         // namespace drives the comparisons below. For example, "[*:nosend]jalnora.security"
         // becomes "jalnora.security", and no child gets an xmlns attribute either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            // Without the prefix, the outer element declares sNameSpace. With an sNameSpace of
            // "other", the outer element carries an xmlns of "other" and each child then gets its
            // own xmlns of "jalnora.security".
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Strings are right-trimmed, so trailing spaces are not written.
         oWriter.WriteElement("AppPrmTokenTypeLngId", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid));
         // This check repeats after every child, adding the fixed namespace whenever the effective
         // namespace differs from it.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmTokenTypeNameLng", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmTokenTypeDscLng", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Str formats to a width of 4 with no decimals and Trim removes the padding, so a
            // Modified of 1 is written as "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenTypeLngId_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenTypeNameLng_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenTypeDscLng_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The null marker is formatted with a width of 1.
            oWriter.WriteElement("AppPrmTokenTypeDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Serializes with state included.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds properties under the same names the XML uses: the three data values always, and the
      /// seven state values only when includeState is true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AppPrmTokenTypeLngId", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid, false);
         AddObjectProperty("AppPrmTokenTypeNameLng", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng, false);
         AddObjectProperty("AppPrmTokenTypeDscLng", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppPrmTokenType_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppPrmTokenType_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppPrmTokenType_Language_Initialized, false);
            AddObjectProperty("AppPrmTokenTypeLngId_Z", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z, false);
            AddObjectProperty("AppPrmTokenTypeNameLng_Z", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z, false);
            AddObjectProperty("AppPrmTokenTypeDscLng_Z", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z, false);
            AddObjectProperty("AppPrmTokenTypeDscLng_N", gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N, false);
         }
         return  ;
      }



      [  SoapElement( ElementName = "AppPrmTokenTypeLngId" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeLngId"   )]
      public string gxTpr_Appprmtokentypelngid
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid ;
         }

         // Any assignment, even of the value already held, sets Modified to 1.
         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid = value;
         }

      }

      [  SoapElement( ElementName = "AppPrmTokenTypeNameLng" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeNameLng"   )]
      public string gxTpr_Appprmtokentypenamelng
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng = value;
         }

      }

      [  SoapElement( ElementName = "AppPrmTokenTypeDscLng" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeDscLng"   )]
      public string gxTpr_Appprmtokentypedsclng
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng ;
         }

         // Assigning a description clears the null marker before storing the value. For example,
         // after SetNull followed by an assignment of "abc", IsNull returns false.
         set {
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N = 0;
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng = value;
         }

      }

      /// <summary>
      /// Marks the description null and empties it; unlike the property setter, this does not raise
      /// the modified flag.
      /// </summary>
      public void gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N = 1;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng = "";
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_IsNull( )
      {
         // This reports true when the _N marker is set.
         return (gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N==1) ;
      }

      /// <summary>
      /// Mode is written only with state, and its setter, unlike the data setters, leaves Modified
      /// alone.
      /// </summary>
      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Mode ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Mode = value;
         }

      }

      /// <summary>
      /// SetNull on members without a null marker resets them to empty or zero without touching
      /// Modified, and their IsNull always returns false.
      /// </summary>
      public void gxTv_SdtAppPrmTokenType_Language_Mode_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Mode_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Modified ;
         }

         // Writing the flag directly is, besides Modified_SetNull, the only way to put it back to
         // 0.
         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = value;
         }

      }

      public void gxTv_SdtAppPrmTokenType_Language_Modified_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Initialized is a state value; setting it also raises Modified.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Initialized ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Initialized = value;
         }

      }

      public void gxTv_SdtAppPrmTokenType_Language_Initialized_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z members hold a second copy of each data value and are written only with state;
      /// their setters raise Modified as well.
      /// </summary>
      [  SoapElement( ElementName = "AppPrmTokenTypeLngId_Z" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeLngId_Z"   )]
      public string gxTpr_Appprmtokentypelngid_Z
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z = value;
         }

      }

      public void gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppPrmTokenTypeNameLng_Z" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeNameLng_Z"   )]
      public string gxTpr_Appprmtokentypenamelng_Z
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z = value;
         }

      }

      public void gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppPrmTokenTypeDscLng_Z" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeDscLng_Z"   )]
      public string gxTpr_Appprmtokentypedsclng_Z
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z = value;
         }

      }

      public void gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The description's null marker: 1 means null, as set by Appprmtokentypedsclng_SetNull and
      /// tested by Appprmtokentypedsclng_IsNull.
      /// </summary>
      [  SoapElement( ElementName = "AppPrmTokenTypeDscLng_N" )]
      [  XmlElement( ElementName = "AppPrmTokenTypeDscLng_N"   )]
      public short gxTpr_Appprmtokentypedsclng_N
      {
         get {
            return gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N ;
         }

         set {
            gxTv_SdtAppPrmTokenType_Language_Modified = 1;
            gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N = value;
         }

      }

      /// <summary>
      /// Resetting the marker to 0 here makes the description count as not null, the opposite of
      /// what the description's own SetNull does.
      /// </summary>
      public void gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N_SetNull( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Puts every string field back to empty, including sTagName, which the parameterless
      /// constructor leaves unset; the numeric flags are not reset here.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng = "" ;
         gxTv_SdtAppPrmTokenType_Language_Mode = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z = "" ;
         gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z = "" ;
         sTagName = "" ;
      }

      #region Declaration


      /// <summary>
      /// Set to 1 by most setters; it is written out with state and read by callers through
      /// gxTpr_Modified.
      /// </summary>
      private short gxTv_SdtAppPrmTokenType_Language_Modified  ;
      private short gxTv_SdtAppPrmTokenType_Language_Initialized  ;
      private short gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_N  ;
      /// <summary>
      /// readOk and nOutParmCount are scratch values for readxml, kept on the instance and reset
      /// within each call.
      /// </summary>
      private short readOk  ;
      private short nOutParmCount  ;

      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid  ;
      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng  ;
      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng  ;
      private string gxTv_SdtAppPrmTokenType_Language_Mode  ;
      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypelngid_Z  ;
      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypenamelng_Z  ;
      private string gxTv_SdtAppPrmTokenType_Language_Appprmtokentypedsclng_Z  ;
      /// <summary>
      /// Name of the outer element readxml is reading; the loop compares against it and the error
      /// text reports it.
      /// </summary>
      private string sTagName  ;
      #endregion

      /// <summary>
      /// Set only by the context constructor; it stays null after the parameterless one.
      /// </summary>
      private Assembly constructorCallingAssembly;

   }

}
