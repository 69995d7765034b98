/*
 * Holds one record with a two-part key (RepPropId, RepPropToken) and a value (RepPropVal), along
 * with state fields, and converts it to and from XML and JSON. Most property setters raise a
 * Modified flag. RepPropVal also has a separate null marker that its setter and SetNull keep in
 * step with the value. There are two XML paths: ToXml and FromXml use .NET XmlSerializer, driven
 * by the attributes on the gxTpr properties, while readxml and writexml walk a GeneXus reader or
 * writer element by element. These paths and ToJSON can each include or leave out the state fields
 * (Mode, Modified, Initialized, the _Z values and RepPropVal_N).
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.Runtime.Serialization.Json;
namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// The root and type name "Repository.Property" in namespace jalnora.security fix what
    /// XmlSerializer writes and expects; FromXml builds its serializer with that same namespace, so
    /// the two must change together.
    /// </summary>
    [XmlRoot(ElementName = "Repository.Property")]
	[XmlType(TypeName =  "Repository.Property" , Namespace = "jalnora.security" )]
    [Serializable]
	[XmlSerializerFormat]
    public class SdtRepository_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
    {
       /// <summary>
       /// XmlSerializer needs a public parameterless constructor; this one empties every data and
       /// state string so none starts null, but unlike the context constructor it leaves sTagName
       /// and the context unset.
       /// </summary>
       public SdtRepository_Property( )
       {
          /* Constructor for serialization */
          gxTv_SdtRepository_Property_Reppropid = "";
          gxTv_SdtRepository_Property_Repproptoken = "";
          gxTv_SdtRepository_Property_Reppropval = "";
          gxTv_SdtRepository_Property_Mode = "";
          gxTv_SdtRepository_Property_Reppropid_Z = "";
          gxTv_SdtRepository_Property_Repproptoken_Z = "";
          gxTv_SdtRepository_Property_Reppropval_Z = "";
       }

       /// <summary>
       /// Keeps the context, which readxml later uses to append error text, then lets initialize
       /// set the string fields to empty.
       /// </summary>
       public SdtRepository_Property(IGxContext context)
       {
          this.context = context;
          // GetCallingAssembly reports the assembly whose code called this constructor.
          constructorCallingAssembly = Assembly.GetCallingAssembly();

          initialize();
       }

       private static Hashtable mapper;
       /// <summary>
       /// Looks up a JSON name in a table shared by all instances, creating that table on the first
       /// call; a key missing from the Hashtable gives null, and the cast passes that null through.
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
       /// Builds a fresh description on each call: the primary key is RepPropId plus RepPropToken,
       /// there is one foreign key on RepId with an empty map, and insert, update and delete are
       /// all allowed; the key lists are stored as JSON text.
       /// </summary>
       public override GeneXus.Utils.GXProperties GetMetadata()
       {
          GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
          metadata.Set("Name", "Property");
          metadata.Set("BT", "RepositoryProp");
          metadata.Set("PK", "[ \"RepPropId\",\"RepPropToken\" ]");
          metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] } ]");
          metadata.Set("AllowInsert", "True");
          metadata.Set("AllowUpdate", "True");
          metadata.Set("AllowDelete", "True");
          return metadata;
       }

       /// <summary>
       /// Caches the stateless serializers by type and namespace; XmlSerializer instances built
       /// with attribute overrides are not cached by .NET, and each one generates a new assembly,
       /// so reusing them avoids that cost on every call.
       /// </summary>
       private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
       /// <summary>
       /// Serializes this object to an XML string in the namespace given by sNameSpace;
       /// includeHeader controls the XML declaration and includeState controls whether the state
       /// fields appear.
       /// </summary>
       public override string ToXml(bool includeHeader, bool includeState,
                                    string name, string sNameSpace)
       {
          string sXmlString;
          XmlSerializer ser;
          if (includeState == false)
          {
             // All seven state properties share one XmlIgnore attribute set, so only RepPropId,
             // RepPropToken and RepPropVal are written.
             XmlAttributeOverrides overrides = new XmlAttributeOverrides();
             XmlAttributes r1 = new XmlAttributes();
             r1.XmlIgnore = true;
             overrides.Add(this.GetType(), "gxTpr_Mode", r1);
             overrides.Add(this.GetType(), "gxTpr_Modified", r1);
             overrides.Add(this.GetType(), "gxTpr_Initialized", r1);
             overrides.Add(this.GetType(), "gxTpr_Reppropid_Z", r1);
             overrides.Add(this.GetType(), "gxTpr_Repproptoken_Z", r1);
             overrides.Add(this.GetType(), "gxTpr_Reppropval_Z", r1);
             overrides.Add(this.GetType(), "gxTpr_Reppropval_N", r1);
             ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
             if ( ser == null )
                statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[0], null, sNameSpace);
          }
          else
          {
             // The (Type, string) constructor is one that .NET caches internally, so this branch
             // needs no local cache.
             ser = new XmlSerializer(this.GetType(), sNameSpace);
          }
          MemoryStream stream = new MemoryStream();
          MemoryStream mStream = stream;
          XmlSerializerNamespaces ns;
          System.IO.StreamReader sr;
          XmlWriterSettings settings = new XmlWriterSettings();
          settings.OmitXmlDeclaration = !includeHeader;
          XmlWriter writer = XmlWriter.Create(mStream, settings);
          // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
          // come out without a prefix.
          ns = new XmlSerializerNamespaces();
          ns.Add(string.Empty, sNameSpace);
          ser.Serialize(writer, this, ns);
          // The stream must be rewound to its start before the reader can return what the writer
          // put into it.
          stream.Seek(0, SeekOrigin.Begin);
          sr = new StreamReader(stream);
          sXmlString = sr.ReadToEnd();
          stream.Close();
          return sXmlString;
       }

       /// <summary>
       /// Deserializes into a temporary instance and then copies each value onto this object
       /// through the property setters. Input that is empty or only whitespace returns with nothing
       /// changed, and a null string throws at Trim.
       /// </summary>
       public override void FromXml(string s, string name)
       {
		  if (s.Trim().Length == 0) return;
          SdtRepository_Property deserialized;
          XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
          System.IO.StringReader sr;
          sr = new StringReader(s);
          XmlReaderSettings readerSettings = new XmlReaderSettings();
          // A document that contains a DTD raises an error, and with no resolver nothing external
          // is fetched while reading.
          readerSettings.DtdProcessing = DtdProcessing.Prohibit;
          readerSettings.XmlResolver = null;
          deserialized = (SdtRepository_Property)(ser.Deserialize(XmlReader.Create(sr, readerSettings)));
          sr.Close();
          // Order matters here: the RepPropVal setter resets RepPropVal_N to 0, so copying
          // RepPropVal_N last restores the incoming null flag. The setters after Modified raise it
          // again, so the object always ends with Modified at 1.
          SdtRepository_Property obj = this;
          obj.gxTpr_Reppropid = deserialized.gxTpr_Reppropid;
          obj.gxTpr_Repproptoken = deserialized.gxTpr_Repproptoken;
          obj.gxTpr_Reppropval = deserialized.gxTpr_Reppropval;
          obj.gxTpr_Mode = deserialized.gxTpr_Mode;
          obj.gxTpr_Modified = deserialized.gxTpr_Modified;
          obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
          obj.gxTpr_Reppropid_Z = deserialized.gxTpr_Reppropid_Z;
          obj.gxTpr_Repproptoken_Z = deserialized.gxTpr_Repproptoken_Z;
          obj.gxTpr_Reppropval_Z = deserialized.gxTpr_Reppropval_Z;
          obj.gxTpr_Reppropval_N = deserialized.gxTpr_Reppropval_N;
       }

       /// <summary>
       /// Reads the children of the current element until its end, storing each known element in
       /// its field. If the element is simple, it returns 1 without reading. Otherwise it returns
       /// the result of the last Read, or a negative count when an element matched nothing.
       /// </summary>
       public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
       {
          Int16 GXSoapError = 1;
          sTagName = oReader.Name;
          if (oReader.IsSimple == 0)
          {
             GXSoapError = oReader.Read();
             nOutParmCount = 0;
             // The loop stops on reaching a node named sTagName whose type is not 1, or when the
             // last Read result is no longer positive.
             while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == ( 1 ) ) ) && ( GXSoapError > 0 ) )
             {
                readOk = 0;
                // These are separate ifs rather than else-ifs. Each match reads and moves on
                // before the next check, so one pass can consume several known elements that
                // appear in this order.
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropId") )
                {
                   gxTv_SdtRepository_Property_Reppropid = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropToken") )
                {
                   gxTv_SdtRepository_Property_Repproptoken = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropVal") )
                {
                   gxTv_SdtRepository_Property_Reppropval = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
                {
                   gxTv_SdtRepository_Property_Mode = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
                {
                   gxTv_SdtRepository_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
                {
                   gxTv_SdtRepository_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropId_Z") )
                {
                   gxTv_SdtRepository_Property_Reppropid_Z = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropToken_Z") )
                {
                   gxTv_SdtRepository_Property_Repproptoken_Z = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropVal_Z") )
                {
                   gxTv_SdtRepository_Property_Reppropval_Z = oReader.Value;
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                if ( StringUtil.StrCmp2(oReader.LocalName, "RepPropVal_N") )
                {
                   gxTv_SdtRepository_Property_Reppropval_N = (short)(NumberUtil.Val( oReader.Value, "."));
                   if ( GXSoapError > 0 )
                   {
                      readOk = 1;
                   }
                   GXSoapError = oReader.Read();
                }
                // When nothing matched in this pass, the raw XML is added to context.sSOAPErrMsg
                // and the pass count is negated. For example, an unknown element on the third pass
                // returns -3, and that value also ends the loop.
                nOutParmCount = (short)(nOutParmCount + 1);
                if ( readOk == 0 )
                {
                   context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                   context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                   GXSoapError = (short)(nOutParmCount*-1);
                }
             }
          }
          return GXSoapError ;
       }

       /// <summary>
       /// This form always writes the state fields.
       /// </summary>
       public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
       {
          writexml(oWriter, sName, sNameSpace, true);
       }

       /// <summary>
       /// Writes the element through the GeneXus writer. A name that is blank or only spaces falls
       /// back to "Repository.Property", and RTrim strips trailing spaces, so "abc  " is written as
       /// "abc".
       /// </summary>
       public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
       {
          if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
          {
             sName = "Repository.Property";
          }
          oWriter.WriteStartElement(sName);
          // A namespace starting with the ten-character marker "[*:nosend]" writes no xmlns on the
          // outer element, and the rest of the string is kept for the checks below.
          if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
          {
             oWriter.WriteAttribute("xmlns", sNameSpace);
          }
          else
          {
             // This keeps everything after the first ten characters. For example,
             // "[*:nosend]jalnora.security" becomes "jalnora.security".
             sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
          }
          oWriter.WriteElement("RepPropId", StringUtil.RTrim( gxTv_SdtRepository_Property_Reppropid));
          // When the namespace in effect is not jalnora.security, an xmlns attribute with that
          // namespace is written after each child element.
          if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
          {
             oWriter.WriteAttribute("xmlns", "jalnora.security");
          }
          oWriter.WriteElement("RepPropToken", StringUtil.RTrim( gxTv_SdtRepository_Property_Repproptoken));
          if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
          {
             oWriter.WriteAttribute("xmlns", "jalnora.security");
          }
          oWriter.WriteElement("RepPropVal", StringUtil.RTrim( gxTv_SdtRepository_Property_Reppropval));
          if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
          {
             oWriter.WriteAttribute("xmlns", "jalnora.security");
          }
          // The state fields follow the data fields only when sIncludeState is true, in the same
          // order readxml checks for them.
          if ( sIncludeState )
          {
             oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepository_Property_Mode));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             // Str formats the short with width 4 and no decimals, and Trim removes the padding,
             // so a Modified value of 1 is written as "1".
             oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Property_Modified), 4, 0)));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Property_Initialized), 4, 0)));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             oWriter.WriteElement("RepPropId_Z", StringUtil.RTrim( gxTv_SdtRepository_Property_Reppropid_Z));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             oWriter.WriteElement("RepPropToken_Z", StringUtil.RTrim( gxTv_SdtRepository_Property_Repproptoken_Z));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             oWriter.WriteElement("RepPropVal_Z", StringUtil.RTrim( gxTv_SdtRepository_Property_Reppropval_Z));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
             // The width here is 1, which fits the 0 or 1 that the RepPropVal setter and SetNull
             // store.
             oWriter.WriteElement("RepPropVal_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Property_Reppropval_N), 1, 0)));
             if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
             {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
             }
          }
          oWriter.WriteEndElement();
       }

       /// <summary>
       /// The no-argument form includes state, the same default as the three-argument writexml.
       /// </summary>
       public override void ToJSON()
       {
          ToJSON(true) ;
       }

       /// <summary>
       /// Adds the fields through the base class's AddObjectProperty, using the same key names as
       /// the XML elements; the data fields are always added and the state fields only when
       /// includeState is true.
       /// </summary>
       public override void ToJSON(bool includeState)
       {
          AddObjectProperty("RepPropId", gxTv_SdtRepository_Property_Reppropid, false);
          AddObjectProperty("RepPropToken", gxTv_SdtRepository_Property_Repproptoken, false);
          AddObjectProperty("RepPropVal", gxTv_SdtRepository_Property_Reppropval, false);
          if (includeState)
          {
             AddObjectProperty("Mode", gxTv_SdtRepository_Property_Mode, false);
             AddObjectProperty("Modified", gxTv_SdtRepository_Property_Modified, false);
             AddObjectProperty("Initialized", gxTv_SdtRepository_Property_Initialized, false);
             AddObjectProperty("RepPropId_Z", gxTv_SdtRepository_Property_Reppropid_Z, false);
             AddObjectProperty("RepPropToken_Z", gxTv_SdtRepository_Property_Repproptoken_Z, false);
             AddObjectProperty("RepPropVal_Z", gxTv_SdtRepository_Property_Reppropval_Z, false);
             AddObjectProperty("RepPropVal_N", gxTv_SdtRepository_Property_Reppropval_N, false);
          }
       }

       /// <summary>
       /// Like the other data setters, this one sets Modified to 1 before storing the value; the
       /// getter returns the field as stored.
       /// </summary>
       [SoapElement(ElementName = "RepPropId")]
       [XmlElement(ElementName = "RepPropId")]
       public string gxTpr_Reppropid
       {
          get {
             return gxTv_SdtRepository_Property_Reppropid ;
          }

          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Reppropid = (string)(value);
          }

       }
       [SoapElement(ElementName = "RepPropToken")]
       [XmlElement(ElementName = "RepPropToken")]
       public string gxTpr_Repproptoken
       {
          get {
             return gxTv_SdtRepository_Property_Repproptoken ;
          }

          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Repproptoken = (string)(value);
          }

       }
       [SoapElement(ElementName = "RepPropVal")]
       [XmlElement(ElementName = "RepPropVal")]
       public string gxTpr_Reppropval
       {
          get {
             return gxTv_SdtRepository_Property_Reppropval ;
          }

          // Assigning any value, even an empty string, clears the null flag, so IsNull returns
          // false afterwards.
          set {
             gxTv_SdtRepository_Property_Reppropval_N = 0;
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Reppropval = (string)(value);
          }

       }

       /// <summary>
       /// Marks RepPropVal as null and empties it; unlike the setter, it leaves Modified as it was.
       /// </summary>
       public void gxTv_SdtRepository_Property_Reppropval_SetNull()
       {
          gxTv_SdtRepository_Property_Reppropval_N = 1;
          gxTv_SdtRepository_Property_Reppropval = "";
          return  ;
       }

       /// <summary>
       /// Counts as null only when the flag is exactly 1; any other value stored through
       /// gxTpr_Reppropval_N counts as not null.
       /// </summary>
       public bool gxTv_SdtRepository_Property_Reppropval_IsNull()
       {
          return (gxTv_SdtRepository_Property_Reppropval_N==1) ;
       }

       [SoapElement(ElementName = "Mode")]
       [XmlElement(ElementName = "Mode")]
       public string gxTpr_Mode
       {
          get {
             return gxTv_SdtRepository_Property_Mode ;
          }

          // Unlike the data setters, the Mode setter does not touch Modified.
          set {
             gxTv_SdtRepository_Property_Mode = (string)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Mode_SetNull()
       {
          gxTv_SdtRepository_Property_Mode = "";
          return  ;
       }

       /// <summary>
       /// For Mode and each state field after it, IsNull always returns false, and SetNull only
       /// resets the field to empty or 0.
       /// </summary>
       public bool gxTv_SdtRepository_Property_Mode_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "Modified")]
       [XmlElement(ElementName = "Modified")]
       public short gxTpr_Modified
       {
          get {
             return gxTv_SdtRepository_Property_Modified ;
          }

          // This setter stores the value directly and raises nothing, so assigning 0 is the way to
          // clear the flag that the other setters raise.
          set {
             gxTv_SdtRepository_Property_Modified = (short)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Modified_SetNull()
       {
          gxTv_SdtRepository_Property_Modified = 0;
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Modified_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "Initialized")]
       [XmlElement(ElementName = "Initialized")]
       public short gxTpr_Initialized
       {
          get {
             return gxTv_SdtRepository_Property_Initialized ;
          }

          // Unlike Mode, setting Initialized also sets Modified to 1.
          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Initialized = (short)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Initialized_SetNull()
       {
          gxTv_SdtRepository_Property_Initialized = 0;
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Initialized_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "RepPropId_Z")]
       [XmlElement(ElementName = "RepPropId_Z")]
       public string gxTpr_Reppropid_Z
       {
          get {
             return gxTv_SdtRepository_Property_Reppropid_Z ;
          }

          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Reppropid_Z = (string)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Reppropid_Z_SetNull()
       {
          gxTv_SdtRepository_Property_Reppropid_Z = "";
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Reppropid_Z_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "RepPropToken_Z")]
       [XmlElement(ElementName = "RepPropToken_Z")]
       public string gxTpr_Repproptoken_Z
       {
          get {
             return gxTv_SdtRepository_Property_Repproptoken_Z ;
          }

          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Repproptoken_Z = (string)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Repproptoken_Z_SetNull()
       {
          gxTv_SdtRepository_Property_Repproptoken_Z = "";
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Repproptoken_Z_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "RepPropVal_Z")]
       [XmlElement(ElementName = "RepPropVal_Z")]
       public string gxTpr_Reppropval_Z
       {
          get {
             return gxTv_SdtRepository_Property_Reppropval_Z ;
          }

          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Reppropval_Z = (string)(value);
          }

       }

       public void gxTv_SdtRepository_Property_Reppropval_Z_SetNull()
       {
          gxTv_SdtRepository_Property_Reppropval_Z = "";
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Reppropval_Z_IsNull()
       {
          return false ;
       }

       [SoapElement(ElementName = "RepPropVal_N")]
       [XmlElement(ElementName = "RepPropVal_N")]
       public short gxTpr_Reppropval_N
       {
          get {
             return gxTv_SdtRepository_Property_Reppropval_N ;
          }

          // Stores any short and raises Modified; only a value of 1 makes RepPropVal count as
          // null.
          set {
             gxTv_SdtRepository_Property_Modified = 1;
             gxTv_SdtRepository_Property_Reppropval_N = (short)(value);
          }

       }

       /// <summary>
       /// Resetting the flag to 0 makes RepPropVal count as not null, without changing its text.
       /// </summary>
       public void gxTv_SdtRepository_Property_Reppropval_N_SetNull()
       {
          gxTv_SdtRepository_Property_Reppropval_N = 0;
          return  ;
       }

       public bool gxTv_SdtRepository_Property_Reppropval_N_IsNull()
       {
          return false ;
       }

       /// <summary>
       /// Empties every string field, including sTagName; the short fields keep their current
       /// values, which are 0 on a new object.
       /// </summary>
       public void initialize( )
       {
          gxTv_SdtRepository_Property_Reppropid = "";
          gxTv_SdtRepository_Property_Repproptoken = "";
          gxTv_SdtRepository_Property_Reppropval = "";
          gxTv_SdtRepository_Property_Mode = "";
          gxTv_SdtRepository_Property_Reppropid_Z = "";
          gxTv_SdtRepository_Property_Repproptoken_Z = "";
          gxTv_SdtRepository_Property_Reppropval_Z = "";
          sTagName = "";
		  return  ;
       }

	   #region Declaration
		/// <summary>
		/// Set to 0 at creation and to 1 by most setters; only the Modified setter and its SetNull
		/// put it back to 0.
		/// </summary>
		private short gxTv_SdtRepository_Property_Modified ;
		private short gxTv_SdtRepository_Property_Initialized ;
		/// <summary>
		/// A value of 1 means RepPropVal is null; 0 means it holds a value, even an empty one.
		/// </summary>
		private short gxTv_SdtRepository_Property_Reppropval_N ;
		/// <summary>
		/// Working state for readxml: readOk is reset on each loop pass and nOutParmCount at the
		/// start of each read.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private string gxTv_SdtRepository_Property_Reppropid ;
		private string gxTv_SdtRepository_Property_Repproptoken ;
		private string gxTv_SdtRepository_Property_Mode ;
		private string gxTv_SdtRepository_Property_Reppropid_Z ;
		private string gxTv_SdtRepository_Property_Repproptoken_Z ;
		/// <summary>
		/// Name of the element readxml started on, used to recognize that element's end.
		/// </summary>
		private string sTagName ;
		private string gxTv_SdtRepository_Property_Reppropval ;
		private string gxTv_SdtRepository_Property_Reppropval_Z ;
		/// <summary>
		/// Set only by the context constructor.
		/// </summary>
		Assembly constructorCallingAssembly ;

	   #endregion
       }
}
