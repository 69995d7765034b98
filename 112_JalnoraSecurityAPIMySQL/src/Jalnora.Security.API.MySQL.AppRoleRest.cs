/*
 * Holds one token-keyed "Rest" child entry of an AppRole record, along with the DataContract
 * wrappers that carry the parent record and these entries over REST as strings. SdtAppRole_Rest
 * has four ways to serialize itself: XmlSerializer through ToXml and FromXml, the GX reader and
 * writer through readxml and writexml, and JSON through ToJSON. Each of them includes the state
 * members Mode, Modified, Initialized and the _Z token only when state is requested. The setters
 * for the token, Initialized and the _Z token set Modified to 1. SdtAppRole_RESTInterface converts
 * the parent's numbers and dates to text, and it wraps the parent's Rest collection in
 * SdtAppRole_Rest_RESTInterface items, which expose only the token.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.DataAccess;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Mail;
using GeneXus.Mime;
using System.Net;
using HttpWebRequest = System.Net.HttpWebRequest;
using HttpWebResponse = System.Net.HttpWebResponse;
using System.Net.Security;
using System.IO;
using GeneXus.Security;
using GeneXus.Storage;
using GeneXus.Encryption;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Web.SessionState;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.XML;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Reflection;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XML root element and type are both named "AppRole.Rest" in the "jalnora.security"
   /// namespace, and FromXml deserializes with that same namespace.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName = "AppRole.Rest")]
   [XmlType(TypeName = "AppRole.Rest" , Namespace = "jalnora.security" )]
   [Serializable]
public class SdtAppRole_Rest : GxSilentTrnSdt, IGxSilentTrnGridItem
{

   /// <summary>
   /// Serializers use this constructor. It leaves context and sTagName null and both short flags at
   /// zero, so readxml must not run on an instance built this way until context is assigned.
   /// </summary>
   public SdtAppRole_Rest( )
   {
      /* Constructor for serialization */
      gxTv_SdtAppRole_Rest_Approleresttoken = "";
      gxTv_SdtAppRole_Rest_Mode = "";
      gxTv_SdtAppRole_Rest_Approleresttoken_Z = "";
   }

   /// <summary>
   /// Keeps the context that readxml appends error text to, and runs initialize so that every
   /// string field starts empty instead of null.
   /// </summary>
   public SdtAppRole_Rest( IGxContext context )
   {
      this.context =  context;
      constructorCallingAssembly = Assembly.GetCallingAssembly();
      initialize();
   }

   /// <summary>
   /// The static mapper is created empty on first use and nothing in this class adds to it, so
   /// every lookup returns null.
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
   /// Describes the entry to the runtime: its primary key is the token, and its only foreign key is
   /// the parent's RepId, AppRoleAppId and AppRoleRoleId, with an empty mapping. Insert, update and
   /// delete are all allowed.
   /// </summary>
   public override GXProperties GetMetadata( )
   {
      GXProperties metadata = new GXProperties();
      metadata.Set("Name", "Rest");
      metadata.Set("BT", "AppRoleRest");
      metadata.Set("PK", "[ \"AppRoleRestToken\" ]");
      metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppRoleAppId\",\"AppRoleRoleId\" ],\"FKMap\":[  ] } ]");
      metadata.Set("AllowInsert", "True");
      metadata.Set("AllowUpdate", "True");
      metadata.Set("AllowDelete", "True");
      return metadata ;
   }

      /// <summary>
      /// Caches serializers keyed by (type, namespace) and shared across threads, hence the
      /// synchronized table. Building an XmlSerializer with attribute overrides is costly, so the
      /// stateless path builds one at most once per key.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
      {
         String s ;
         XmlSerializer ser ;
         XmlAttributeOverrides xout ;
         XmlAttributes attrs ;
         // Without state, the four state properties are marked XmlIgnore so only the token is
         // written. The overrides are built on every call but used only when the cache misses.
         if ( ! includeState )
         {
            xout = new XmlAttributeOverrides( );
            attrs = new XmlAttributes( );
            attrs.XmlIgnore = true;
            xout.Add(GetType(), "gxTpr_Mode", attrs);
            xout.Add(GetType(), "gxTpr_Modified", attrs);
            xout.Add(GetType(), "gxTpr_Initialized", attrs);
            xout.Add(GetType(), "gxTpr_Approleresttoken_Z", attrs);
            ser = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            if ( ser == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = ser = new XmlSerializer( GetType(), xout, new Type[]{ }, null, sNameSpace );
         }
         else
         {
             // The stateful path serializes all five public properties.
             ser = new XmlSerializer( GetType(), sNameSpace );
         }
         MemoryStream m = new MemoryStream() ;
         XmlWriterSettings writerSettings = new XmlWriterSettings();
         // When includeHeader is false the XML declaration is omitted, so the result can be
         // embedded in another document.
         writerSettings.OmitXmlDeclaration = !includeHeader;

         XmlWriter writer = XmlWriter.Create( m , writerSettings);

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces( );
         // Mapping the empty prefix to the target namespace makes the output use a default xmlns
         // instead of generated prefixes.
         ns.Add( "" , sNameSpace );
         ser.Serialize(writer, this, ns);

         // The stream position is at the end after writing, so it is rewound before the text is
         // read back.
         m.Seek(0, System.IO.SeekOrigin.Begin);
         StreamReader reader = new StreamReader(m);
         s = reader.ReadToEnd( ) ;
         m.Close();
         return s ;
      }


      /// <summary>
      /// Input that is empty or only whitespace leaves the object unchanged. Otherwise the text is
      /// read into a temporary instance and copied through the setters in declaration order.
      /// Because the Initialized and _Z setters run after the Modified setter, Modified ends up as
      /// 1 whatever value the XML carried.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         if ( s.Trim().Length == 0 )
            return ;
         SdtAppRole_Rest deserialized ;
         XmlSerializer ser = new XmlSerializer( GetType() , "jalnora.security" );
         StringReader sr = new StringReader( s );
         deserialized = (SdtAppRole_Rest)( ser.Deserialize(sr));
         sr.Close();
         SdtAppRole_Rest auxSdt = this;
         auxSdt.gxTpr_Approleresttoken = deserialized.gxTpr_Approleresttoken;
         auxSdt.gxTpr_Mode = deserialized.gxTpr_Mode;
         auxSdt.gxTpr_Modified = deserialized.gxTpr_Modified;
         auxSdt.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         auxSdt.gxTpr_Approleresttoken_Z = deserialized.gxTpr_Approleresttoken_Z;
      }

      /// <summary>
      /// Reads child elements until the reader reaches the closing tag named like the opening one,
      /// or until a read fails. It returns a positive value on success and a negative value on
      /// error.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,  string sName )
      {
         short mapValueAux = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            mapValueAux = oReader.Read();
            nOutParmCount = (short)(0);
            // The loop keeps going while the node is not the matching end tag (a start element
            // with the same name still counts as content) and while the last Read succeeded.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( mapValueAux > 0 ) )
            {
               readOk = (short)(0);
               // The five name checks run one after another in the same pass. Each match advances
               // the reader, so several consecutive elements in this order can be consumed in a
               // single iteration.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppRoleRestToken") )
               {
                  gxTv_SdtAppRole_Rest_Approleresttoken = oReader.Value;
                  if ( mapValueAux > 0 )
                  {
                     readOk = (short)(1);
                  }
                  mapValueAux = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppRole_Rest_Mode = oReader.Value;
                  if ( mapValueAux > 0 )
                  {
                     readOk = (short)(1);
                  }
                  mapValueAux = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // Numeric text is parsed with "." as the decimal separator and then cast to
                  // short, so "1" gives 1.
                  gxTv_SdtAppRole_Rest_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( mapValueAux > 0 )
                  {
                     readOk = (short)(1);
                  }
                  mapValueAux = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppRole_Rest_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( mapValueAux > 0 )
                  {
                     readOk = (short)(1);
                  }
                  mapValueAux = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppRoleRestToken_Z") )
               {
                  gxTv_SdtAppRole_Rest_Approleresttoken_Z = oReader.Value;
                  if ( mapValueAux > 0 )
                  {
                     readOk = (short)(1);
                  }
                  mapValueAux = oReader.Read();
               }
               // Counts loop iterations, which gives a position for the error code.
               nOutParmCount = (short)(nOutParmCount+1);
               // No element name matched the current node. The raw XML goes into the SOAP error
               // message and the loop exits with minus the iteration count, so an unknown element
               // on the third pass returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML( ) ;
                  mapValueAux = (short)(nOutParmCount*-1);
               }
            }
         }
         return mapValueAux ;
      }

      public override void writexml(GXXMLWriter oWriter, String sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// A blank name falls back to "AppRole.Rest".
      /// </summary>
      public override void writexml(GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppRole.Rest";
         }
         oWriter.WriteStartElement(sName);
         // A namespace prefixed with "[*:nosend]" suppresses the xmlns attribute on the start
         // element, and the 10-character marker is then stripped. For example,
         // "[*:nosend]jalnora.security" writes no xmlns at all, because the stripped value then
         // matches the checks below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("AppRoleRestToken", StringUtil.RTrim( gxTv_SdtAppRole_Rest_Approleresttoken));
         // Whenever the effective namespace differs from jalnora.security, each child write is
         // followed by an xmlns attribute for jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppRole_Rest_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The short flag is formatted to width 4 with no decimals and then trimmed, so 1 is
            // written as "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppRole_Rest_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppRole_Rest_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppRoleRestToken_Z", StringUtil.RTrim( gxTv_SdtAppRole_Rest_Approleresttoken_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// The token is always added. The state members are added only when includeState is true,
      /// which matches the stateless XML output.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AppRoleRestToken", gxTv_SdtAppRole_Rest_Approleresttoken, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppRole_Rest_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppRole_Rest_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppRole_Rest_Initialized, false);
            AddObjectProperty("AppRoleRestToken_Z", gxTv_SdtAppRole_Rest_Approleresttoken_Z, false);
         }
         return  ;
      }



      [  SoapElement( ElementName = "AppRoleRestToken" )]
      [  XmlElement( ElementName = "AppRoleRestToken"   )]
      public string gxTpr_Approleresttoken
      {
         get {
            return gxTv_SdtAppRole_Rest_Approleresttoken ;
         }

         // Any assignment, even of the same value, sets Modified to 1.
         set {
            gxTv_SdtAppRole_Rest_Approleresttoken = (string)(value);
            gxTv_SdtAppRole_Rest_Modified = 1;
         }

      }

      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppRole_Rest_Mode ;
         }

         // Mode is the only member besides Modified whose setter does not touch Modified.
         set {
            gxTv_SdtAppRole_Rest_Mode = (string)(value);
         }

      }

      public void gxTv_SdtAppRole_Rest_Mode_SetNull( )
      {
         gxTv_SdtAppRole_Rest_Mode = "";
         return  ;
      }

      /// <summary>
      /// Each _IsNull method here always returns false, so these members never report null, and
      /// _SetNull only resets them to "" or 0.
      /// </summary>
      public bool gxTv_SdtAppRole_Rest_Mode_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppRole_Rest_Modified ;
         }

         // Assigns directly, so FromXml's copy can temporarily overwrite the flag set by the token
         // setter.
         set {
            gxTv_SdtAppRole_Rest_Modified = (short)(value);
         }

      }

      public void gxTv_SdtAppRole_Rest_Modified_SetNull( )
      {
         gxTv_SdtAppRole_Rest_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppRole_Rest_Modified_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppRole_Rest_Initialized ;
         }

         // Also sets Modified to 1, as the token setter does.
         set {
            gxTv_SdtAppRole_Rest_Initialized = (short)(value);
            gxTv_SdtAppRole_Rest_Modified = 1;
         }

      }

      public void gxTv_SdtAppRole_Rest_Initialized_SetNull( )
      {
         gxTv_SdtAppRole_Rest_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppRole_Rest_Initialized_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppRoleRestToken_Z" )]
      [  XmlElement( ElementName = "AppRoleRestToken_Z"   )]
      public string gxTpr_Approleresttoken_Z
      {
         get {
            return gxTv_SdtAppRole_Rest_Approleresttoken_Z ;
         }

         // The _Z token is serialized only with state, and assigning it sets Modified to 1.
         set {
            gxTv_SdtAppRole_Rest_Approleresttoken_Z = (string)(value);
            gxTv_SdtAppRole_Rest_Modified = 1;
         }

      }

      public void gxTv_SdtAppRole_Rest_Approleresttoken_Z_SetNull( )
      {
         gxTv_SdtAppRole_Rest_Approleresttoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppRole_Rest_Approleresttoken_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets only the string fields. Modified and Initialized keep their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppRole_Rest_Approleresttoken = "";
         gxTv_SdtAppRole_Rest_Mode = "";
         gxTv_SdtAppRole_Rest_Approleresttoken_Z = "";
         sTagName = "";
         return  ;
      }



      /// <summary>
      /// Static and shared by every instance, created lazily in JsonMap.
      /// </summary>
      private static Hashtable mapper;
      private short gxTv_SdtAppRole_Rest_Modified ;
      private short gxTv_SdtAppRole_Rest_Initialized ;
      /// <summary>
      /// Per-call scratch values for readxml, stored as fields, so concurrent readxml calls on one
      /// instance would share them.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtAppRole_Rest_Approleresttoken ;
      private string gxTv_SdtAppRole_Rest_Mode ;
      private string gxTv_SdtAppRole_Rest_Approleresttoken_Z ;
      private string sTagName ;
   /// <summary>
   /// Set only by the context constructor, so the parameterless constructor leaves it null.
   /// </summary>
   private System.Reflection.Assembly constructorCallingAssembly ;
   }

   /// <summary>
   /// Data contract named "AppRole" that exposes the wrapped SdtAppRole with every scalar as a
   /// string. Member order follows the Order values.
   /// </summary>
   [DataContract(Name = @"AppRole", Namespace = "jalnora.security")]
   public class SdtAppRole_RESTInterface : GxGenericCollectionItem<SdtAppRole>, System.Web.SessionState.IRequiresSessionState
   {

      public SdtAppRole_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Wraps an existing record, so property reads and writes go straight to psdt.
      /// </summary>
      public SdtAppRole_RESTInterface( SdtAppRole psdt ) : base(psdt)
      {
      }


      [DataMember( Name = "RepId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         // Formatted to width 9 with no decimals, and LTrim removes the padding, so 42 becomes
         // "42".
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
         }

         // Parsed with "." as the separator and cast to int, so "42" sets 42.
         set {
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppRoleAppId", Order = 1)]
      [GxSeudo()]
      public  string gxTpr_Approleappid
      {
         // The application and role ids are 64-bit, so they use width 12 and a long cast.
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Approleappid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Approleappid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppRoleRoleId", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Approleroleid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Approleroleid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Approleroleid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppRoleTokenTypeGUID", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Approletokentypeguid
      {
         // RTrim drops trailing padding from the stored text. The ExtId and user fields are passed
         // through without trimming.
         get {
            return StringUtil.RTrim( sdt.gxTpr_Approletokentypeguid) ;
         }

         set {
            sdt.gxTpr_Approletokentypeguid = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleRoleGUID", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Approleroleguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Approleroleguid) ;
         }

         set {
            sdt.gxTpr_Approleroleguid = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleRoleExtId", Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Approleroleextid
      {
         get {
            return sdt.gxTpr_Approleroleextid ;
         }

         set {
            sdt.gxTpr_Approleroleextid = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleRoleName", Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Approlerolename
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Approlerolename) ;
         }

         set {
            sdt.gxTpr_Approlerolename = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleRoleDsc", Order = 7 )]
      [GxSeudo()]
      public  string gxTpr_Approleroledsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Approleroledsc) ;
         }

         set {
            sdt.gxTpr_Approleroledsc = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleRoleSecPolId", Order = 8 )]
      [GxSeudo()]
      public  string gxTpr_Approlerolesecpolid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Approlerolesecpolid), 9, 0)) ;
         }

         set {
            sdt.gxTpr_Approlerolesecpolid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppRoleCreDate", Order = 9 )]
      [GxSeudo()]
      public  string gxTpr_Approlecredate
      {
         // Dates round-trip through TToC2 and CToT2 in both directions.
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Approlecredate) ;
         }

         set {
            sdt.gxTpr_Approlecredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppRoleCreUser", Order = 10 )]
      [GxSeudo()]
      public  string gxTpr_Approlecreuser
      {
         get {
            return sdt.gxTpr_Approlecreuser ;
         }

         set {
            sdt.gxTpr_Approlecreuser = (string)(value);
         }

      }

      [DataMember( Name = "AppRoleUpdDate", Order = 11 )]
      [GxSeudo()]
      public  string gxTpr_Approleupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Approleupddate) ;
         }

         set {
            sdt.gxTpr_Approleupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppRoleUpdUser", Order = 12 )]
      [GxSeudo()]
      public  string gxTpr_Approleupduser
      {
         get {
            return sdt.gxTpr_Approleupduser ;
         }

         set {
            sdt.gxTpr_Approleupduser = (string)(value);
         }

      }

      /// <summary>
      /// Each read wraps the record's Rest collection in a new generic collection of item wrappers.
      /// A write loads the incoming items into the record's collection instead of replacing the
      /// collection.
      /// </summary>
      [DataMember( Name = "Rest", Order = 13 )]
      public GxGenericCollection<SdtAppRole_Rest_RESTInterface> gxTpr_Rest
      {
         get {
            return new GxGenericCollection<SdtAppRole_Rest_RESTInterface>(sdt.gxTpr_Rest) ;
         }
         set {
            value.LoadCollection(sdt.gxTpr_Rest);
         }

      }


      /// <summary>
      /// Typed view of the base class's Sdt. Every property above dereferences it.
      /// </summary>
      public SdtAppRole sdt
      {
         get {
            return (SdtAppRole)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContract deserialization does not run constructors, so Sdt can be null when member
      /// setters start. Creating an empty SdtAppRole first keeps those setters from failing.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppRole() ;
         }
      }
      /// <summary>
      /// The hash is serialized last (Order 39). The first read computes it with getHash, later
      /// reads return the stored value, and a client-supplied value replaces it.
      /// </summary>
      [DataMember( Name = "gx_md5_hash", Order = 39)]
      public string Hash
      {
         get {
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = (string)(value);
         }

      }

      private string md5Hash ;

   }

   /// <summary>
   /// Data contract named "AppRole.Rest" for one entry. Only the token is exposed, and the state
   /// members stay off the wire.
   /// </summary>
   [DataContract(Name = @"AppRole.Rest", Namespace = "jalnora.security")]
   public class SdtAppRole_Rest_RESTInterface : GxGenericCollectionItem<SdtAppRole_Rest>, System.Web.SessionState.IRequiresSessionState
   {

      public SdtAppRole_Rest_RESTInterface( ) : base()
      {
      }

      public SdtAppRole_Rest_RESTInterface( SdtAppRole_Rest psdt ) : base(psdt)
      {
      }


      [DataMember( Name = "AppRoleRestToken", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Approleresttoken
      {
         get {
            // RTrim drops trailing padding. The setter goes through SdtAppRole_Rest's token
            // setter, which sets Modified to 1.
            return StringUtil.RTrim( sdt.gxTpr_Approleresttoken) ;
         }

         set {
            sdt.gxTpr_Approleresttoken = (string)(value);
         }

      }

      public SdtAppRole_Rest sdt
      {
         get {
            return (SdtAppRole_Rest)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Same guard as the parent wrapper: it creates an empty SdtAppRole_Rest before the token
      /// setter dereferences sdt during deserialization.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppRole_Rest() ;
         }
      }
   }

}
