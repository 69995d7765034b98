/*
 * Holds one language entry of a repository as a record that can be written to and read back from
 * XML and JSON. Each data value has a current value and a "_Z" companion, and the two nullable
 * text values also have a "_N" flag where 1 means null. Setters other than Mode and Modified set
 * Modified to 1, and the RepNameLng and RepDscLng setters also clear their null flag. Mode,
 * Modified, Initialized and the _Z and _N companions form the state part, which ToXml, writexml
 * and ToJSON leave out when the caller asks for no state. XML serializers for the state-free form
 * are cached in a static table shared by all instances, and readxml walks a reader element by
 * element, reporting failures through the context's SOAP error text.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.XML;
using GeneXus.Utils;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The root name "Repository.Language" and namespace "jalnora.security" here are the same
   /// literals that writexml falls back to and that FromXml deserializes against, so they must be
   /// changed together.
   /// </summary>
   [XmlRoot(ElementName="Repository.Language")]
   [XmlType(TypeName="Repository.Language" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat( )]
   public class SdtRepository_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// JsonMap creates this table lazily, and nothing in the class ever adds entries to it, so a
      /// lookup there yields null for any non-null key.
      /// </summary>
      static Hashtable mapper;
      /// <summary>
      /// Caches state-free XmlSerializer instances keyed by a (runtime type, namespace) tuple. The
      /// table is static and shared across threads, so ToXml reads and writes it only under a lock.
      /// Tuple equality compares by value, so repeated calls with the same type and namespace find
      /// the same entry.
      /// </summary>
      static Hashtable stateFreeSerializers = new Hashtable();

      /// <summary>
      /// XmlSerializer needs this parameterless constructor to build the temporary instance in
      /// FromXml. Strings start as "" rather than null, so RTrim and serialization see empty text.
      /// Shorts keep their default 0: not modified, not initialized and not null. This constructor
      /// neither stores a context nor calls initialize, so sTagName stays null until readxml sets
      /// it.
      /// </summary>
      public SdtRepository_Language( ) : base()
      {
         gxTv_SdtRepository_Language_Replngid = "";
         gxTv_SdtRepository_Language_Repnamelng = "";
         gxTv_SdtRepository_Language_Repdsclng = "";
         gxTv_SdtRepository_Language_Mode = "";
         gxTv_SdtRepository_Language_Replngid_Z = "";
         gxTv_SdtRepository_Language_Repnamelng_Z = "";
         gxTv_SdtRepository_Language_Repdsclng_Z = "";
      }

      /// <summary>
      /// Stores the context that readxml later uses for error text and records the calling
      /// assembly, then runs initialize. initialize empties the same strings the other constructor
      /// does, and sTagName as well.
      /// </summary>
      public SdtRepository_Language(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
         initialize();
      }

      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)(mapper[value]) ;
      }

      /// <summary>
      /// Builds a new property bag on each call. The PK and FKList entries are JSON text: the key
      /// is RepLngId, and the one foreign key is RepId with an empty map. Insert, update and delete
      /// are all flagged as allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language" );
         metadata.Set("BT", "RepositoryLng" );
         metadata.Set("PK", "[ \"RepLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Takes one of two paths. Without state, the eight state properties are hidden through
      /// XmlIgnore overrides and a cached serializer is reused. With state, a plain serializer is
      /// built on every call and all properties are written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name , string sNameSpace)
      {
         string sXml;
         XmlSerializer serializer;
         if ( ! includeState )
         {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes attributes = new XmlAttributes();
            attributes.XmlIgnore = true;
            overrides.Add( this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add( this.GetType(), "gxTpr_Modified", attributes);
            overrides.Add( this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add( this.GetType(), "gxTpr_Replngid_Z", attributes);
            overrides.Add( this.GetType(), "gxTpr_Repnamelng_Z", attributes);
            overrides.Add( this.GetType(), "gxTpr_Repdsclng_Z", attributes);
            overrides.Add( this.GetType(), "gxTpr_Repnamelng_N", attributes);
            overrides.Add( this.GetType(), "gxTpr_Repdsclng_N", attributes);
            // The overrides are the same on every call, so only the type and the namespace need to
            // be part of the cache key.
            Tuple<Type,string> serializerKey = Tuple.Create(this.GetType(), sNameSpace);
            // Holding the lock makes the lookup and the insert one step, so two threads cannot
            // both build a serializer and overwrite each other's entry.
            lock (stateFreeSerializers)
            {
               serializer = (XmlSerializer)stateFreeSerializers[serializerKey];
               if ( serializer == null )
               {
                  // Overrides take effect only when a serializer is constructed. The cached one
                  // therefore always hides the state properties, whatever later calls pass.
                  serializer = new XmlSerializer(this.GetType(), overrides, new Type[0],null,sNameSpace);
                  stateFreeSerializers[serializerKey] = serializer;
               }
            }
         }
         else
         {
            serializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriter writer = null;
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         System.Xml.XmlWriterSettings XmlWriterSettings = new System.Xml.XmlWriterSettings();
         // When includeHeader is false, the writer leaves out the XML declaration line.
         XmlWriterSettings.OmitXmlDeclaration=!includeHeader;
         writer =  System.Xml.XmlWriter.Create(stream, XmlWriterSettings);
         // Passing an explicit namespace set replaces the default xsi and xsd declarations and
         // makes sNameSpace the default, unprefixed namespace.
         ns.Add(String.Empty, sNameSpace);
         serializer.Serialize( writer ,  this, ns);
         // The stream is rewound so the reader starts at the first written byte instead of at the
         // end.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         sXml = sr.ReadToEnd();
         stream.Close();
         return sXml;
      }

      /// <summary>
      /// Input that is empty or only whitespace does nothing and leaves every current value in
      /// place. Other input is deserialized into a temporary instance, and its eleven properties
      /// are copied over through the setters.
      /// </summary>
      public override  void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         SdtRepository_Language sdt;
         // Always deserializes against "jalnora.security", whatever namespace was used when the
         // XML was written.
         XmlSerializer ser =  new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         sdt = (SdtRepository_Language)ser.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Replngid = sdt.gxTpr_Replngid ;
         this.gxTpr_Repnamelng = sdt.gxTpr_Repnamelng ;
         this.gxTpr_Repdsclng = sdt.gxTpr_Repdsclng ;
         this.gxTpr_Mode = sdt.gxTpr_Mode ;
         // Modified is copied from the source here, but the setters on the following lines
         // (Initialized, the _Z values and the _N flags) each set it to 1 again. After a non-blank
         // FromXml, Modified therefore ends at 1.
         this.gxTpr_Modified = sdt.gxTpr_Modified ;
         this.gxTpr_Initialized = sdt.gxTpr_Initialized ;
         this.gxTpr_Replngid_Z = sdt.gxTpr_Replngid_Z ;
         this.gxTpr_Repnamelng_Z = sdt.gxTpr_Repnamelng_Z ;
         this.gxTpr_Repdsclng_Z = sdt.gxTpr_Repdsclng_Z ;
         this.gxTpr_Repnamelng_N = sdt.gxTpr_Repnamelng_N ;
         this.gxTpr_Repdsclng_N = sdt.gxTpr_Repdsclng_N ;
      }

      /// <summary>
      /// Reads child elements into the fields and returns a positive code while reading succeeds.
      /// When a pass matches no known element, it returns minus the number of passes. If the
      /// current element is simple, nothing is read and 1 is returned.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
      {
         short GXSoapError = 1;
         // The starting element's name is saved so the loop can recognise its own closing tag.
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop ends on a node with the saved name whose type is not 1, or as soon as
            // GXSoapError drops to zero or below.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is reset on every pass, and any branch that matches sets it to 1.
               readOk = 0;
               // These are separate ifs, not else-ifs. After a branch reads, the reader has moved
               // on, and the later ifs test the new node. One pass can therefore take RepLngId,
               // RepNameLng and RepDscLng in a row, while an element that comes before an earlier
               // test's name waits for the next pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepLngId") )
               {
                  gxTv_SdtRepository_Language_Replngid = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepNameLng") )
               {
                  gxTv_SdtRepository_Language_Repnamelng = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepDscLng") )
               {
                  gxTv_SdtRepository_Language_Repdsclng = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtRepository_Language_Mode = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // NumberUtil.Val parses with "." as the decimal separator, and the cast to short
                  // drops any fraction. For example, "1" gives 1. A value outside the short range
                  // makes the decimal conversion throw.
                  gxTv_SdtRepository_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtRepository_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepLngId_Z") )
               {
                  gxTv_SdtRepository_Language_Replngid_Z = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepNameLng_Z") )
               {
                  gxTv_SdtRepository_Language_Repnamelng_Z = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepDscLng_Z") )
               {
                  gxTv_SdtRepository_Language_Repdsclng_Z = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepNameLng_N") )
               {
                  gxTv_SdtRepository_Language_Repnamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepDscLng_N") )
               {
                  gxTv_SdtRepository_Language_Repdsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes, so that a failure can report how far reading got.
               nOutParmCount = (short)(nOutParmCount + 1);
               // A pass that matched nothing appends the tag name and the raw XML to the context's
               // SOAP error text. GXSoapError then becomes minus the pass count, for example -3 on
               // the third pass, and that ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Writes with state included by default.
      /// </summary>
      public override  void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override  void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         // RTrim turns a name that is all spaces into "", so blank names also fall back to the
         // type's element name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "Repository.Language";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root. The marker is then stripped: "[*:nosend]jalnora.security" has
         // length 27, Right(…, 17) gives "jalnora.security", so the child checks below also write
         // no xmlns.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace) - 10);
         }
         // RTrim strips only trailing spaces from each value; leading spaces are written as they
         // are.
         oWriter.WriteElement("RepLngId", StringUtil.RTrim( gxTv_SdtRepository_Language_Replngid));
         // When the caller's namespace differs from this type's namespace, an explicit xmlns is
         // written after each element is started so its content stays in "jalnora.security".
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RepNameLng", StringUtil.RTrim( gxTv_SdtRepository_Language_Repnamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RepDscLng", StringUtil.RTrim( gxTv_SdtRepository_Language_Repdsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The state elements follow the data elements only when sIncludeState is true. Their
         // order is the order readxml tests for.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepository_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Str formats the value into a width of 4 with no decimals, and Trim removes the
            // padding. For example, Modified 1 becomes "   1" and then "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepLngId_Z", StringUtil.RTrim( gxTv_SdtRepository_Language_Replngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepNameLng_Z", StringUtil.RTrim( gxTv_SdtRepository_Language_Repnamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepDscLng_Z", StringUtil.RTrim( gxTv_SdtRepository_Language_Repdsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The null flags are formatted into a width of 1, which suits their values of 0 or 1.
            oWriter.WriteElement("RepNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Language_Repnamelng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Language_Repdsclng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Writes with state included by default.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds the raw field values without the RTrim that writexml applies, so trailing spaces
      /// survive in JSON. The property names match the XML element names.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("RepLngId", gxTv_SdtRepository_Language_Replngid, false);
         AddObjectProperty("RepNameLng", gxTv_SdtRepository_Language_Repnamelng, false);
         AddObjectProperty("RepDscLng", gxTv_SdtRepository_Language_Repdsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtRepository_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtRepository_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtRepository_Language_Initialized, false);
            AddObjectProperty("RepLngId_Z", gxTv_SdtRepository_Language_Replngid_Z, false);
            AddObjectProperty("RepNameLng_Z", gxTv_SdtRepository_Language_Repnamelng_Z, false);
            AddObjectProperty("RepDscLng_Z", gxTv_SdtRepository_Language_Repdsclng_Z, false);
            AddObjectProperty("RepNameLng_N", gxTv_SdtRepository_Language_Repnamelng_N, false);
            AddObjectProperty("RepDscLng_N", gxTv_SdtRepository_Language_Repdsclng_N, false);
         }
         return  ;
      }

      /// <summary>
      /// RepLngId is the primary key named in GetMetadata. Setting it marks the record as modified.
      /// </summary>
      [SoapElement(ElementName="RepLngId")]
      [XmlElement(ElementName="RepLngId")]
      public string gxTpr_Replngid
      {
         get {
            return gxTv_SdtRepository_Language_Replngid ;
         }

         set {
            gxTv_SdtRepository_Language_Replngid = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      [SoapElement(ElementName="RepNameLng")]
      [XmlElement(ElementName="RepNameLng")]
      public string gxTpr_Repnamelng
      {
         get {
            return gxTv_SdtRepository_Language_Repnamelng ;
         }

         // Any assignment, even "", makes the value non-null again, because only SetNull sets the
         // flag to 1.
         set {
            gxTv_SdtRepository_Language_Repnamelng_N = 0;
            gxTv_SdtRepository_Language_Repnamelng = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the flag to 1 and the value to "", so writexml emits an empty RepNameLng together
      /// with RepNameLng_N 1. Modified is left unchanged.
      /// </summary>
      public void gxTv_SdtRepository_Language_Repnamelng_SetNull( )
      {
         gxTv_SdtRepository_Language_Repnamelng_N = 1;
         gxTv_SdtRepository_Language_Repnamelng = "";
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repnamelng_IsNull( )
      {
         return (gxTv_SdtRepository_Language_Repnamelng_N==1) ;
      }

      [SoapElement(ElementName="RepDscLng")]
      [XmlElement(ElementName="RepDscLng")]
      public string gxTpr_Repdsclng
      {
         get {
            return gxTv_SdtRepository_Language_Repdsclng ;
         }

         // Like RepNameLng: assigning clears the null flag and marks the record as modified.
         set {
            gxTv_SdtRepository_Language_Repdsclng_N = 0;
            gxTv_SdtRepository_Language_Repdsclng = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the null flag to 1 and the value to "" without touching Modified.
      /// </summary>
      public void gxTv_SdtRepository_Language_Repdsclng_SetNull( )
      {
         gxTv_SdtRepository_Language_Repdsclng_N = 1;
         gxTv_SdtRepository_Language_Repdsclng = "";
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repdsclng_IsNull( )
      {
         return (gxTv_SdtRepository_Language_Repdsclng_N==1) ;
      }

      [SoapElement(ElementName="Mode")]
      [XmlElement(ElementName="Mode")]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtRepository_Language_Mode ;
         }

         // Unlike the data setters, this one does not mark the record as modified.
         set {
            gxTv_SdtRepository_Language_Mode = (string)(value);
         }

      }

      public void gxTv_SdtRepository_Language_Mode_SetNull( )
      {
         gxTv_SdtRepository_Language_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode cannot hold null, so this always reports false. The same holds for the other IsNull
      /// methods below that return false.
      /// </summary>
      public bool gxTv_SdtRepository_Language_Mode_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Modified")]
      [XmlElement(ElementName="Modified")]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtRepository_Language_Modified ;
         }

         // Assigns the flag directly, so a caller can reset it to 0 after saving.
         set {
            gxTv_SdtRepository_Language_Modified = (short)(value);
         }

      }

      /// <summary>
      /// Resets to 0, meaning not modified, rather than to a null state.
      /// </summary>
      public void gxTv_SdtRepository_Language_Modified_SetNull( )
      {
         gxTv_SdtRepository_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Modified_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Initialized")]
      [XmlElement(ElementName="Initialized")]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtRepository_Language_Initialized ;
         }

         // Setting Initialized also sets Modified to 1.
         set {
            gxTv_SdtRepository_Language_Initialized = (short)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      public void gxTv_SdtRepository_Language_Initialized_SetNull( )
      {
         gxTv_SdtRepository_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Initialized_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RepLngId_Z")]
      [XmlElement(ElementName="RepLngId_Z")]
      public string gxTpr_Replngid_Z
      {
         get {
            return gxTv_SdtRepository_Language_Replngid_Z ;
         }

         // Writing the previous-value companion also marks the record as modified. The same
         // applies to the other _Z setters.
         set {
            gxTv_SdtRepository_Language_Replngid_Z = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      public void gxTv_SdtRepository_Language_Replngid_Z_SetNull( )
      {
         gxTv_SdtRepository_Language_Replngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Replngid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RepNameLng_Z")]
      [XmlElement(ElementName="RepNameLng_Z")]
      public string gxTpr_Repnamelng_Z
      {
         get {
            return gxTv_SdtRepository_Language_Repnamelng_Z ;
         }

         set {
            gxTv_SdtRepository_Language_Repnamelng_Z = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      public void gxTv_SdtRepository_Language_Repnamelng_Z_SetNull( )
      {
         gxTv_SdtRepository_Language_Repnamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repnamelng_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RepDscLng_Z")]
      [XmlElement(ElementName="RepDscLng_Z")]
      public string gxTpr_Repdsclng_Z
      {
         get {
            return gxTv_SdtRepository_Language_Repdsclng_Z ;
         }

         set {
            gxTv_SdtRepository_Language_Repdsclng_Z = (string)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      public void gxTv_SdtRepository_Language_Repdsclng_Z_SetNull( )
      {
         gxTv_SdtRepository_Language_Repdsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repdsclng_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RepNameLng_N")]
      [XmlElement(ElementName="RepNameLng_N")]
      public short gxTpr_Repnamelng_N
      {
         get {
            return gxTv_SdtRepository_Language_Repnamelng_N ;
         }

         // Sets the null flag directly without changing the RepNameLng text. A value of 1 makes
         // RepNameLng_IsNull report true.
         set {
            gxTv_SdtRepository_Language_Repnamelng_N = (short)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      /// <summary>
      /// SetNull on the flag resets it to 0, which means not null. This is the opposite of
      /// gxTv_SdtRepository_Language_Repnamelng_SetNull, which sets it to 1.
      /// </summary>
      public void gxTv_SdtRepository_Language_Repnamelng_N_SetNull( )
      {
         gxTv_SdtRepository_Language_Repnamelng_N = 0;
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repnamelng_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RepDscLng_N")]
      [XmlElement(ElementName="RepDscLng_N")]
      public short gxTpr_Repdsclng_N
      {
         get {
            return gxTv_SdtRepository_Language_Repdsclng_N ;
         }

         set {
            gxTv_SdtRepository_Language_Repdsclng_N = (short)(value);
            gxTv_SdtRepository_Language_Modified = 1;
         }

      }

      public void gxTv_SdtRepository_Language_Repdsclng_N_SetNull( )
      {
         gxTv_SdtRepository_Language_Repdsclng_N = 0;
         return  ;
      }

      public bool gxTv_SdtRepository_Language_Repdsclng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets only the strings and sTagName. The shorts keep their values, so on a used instance
      /// Modified, Initialized and the null flags survive.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRepository_Language_Replngid = "";
         gxTv_SdtRepository_Language_Repnamelng = "";
         gxTv_SdtRepository_Language_Repdsclng = "";
         gxTv_SdtRepository_Language_Mode = "";
         gxTv_SdtRepository_Language_Replngid_Z = "";
         gxTv_SdtRepository_Language_Repnamelng_Z = "";
         gxTv_SdtRepository_Language_Repdsclng_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// The backing fields behind the gxTpr properties. The _Z fields hold previous values, and
      /// the _N fields hold null flags where 1 means null.
      /// </summary>
      short gxTv_SdtRepository_Language_Modified ;
      short gxTv_SdtRepository_Language_Initialized ;
      short gxTv_SdtRepository_Language_Repnamelng_N ;
      short gxTv_SdtRepository_Language_Repdsclng_N ;
      string gxTv_SdtRepository_Language_Replngid ;
      string gxTv_SdtRepository_Language_Repnamelng ;
      string gxTv_SdtRepository_Language_Repdsclng ;
      string gxTv_SdtRepository_Language_Mode ;
      string gxTv_SdtRepository_Language_Replngid_Z ;
      string gxTv_SdtRepository_Language_Repnamelng_Z ;
      string gxTv_SdtRepository_Language_Repdsclng_Z ;
      /// <summary>
      /// Scratch state for readxml, overwritten on each call. It is kept per instance, not per
      /// call.
      /// </summary>
      short readOk ;
      short nOutParmCount ;
      string sTagName ;
      /// <summary>
      /// Set only by the context constructor, and null after the parameterless one.
      /// </summary>
      System.Reflection.Assembly constructorCallingAssembly;
   }

}
