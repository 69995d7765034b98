/*
 * Holds one property entry of a user application parameter: an id and a token, which GetMetadata
 * lists as the key, a text value, and creation and update dates and users. It also holds state
 * fields: Mode, Modified, Initialized, a parallel _Z field for each data field, and _N null flags
 * for five of the data fields. Callers change data through the gxTpr_ setters, which mark the
 * object modified, and check null state through the _N flags and the IsNull methods. The object is
 * converted in four ways that share element names: ToXml and FromXml use XmlSerializer and the
 * attributes on the properties, writexml and readxml walk a GXXMLWriter and GXXMLReader by hand,
 * and ToJSON fills a JSON object. The writing paths include state fields only when asked. writexml
 * and ToJSON write dates as YYYY-MM-DDTHH:MM:SS, which is the layout readxml parses by character
 * position.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ServiceModel;
using System.Reflection;
using GeneXus.Utils;
using GICrypto = Jalnora.Security.API.Cryptography;
using GeneXus.Programs;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Serialized as "UserAppPrm.Property" in the "jalnora.security" namespace. writexml, readxml
   /// and ToJSON must keep the same element names as the XmlElement attributes, or data written one
   /// way cannot be read the other.
   /// </summary>
   [XmlRoot(ElementName="UserAppPrm.Property")]
   [XmlType(TypeName="UserAppPrm.Property" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat()]
   public class SdtUserAppPrm_Property : GxSilentTrnSdt , IGxSilentTrnGridItem
   {
      /// <summary>
      /// Public parameterless constructor, which XmlSerializer needs in order to create the object
      /// that FromXml deserializes into. It gives each string field "" and each date
      /// DateTime.MinValue, the same values initialize() sets, so no field starts as a null string.
      /// context is not set here. The Modified, Initialized and _N shorts start at 0, as C# fields
      /// do.
      /// </summary>
      public SdtUserAppPrm_Property( )
      {
         /* Constructor for serialization */
         gxTv_SdtUserAppPrm_Property_Userappprmpropid = "";

         gxTv_SdtUserAppPrm_Property_Userappprmproptoken = "";

         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue = "";

         // DateTime.MinValue is the "no date" marker throughout this class. writexml turns it into
         // an xsi:nil element, the _Nullable getters turn it into null, and readxml maps nil or
         // the literal 0000-00-00T00:00:00 back to it.
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser = "";

         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser = "";

         gxTv_SdtUserAppPrm_Property_Mode = "";
         // The _Z fields get the same empty defaults as the fields they sit beside, so they also
         // start with non-null values before any setter or reader touches them.
         gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z = "";

      }

      /// <summary>
      /// readxml builds dates through context.localUtil, so the context stored here is what lets an
      /// object read XML with dates in it. initialize() then resets every string and date field.
      /// </summary>
      public SdtUserAppPrm_Property( IGxContext context )
      {
         this.context = context;
         // GetCallingAssembly returns the assembly whose code called this constructor. It is
         // captured before initialize() runs.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by all instances. In the code shown it is only created and never filled, so JsonMap
      /// finds no entry for a given name.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Creates the table on first use, then looks the name up in it. A missing key in a Hashtable
      /// yields null, which the cast to string passes through, so the result here is null.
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
      /// Builds a new GXProperties on each call, so a caller can change the returned object without
      /// affecting later calls. PK and FKList are JSON arrays stored as plain strings, so anyone
      /// reading them must parse the text.
      /// </summary>
      public override GXProperties GetMetadata()
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Property");
         metadata.Set("BT", "UserAppPrmProp");
         metadata.Set("PK", "[ \"UserAppPrmPropId\",\"UserAppPrmPropToken\" ]");
         // FKList has two entries: one over RepId, UserGUID, AppId, AppPrmGUID and
         // UserAppPrmToken, and one over UserGUID alone. Both FKMap arrays are empty, and none of
         // those column names is a field of this class.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"UserGUID\",\"AppId\",\"AppPrmGUID\",\"UserAppPrmToken\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] } ]");
         // AllowInsert, AllowUpdate and AllowDelete are stored as the text "True", not as
         // booleans.
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata;
      }

      #endregion

      #region Properties

      /// <summary>
      /// Caches serializers built with attribute overrides, keyed by a Tuple of the runtime type
      /// and the namespace. Tuple compares by value, so calls with equal namespace strings share
      /// one entry. The cache matters because .NET does not cache serializers built with overrides,
      /// and each one generates a dynamic assembly that stays loaded. The Synchronized wrapper
      /// makes each single read or write of the table thread-safe across concurrent ToXml calls.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes through XmlSerializer, using the element names on the gxTpr_ properties rather
      /// than writexml's literal strings. When includeState is false, overrides hide the fifteen
      /// state members declared here, leaving only the data properties. When includeState is true,
      /// no overrides are applied. includeHeader decides whether the XML declaration is written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string serialValue;
         XmlSerializer xmlSer;
         if (!includeState)
         {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes attributes = new XmlAttributes();
            // One XmlAttributes object with XmlIgnore set is reused for every override. Each Add
            // names a property by its member name as a string, so if a gxTpr_ state property is
            // renamed without changing its string here, it reappears in stateless output.
            attributes.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add(this.GetType(), "gxTpr_Modified", attributes);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmproptoken_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropvalue_Z", attributes);
            // The date state members are hidden through their _Nullable string forms, because
            // those are the members XmlSerializer sees. The DateTime forms already carry
            // XmlIgnore.
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropcredate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropcreuser_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropupddate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropupduser_Z", attributes);
            // The five _N flags count as state here. Stateless XML therefore cannot tell a null
            // value from an empty one, and FromXml brings both back with the flag at 0.
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropvalue_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropcredate_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropcreuser_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropupddate_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Userappprmpropupduser_N", attributes);
            // On a miss, a serializer is built with the overrides above and stored under the same
            // type-and-namespace key, so later stateless calls for that namespace reuse it.
            xmlSer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( xmlSer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = xmlSer = new XmlSerializer(this.GetType(), overrides, new Type[] { }, null, sNameSpace);
         }
         else
         {
            // The two-argument XmlSerializer constructor is one that .NET caches internally, so
            // creating it on each stateful call does not generate a new assembly each time.
            xmlSer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         System.IO.MemoryStream stream;
         stream = new System.IO.MemoryStream();
         System.Xml.XmlWriter xmlWriter;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // OmitXmlDeclaration is the inverse of includeHeader: true writes the <?xml ...?> line
         // and false leaves it out.
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace. Elements are
         // then written unprefixed, and the xsi and xsd declarations that XmlSerializer adds to
         // the root when no namespaces object is passed are left out.
         ns.Add(string.Empty, sNameSpace);
         xmlSer.Serialize(xmlWriter, this, ns);
         // The stream is rewound first because serialization leaves its position at the end;
         // without the Seek, ReadToEnd would return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         serialValue = sr.ReadToEnd();
         stream.Close();
         return serialValue;
      }

      /// <summary>
      /// Fills this object from XML shaped like ToXml's output. A string that is empty or only
      /// whitespace leaves the object untouched. Instead of replacing this instance, it
      /// deserializes into a new object and copies each property across through the public setters.
      /// Fields outside the serialized properties, such as context, are left unchanged.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
            return;
         SdtUserAppPrm_Property obj;
         XmlSerializer xmlSer;
         xmlSer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader sr;
         sr = new System.IO.StringReader(s);
         // Deserialization always expects the "jalnora.security" namespace, whatever name is
         // passed in. A root element in another namespace makes XmlSerializer throw
         // InvalidOperationException, and no fields are copied.
         obj = (SdtUserAppPrm_Property)xmlSer.Deserialize(sr);
         sr.Close();
         SdtUserAppPrm_Property genericSdt = this;
         genericSdt.gxTpr_Userappprmpropid = obj.gxTpr_Userappprmpropid;
         genericSdt.gxTpr_Userappprmproptoken = obj.gxTpr_Userappprmproptoken;
         genericSdt.gxTpr_Userappprmpropvalue = obj.gxTpr_Userappprmpropvalue;
         // Dates are copied in their DateTime form, so no parsing happens here. Any conversion
         // from text happened in the _Nullable setters during Deserialize, where nil became
         // MinValue.
         genericSdt.gxTpr_Userappprmpropcredate = obj.gxTpr_Userappprmpropcredate;
         genericSdt.gxTpr_Userappprmpropcreuser = obj.gxTpr_Userappprmpropcreuser;
         genericSdt.gxTpr_Userappprmpropupddate = obj.gxTpr_Userappprmpropupddate;
         genericSdt.gxTpr_Userappprmpropupduser = obj.gxTpr_Userappprmpropupduser;
         // When the XML was written without state, these members hold the fresh object's defaults:
         // "" for Mode and the _Z strings, MinValue for the _Z dates, and 0 for the shorts.
         genericSdt.gxTpr_Mode = obj.gxTpr_Mode;
         genericSdt.gxTpr_Modified = obj.gxTpr_Modified;
         genericSdt.gxTpr_Initialized = obj.gxTpr_Initialized;
         genericSdt.gxTpr_Userappprmpropid_Z = obj.gxTpr_Userappprmpropid_Z;
         genericSdt.gxTpr_Userappprmproptoken_Z = obj.gxTpr_Userappprmproptoken_Z;
         genericSdt.gxTpr_Userappprmpropvalue_Z = obj.gxTpr_Userappprmpropvalue_Z;
         genericSdt.gxTpr_Userappprmpropcredate_Z = obj.gxTpr_Userappprmpropcredate_Z;
         genericSdt.gxTpr_Userappprmpropcreuser_Z = obj.gxTpr_Userappprmpropcreuser_Z;
         genericSdt.gxTpr_Userappprmpropupddate_Z = obj.gxTpr_Userappprmpropupddate_Z;
         genericSdt.gxTpr_Userappprmpropupduser_Z = obj.gxTpr_Userappprmpropupduser_Z;
         // The _N flags are copied last on purpose. The setters for the value, creation and update
         // fields clear their flag, so copying the flags before those values would let a later
         // setter reset a null flag to 0.
         genericSdt.gxTpr_Userappprmpropvalue_N = obj.gxTpr_Userappprmpropvalue_N;
         genericSdt.gxTpr_Userappprmpropcredate_N = obj.gxTpr_Userappprmpropcredate_N;
         genericSdt.gxTpr_Userappprmpropcreuser_N = obj.gxTpr_Userappprmpropcreuser_N;
         genericSdt.gxTpr_Userappprmpropupddate_N = obj.gxTpr_Userappprmpropupddate_N;
         genericSdt.gxTpr_Userappprmpropupduser_N = obj.gxTpr_Userappprmpropupduser_N;
         return ;
      }

      /// <summary>
      /// Reads the element the reader is positioned on, keeps its name as the container tag, and
      /// fills fields from its children by local name. Values are assigned straight to the fields,
      /// so reading does not set Modified, and fields whose element is absent keep their previous
      /// values. The return value is the last Read result once the container closes, or a negative
      /// pass count if an unknown child appears.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // IsSimple 0 means the element has content to walk. Otherwise the loop is skipped,
         // nothing changes, and GXSoapError keeps its starting value of 1.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            // nOutParmCount counts passes of the loop below. It is used only to build the negative
            // error code.
            nOutParmCount = 0;
            // The loop stops when the reader reaches a node with the container's name whose
            // NodeType is not 1, which is the container's closing tag. It also stops when a Read
            // result drops to 0 or below. The NodeType test keeps a node named like the container
            // from ending the loop while its NodeType is 1.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is reset at the start of each pass. Any branch that matches sets it, so a
               // pass that matches no known name is treated as an error.
               readOk = (short)(0);
               // The checks are separate ifs, not else-ifs. After one branch reads and advances,
               // the next check already sees the following element, so children in writexml's
               // order can all be consumed in one pass. Children in another order still load, one
               // or more per pass, provided every name is known.
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropId") == 0 )
               {
                  // oReader.Value is stored as read. writexml drops trailing spaces on the way
                  // out, so text that went through writexml has none to restore.
                  gxTv_SdtUserAppPrm_Property_Userappprmpropid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  // Each branch advances the reader itself and stores the Read result in
                  // GXSoapError, which the loop condition and the readOk guards then test.
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropToken") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmproptoken = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropValue") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropvalue = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreDate") == 0 )
               {
                  // Text equal to 0000-00-00T00:00:00, or an element carrying xsi:nil, becomes
                  // DateTime.MinValue, which is the marker writexml turns into xsi:nil, so an
                  // unset date survives the round trip. Other text is cut at 1-based positions:
                  // 1-4 year, 6-7 month, 9-10 day, 12-13 hour, 15-16 minute and 18-19 second,
                  // matching writexml's layout.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( ( oReader.ExistsAttribute("xsi:nil") == 1 ) ) )
                  {
                     // Each part is parsed by NumberUtil.Val with "." as the decimal separator and
                     // cast to short, then context.localUtil.YMDHMSToT builds the DateTime. For
                     // example, "07" at positions 6-7 yields month 7. Any trailing time zone text
                     // past position 19 is never looked at.
                     gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = DateTime.MinValue;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreUser") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdDate") == 0 )
               {
                  // The update date uses the same nil test and position parsing as the creation
                  // date.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( ( oReader.ExistsAttribute("xsi:nil") == 1 ) ) )
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = DateTime.MinValue;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdUser") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropupduser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               // Mode and the other state elements are read whenever they are present, whichever
               // way the writer was called. If they are absent, the fields keep what they held
               // before the call.
               if ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Mode = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Modified") == 0 )
               {
                  // Modified and Initialized arrive as numeric text, which NumberUtil.Val parses
                  // and the cast turns into a short. The direct field write skips the setter, so
                  // Initialized does not force Modified to 1 here as its setter would.
                  gxTv_SdtUserAppPrm_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropId_Z") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropToken_Z") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropValue_Z") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreDate_Z") == 0 )
               {
                  // The _Z dates follow the same nil and position rules, so writexml's state
                  // section reads back into the same values.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( ( oReader.ExistsAttribute("xsi:nil") == 1 ) ) )
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = DateTime.MinValue;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreUser_Z") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdDate_Z") == 0 )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( ( oReader.ExistsAttribute("xsi:nil") == 1 ) ) )
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = DateTime.MinValue;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdUser_Z") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropValue_N") == 0 )
               {
                  // Because the fields are assigned directly, reading a value never clears its _N
                  // flag. The flag takes whatever the XML says, or keeps its earlier value if its
                  // element is missing.
                  gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreDate_N") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropCreUser_N") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdDate_N") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmPropUpdUser_N") == 0 )
               {
                  gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               // The counter rises on every pass, including successful ones, so the error code
               // says how many passes ran rather than which element failed.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The message gives the container tag, then ReadRawXML adds the unmatched
                  // element's markup. sSOAPErrMsg is appended to, not replaced, so messages from
                  // several calls on one context pile up.
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  // A negative GXSoapError ends the loop through its > 0 test and becomes the
                  // return value. For example, an unknown element met on the second pass returns
                  // -2.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter,
                                    string sName,
                                    string sNameSpace)
      { 
         // This overload passes true, so the three-argument form writes the state elements;
         // data-only output needs the four-argument call with false.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter,
                                    string sName,
                                    string sNameSpace,
                                    bool sIncludeState)
      { 
         // A null, empty or blank name falls back to "UserAppPrm.Property", the same root name
         // that XmlRoot gives ToXml.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "UserAppPrm.Property";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10 characters "[*:nosend]" suppresses the xmlns
         // attribute on the root element. The prefix is then cut off so the checks below compare
         // against the bare namespace. For "[*:nosend]jalnora.security", neither the root nor any
         // child gets an xmlns attribute, because the remainder equals "jalnora.security".
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String fields are written through RTrim, so trailing spaces are dropped. readxml stores
         // text as read, so such spaces do not survive this XML round trip.
         oWriter.WriteElement("UserAppPrmPropId", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropid));
         // A child gets xmlns="jalnora.security" only when the container's namespace differs.
         // This way every child element ends up in that namespace whatever namespace the caller
         // passes.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAppPrmPropToken", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmproptoken));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAppPrmPropValue", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropvalue));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // An unset creation date is written as an empty element with xsi:nil="true". The xsi
         // prefix is declared on the element itself because the container does not declare it.
         // readxml maps this back to MinValue.
         if ( ( DateTime.MinValue == gxTv_SdtUserAppPrm_Property_Userappprmpropcredate ) )
         {
            oWriter.WriteStartElement("UserAppPrmPropCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // The date is built by hand as YYYY-MM-DDTHH:MM:SS. Each part becomes digits through
            // StringUtil.Str with ten positions and no decimals, is trimmed, and is then
            // left-padded from a fixed zero string. For example, month 3 gives "3", and
            // "00".Substring(0, 2-1) adds one "0" to make "03". Neither fractions of a second nor
            // a time zone are written.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            // DateTime years run from 1 to 9999, so the year text has one to four digits and 4
            // minus its length is never negative. Year 7 becomes "0007".
            sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            // Month, day, hour, minute and second each have at most two digits, so the
            // two-character pad never gets a negative length either.
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            oWriter.WriteElement("UserAppPrmPropCreDate", sDateCnv);
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserAppPrmPropCreUser", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The update date follows the same MinValue-to-nil rule and the same padding as the
         // creation date.
         if ( ( DateTime.MinValue == gxTv_SdtUserAppPrm_Property_Userappprmpropupddate ) )
         {
            oWriter.WriteStartElement("UserAppPrmPropUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            oWriter.WriteElement("UserAppPrmPropUpdDate", sDateCnv);
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserAppPrmPropUpdUser", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropupduser));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The state section is written only when sIncludeState is true. readxml accepts XML with
         // or without it because it matches each element by name.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Mode));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Modified and Initialized are written as trimmed numbers formatted by StringUtil.Str
            // with four positions and no decimals.
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Modified), 4, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Initialized), 4, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // _Z strings go through RTrim just as the data strings do, so their trailing spaces
            // are lost in the same way.
            oWriter.WriteElement("UserAppPrmPropId_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropToken_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropValue_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // _Z dates use the same MinValue-to-nil rule, so an unset _Z date reads back as
            // MinValue.
            if ( ( DateTime.MinValue == gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z ) )
            {
               oWriter.WriteStartElement("UserAppPrmPropCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               oWriter.WriteElement("UserAppPrmPropCreDate_Z", sDateCnv);
               if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("UserAppPrmPropCreUser_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( ( DateTime.MinValue == gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z ) )
            {
               oWriter.WriteStartElement("UserAppPrmPropUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
               oWriter.WriteElement("UserAppPrmPropUpdDate_Z", sDateCnv);
               if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("UserAppPrmPropUpdUser_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are formatted one digit wide, which fits the 0 and 1 that the setters
            // and SetNull methods store.
            oWriter.WriteElement("UserAppPrmPropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmPropUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N), 1, 0)));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the container opened at the start. readxml needs this closing tag to end its
         // loop.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Includes the state fields, like the three-argument writexml.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds each field to the JSON object through AddObjectProperty, with the data fields first
      /// and the state fields only when includeState is true. Strings are passed as stored, without
      /// the RTrim that writexml applies.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("UserAppPrmPropId", gxTv_SdtUserAppPrm_Property_Userappprmpropid, false);


         AddObjectProperty("UserAppPrmPropToken", gxTv_SdtUserAppPrm_Property_Userappprmproptoken, false);


         AddObjectProperty("UserAppPrmPropValue", gxTv_SdtUserAppPrm_Property_Userappprmpropvalue, false);



         // Dates are copied into datetime_STZ and padded as in writexml, but with no MinValue
         // check. An unset date therefore comes out as the year-1 text 0001-01-01T00:00:00 rather
         // than null, unlike the xsi:nil form in XML.
         datetime_STZ = gxTv_SdtUserAppPrm_Property_Userappprmpropcredate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         AddObjectProperty("UserAppPrmPropCreDate", sDateCnv, false);





         AddObjectProperty("UserAppPrmPropCreUser", gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser, false);



         // sDateCnv and sNumToPad are instance fields reused as scratch space, which is why each
         // date starts by clearing sDateCnv before appending to it.
         datetime_STZ = gxTv_SdtUserAppPrm_Property_Userappprmpropupddate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
         AddObjectProperty("UserAppPrmPropUpdDate", sDateCnv, false);





         AddObjectProperty("UserAppPrmPropUpdUser", gxTv_SdtUserAppPrm_Property_Userappprmpropupduser, false);



         if ( includeState )
         {
            // Mode, Modified, Initialized and the _N flags are passed in their own types, so Mode
            // comes out as a string and the shorts as numbers.
            AddObjectProperty("Mode", gxTv_SdtUserAppPrm_Property_Mode, false);

            AddObjectProperty("Modified", gxTv_SdtUserAppPrm_Property_Modified, false);

            AddObjectProperty("Initialized", gxTv_SdtUserAppPrm_Property_Initialized, false);

            AddObjectProperty("UserAppPrmPropId_Z", gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z, false);


            AddObjectProperty("UserAppPrmPropToken_Z", gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z, false);


            AddObjectProperty("UserAppPrmPropValue_Z", gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z, false);



            // The _Z dates use the same formatting with no MinValue check, so an unset _Z date
            // also becomes the year-1 text.
            datetime_STZ = gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            AddObjectProperty("UserAppPrmPropCreDate_Z", sDateCnv, false);


            AddObjectProperty("UserAppPrmPropCreUser_Z", gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z, false);



            datetime_STZ = gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "0000".Substring(0, 4-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + "00".Substring(0, 2-sNumToPad.Length) + sNumToPad;
            AddObjectProperty("UserAppPrmPropUpdDate_Z", sDateCnv, false);


            AddObjectProperty("UserAppPrmPropUpdUser_Z", gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z, false);

            // The _N flags close the state block. A value set null through SetNull shows here as
            // 1, while its text property shows "".
            AddObjectProperty("UserAppPrmPropValue_N", gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N, false);

            AddObjectProperty("UserAppPrmPropCreDate_N", gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N, false);

            AddObjectProperty("UserAppPrmPropCreUser_N", gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N, false);

            AddObjectProperty("UserAppPrmPropUpdDate_N", gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N, false);

            AddObjectProperty("UserAppPrmPropUpdUser_N", gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N, false);
         }
         return  ;
      }



      /// <summary>
      /// This field has no _N flag, so it cannot be marked null. Like most setters here, assigning
      /// it sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropId" )]
      [XmlElement(ElementName="UserAppPrmPropId"   )]
      public string gxTpr_Userappprmpropid
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropid ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropid = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      [SoapElement(ElementName="UserAppPrmPropToken" )]
      [XmlElement(ElementName="UserAppPrmPropToken"   )]
      public string gxTpr_Userappprmproptoken
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmproptoken ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmproptoken = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// The setter clears the _N flag before storing, so assigning any string, even "", makes the
      /// value count as not null.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropValue" )]
      [XmlElement(ElementName="UserAppPrmPropValue"   )]
      public string gxTpr_Userappprmpropvalue
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropvalue ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N = 0;
            gxTv_SdtUserAppPrm_Property_Userappprmpropvalue = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Marks the value null by setting the flag to 1 and emptying the text. IsNull reads only the
      /// flag, so null and "" are told apart by the flag alone. Modified is left as it was.
      /// </summary>
      public void gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N = 1;
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_IsNull( )
      {
         return (gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N==1) ;
      }

      /// <summary>
      /// String view of the creation date used by XmlSerializer. MinValue maps to null, which
      /// IsNullable=true turns into an xsi:nil element on output.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropCreDate" )]
      [XmlElement(ElementName="UserAppPrmPropCreDate" , IsNullable=true )]
      public string gxTpr_Userappprmpropcredate_Nullable
      {
         get {
            if ( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate == DateTime.MinValue )
               return null ;
            return new GxDatetimeString(gxTv_SdtUserAppPrm_Property_Userappprmpropcredate).value ;
         }

         // null or GxDatetimeString.NullValue store MinValue. Any other text goes through
         // DateTime.Parse, which uses the current culture and throws FormatException on text it
         // cannot read. The flag is cleared either way, so a nil date loaded by FromXml is
         // MinValue but not flagged null.
         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = 0;
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = DateTime.MinValue;
            else
               gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = DateTime.Parse( value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// XmlIgnore keeps XmlSerializer on the string form above, so this DateTime form is for code
      /// only. Setting it clears the null flag and marks the object modified.
      /// </summary>
      [SoapIgnore()]
      [XmlIgnore()]
      public DateTime gxTpr_Userappprmpropcredate
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcredate ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = 0;
            gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = (DateTime)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the flag to 1 and the date to MinValue. writexml and the _Nullable getter look at
      /// MinValue, not at the flag, so a date set null and a date never set are written the same
      /// way.
      /// </summary>
      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = 1;
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_IsNull( )
      {
         return (gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N==1) ;
      }

      /// <summary>
      /// Follows the same rule as the value field: assignment clears the null flag, and SetNull
      /// below sets it to 1 and empties the text.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropCreUser" )]
      [XmlElement(ElementName="UserAppPrmPropCreUser"   )]
      public string gxTpr_Userappprmpropcreuser
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N = 0;
            gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N = 1;
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_IsNull( )
      {
         return (gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N==1) ;
      }

      /// <summary>
      /// Follows the same rules as the creation date's string form: MinValue maps to null, nil maps
      /// to MinValue, and the setter clears the flag.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropUpdDate" )]
      [XmlElement(ElementName="UserAppPrmPropUpdDate" , IsNullable=true )]
      public string gxTpr_Userappprmpropupddate_Nullable
      {
         get {
            if ( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate == DateTime.MinValue )
               return null ;
            return new GxDatetimeString(gxTv_SdtUserAppPrm_Property_Userappprmpropupddate).value ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = 0;
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = DateTime.MinValue;
            else
               gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = DateTime.Parse( value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// DateTime form of the update date, hidden from XmlSerializer. Setting it clears the null
      /// flag and marks the object modified.
      /// </summary>
      [SoapIgnore()]
      [XmlIgnore()]
      public DateTime gxTpr_Userappprmpropupddate
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupddate ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = 0;
            gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = (DateTime)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = 1;
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_IsNull( )
      {
         return (gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N==1) ;
      }

      [SoapElement(ElementName="UserAppPrmPropUpdUser" )]
      [XmlElement(ElementName="UserAppPrmPropUpdUser"   )]
      public string gxTpr_Userappprmpropupduser
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupduser ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N = 0;
            gxTv_SdtUserAppPrm_Property_Userappprmpropupduser = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N = 1;
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_IsNull( )
      {
         return (gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N==1) ;
      }

      /// <summary>
      /// Unlike the data setters, setting Mode leaves Modified unchanged.
      /// </summary>
      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Mode ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Mode = (string)(value);
         }

      }

      /// <summary>
      /// Mode has no null flag. SetNull only empties it, and IsNull below returns false whatever
      /// Mode holds.
      /// </summary>
      public void gxTv_SdtUserAppPrm_Property_Mode_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Mode = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The setter stores the given value as is, so a caller can reset it to 0. The data setters
      /// store 1 in it.
      /// </summary>
      [SoapElement(ElementName="Modified" )]
      [XmlElement(ElementName="Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Modified ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Modified = (short)(value);
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Modified_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Setting Initialized also sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Initialized ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Initialized = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Initialized_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z setters also set Modified to 1, so filling the _Z fields marks the object modified
      /// just as changing data does. Their SetNull methods only reset to the empty value, and their
      /// IsNull returns false for any content.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropId_Z" )]
      [XmlElement(ElementName="UserAppPrmPropId_Z"   )]
      public string gxTpr_Userappprmpropid_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropToken_Z" )]
      [XmlElement(ElementName="UserAppPrmPropToken_Z"   )]
      public string gxTpr_Userappprmproptoken_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropValue_Z" )]
      [XmlElement(ElementName="UserAppPrmPropValue_Z"   )]
      public string gxTpr_Userappprmpropvalue_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Works like the creation date's string form, except that there is no _N flag for the setter
      /// to clear.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropCreDate_Z" )]
      [XmlElement(ElementName="UserAppPrmPropCreDate_Z" , IsNullable=true )]
      public string gxTpr_Userappprmpropcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z == DateTime.MinValue )
               return null ;
            return new GxDatetimeString(gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = DateTime.MinValue;
            else
               gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = DateTime.Parse( value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      [SoapIgnore()]
      [XmlIgnore()]
      public DateTime gxTpr_Userappprmpropcredate_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = (DateTime)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropCreUser_Z" )]
      [XmlElement(ElementName="UserAppPrmPropCreUser_Z"   )]
      public string gxTpr_Userappprmpropcreuser_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropUpdDate_Z" )]
      [XmlElement(ElementName="UserAppPrmPropUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Userappprmpropupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z == DateTime.MinValue )
               return null ;
            return new GxDatetimeString(gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = DateTime.Parse( value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      [SoapIgnore()]
      [XmlIgnore()]
      public DateTime gxTpr_Userappprmpropupddate_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = (DateTime)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropUpdUser_Z" )]
      [XmlElement(ElementName="UserAppPrmPropUpdUser_Z"   )]
      public string gxTpr_Userappprmpropupduser_Z
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z = (string)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Public setter for the flag, which FromXml uses to restore null state after the values. It
      /// stores any short, although SetNull and the value setter use only 0 and 1.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropValue_N" )]
      [XmlElement(ElementName="UserAppPrmPropValue_N"   )]
      public short gxTpr_Userappprmpropvalue_N
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Resetting the flag to 0 makes the guarded value count as not null again; the text field
      /// itself is not touched.
      /// </summary>
      public void gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropCreDate_N" )]
      [XmlElement(ElementName="UserAppPrmPropCreDate_N"   )]
      public short gxTpr_Userappprmpropcredate_N
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropCreUser_N" )]
      [XmlElement(ElementName="UserAppPrmPropCreUser_N"   )]
      public short gxTpr_Userappprmpropcreuser_N
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="UserAppPrmPropUpdDate_N" )]
      [XmlElement(ElementName="UserAppPrmPropUpdDate_N"   )]
      public short gxTpr_Userappprmpropupddate_N
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same pattern for the update user flag. As with the other _N properties, IsNull reports
      /// false whatever the flag holds.
      /// </summary>
      [SoapElement(ElementName="UserAppPrmPropUpdUser_N" )]
      [XmlElement(ElementName="UserAppPrmPropUpdUser_N"   )]
      public short gxTpr_Userappprmpropupduser_N
      {
         get {
            return gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N ;
         }

         set {
            gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N = (short)(value);
            gxTv_SdtUserAppPrm_Property_Modified = 1;
         }

      }

      public void gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N_SetNull()
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N_IsNull( )
      {
         return false ;
      }

      #endregion

      /// <summary>
      /// Restores every string and date field, including the _Z fields and the scratch fields used
      /// for parsing and formatting, to "" or MinValue, matching the parameterless constructor. The
      /// short fields are not touched here; on a new object they are 0 by C# default.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUserAppPrm_Property_Userappprmpropid = "";
         gxTv_SdtUserAppPrm_Property_Userappprmproptoken = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser = "";
         gxTv_SdtUserAppPrm_Property_Mode = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z = "";
         gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z = "";
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";

         datetime_STZ = (DateTime)(DateTime.MinValue);
         return  ;
      }

      /// <summary>
      /// Set to 1 by most setters. readxml and the direct field writes in this class bypass it.
      /// </summary>
      private short gxTv_SdtUserAppPrm_Property_Modified;
      private short gxTv_SdtUserAppPrm_Property_Initialized;
      /// <summary>
      /// The _N flags: 1 marks the guarded value null and 0 marks it not null. Only the value, the
      /// creation and update dates and users have one.
      /// </summary>
      private short gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_N;
      private short gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_N;
      private short gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_N;
      private short gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_N;
      private short gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_N;
      /// <summary>
      /// readOk holds the result of one readxml pass, and nOutParmCount holds the number of passes
      /// so far in the current call.
      /// </summary>
      private short readOk;
      private short nOutParmCount;

      private string gxTv_SdtUserAppPrm_Property_Userappprmpropid;
      private string gxTv_SdtUserAppPrm_Property_Userappprmproptoken;
      private string gxTv_SdtUserAppPrm_Property_Mode;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropid_Z;
      private string gxTv_SdtUserAppPrm_Property_Userappprmproptoken_Z;
      /// <summary>
      /// sTagName holds the container name that readxml compares against. sDateCnv and sNumToPad
      /// hold date text while writexml and ToJSON build it. As instance fields, they are shared by
      /// all calls made on the same object.
      /// </summary>
      private string sTagName;
      private string sDateCnv;
      private string sNumToPad;
      private DateTime gxTv_SdtUserAppPrm_Property_Userappprmpropcredate;
      private DateTime gxTv_SdtUserAppPrm_Property_Userappprmpropupddate;
      private DateTime gxTv_SdtUserAppPrm_Property_Userappprmpropcredate_Z;
      private DateTime gxTv_SdtUserAppPrm_Property_Userappprmpropupddate_Z;
      /// <summary>
      /// Holds the date ToJSON is formatting at the moment.
      /// </summary>
      private DateTime datetime_STZ;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropvalue;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropupduser;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropvalue_Z;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropcreuser_Z;
      private string gxTv_SdtUserAppPrm_Property_Userappprmpropupduser_Z;
      /// <summary>
      /// Assembly recorded by the context constructor; objects made with the parameterless
      /// constructor leave it null.
      /// </summary>
      private Assembly constructorCallingAssembly;
   }

}
