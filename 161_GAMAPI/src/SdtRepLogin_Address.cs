/*
 * Holds one address row of a login record: a LogSrvCon key value plus the state fields Mode,
 * Modified, Initialized and LogSrvCon_Z. It converts that row to and from XML via XmlSerializer,
 * to and from SOAP-style XML via the reader and writer, and to JSON. Setting LogSrvCon,
 * Initialized or LogSrvCon_Z through their properties sets Modified to 1. ToXml, writexml and
 * ToJSON can leave out the four state fields, so only LogSrvCon is emitted. Two REST wrapper
 * classes expose the parent login record and its address items as data-contract members, turning
 * numbers and dates into strings and back.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Reflection;
using System.IO;
using System.ServiceModel;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Programs;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using GeneXus.XML;
using GAM.API;
using System.Web.SessionState;
namespace GAM.API
{
   /// <summary>
   /// The root name RepLogin.Address and the namespace GAM must match the default element name in
   /// writexml and the fixed namespace FromXml passes to its serializer.
   /// </summary>
   [XmlRoot(ElementName="RepLogin.Address")]
   [XmlType(TypeName="RepLogin.Address" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtRepLogin_Address : GxSilentTrnSdt, IGxSilentTrnGridItem
   {

      /// <summary>
      /// A static lookup table shared by every instance; JsonMap creates it on first use.
      /// </summary>
      private static Hashtable mapper;						
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor. It sets the three strings to
      /// empty, but unlike the context constructor it sets no context and does not reset sTagName.
      /// </summary>
      public SdtRepLogin_Address( )
      {
         /* Constructor for serialization */
         gxTv_SdtRepLogin_Address_Logsrvcon = "";
         gxTv_SdtRepLogin_Address_Mode = "";
         gxTv_SdtRepLogin_Address_Logsrvcon_Z = "";
      }
      /// <summary>
      /// Stores the context that readxml appends error text to, records the calling assembly, then
      /// lets initialize reset the string fields.
      /// </summary>
      public SdtRepLogin_Address( IGxContext context )
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Looks the key up in the shared table, creating the table when it is still null. No entries
      /// are added in this class, so every key yields null here.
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
      /// Builds a fresh property set on each call. It gives the row name, "RepLoginAdd" as BT,
      /// LogSrvCon as the primary key, RepId plus LogUser as the foreign key to the parent, and
      /// insert, update and delete as allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Address");
         metadata.Set("BT", "RepLoginAdd");
         metadata.Set("PK", "[ \"LogSrvCon\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"LogUser\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Caches serializers keyed by (type, namespace). Tuple equality is by value, so a repeated
      /// namespace hits the cache. XmlSerializer instances built with attribute overrides are not
      /// cached by the framework, and each one generates a new assembly. The synchronized wrapper
      /// makes concurrent writes to the cache safe.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace)
      {
         string sXMLString ;
         XmlSerializer serializer;
         XmlAttributeOverrides overrides;
         XmlAttributes attributes;
         // Without state, the four state members are marked XmlIgnore, so the output carries only
         // LogSrvCon.
         if (!includeState)
         {
            overrides = new XmlAttributeOverrides();
            attributes = new XmlAttributes();
            attributes.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add(this.GetType(), "gxTpr_Modified", attributes);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add(this.GetType(), "gxTpr_Logsrvcon_Z", attributes);
            // On a cache miss the serializer is built and stored under the same key. Two threads
            // missing at once each build one, and the last store wins.
            serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( serializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(),(XmlAttributeOverrides)overrides,  new Type[0],(XmlRootAttribute) null , sNameSpace);
         }
         else
         {
            // The (Type, namespace) constructor is cached by the framework itself, so a new
            // instance here does not generate a new assembly each time.
            serializer = new XmlSerializer( this.GetType() , sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         MemoryStream writerStream = stream;
         XmlWriterSettings settings = new XmlWriterSettings();
         // The XML declaration is written only when includeHeader is true.
         settings.OmitXmlDeclaration = !(includeHeader);
         XmlWriter writer = XmlWriter.Create( writerStream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no generated prefix.
         ns.Add( String.Empty , sNameSpace ) ;
         serializer.Serialize( writer , this, ns);
         // The stream must be rewound after writing; otherwise ReadToEnd starts at the end and
         // returns an empty string.
         stream.Seek(0,System.IO.SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         sXMLString = sr.ReadToEnd();
         stream.Close();
         return sXMLString;
      }

      /// <summary>
      /// Blank or whitespace-only input returns at once and leaves the object unchanged. Otherwise
      /// a temporary object is deserialized with the namespace GAM, and its five values are copied
      /// onto this instance. Copy order matters: Modified is assigned third, but the Initialized
      /// and LogSrvCon_Z setters then set it to 1. So with XML Modified 0, the field ends as 1.
      /// </summary>
      public override   void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0 )  return  ;
         SdtRepLogin_Address obj;
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GAM");
         StringReader reader = new StringReader(s);
         obj = (SdtRepLogin_Address)(serializer.Deserialize( reader));
         reader.Close( );
         SdtRepLogin_Address currObj = this;
         currObj.gxTpr_Logsrvcon = obj.gxTpr_Logsrvcon;
         currObj.gxTpr_Mode = obj.gxTpr_Mode;
         currObj.gxTpr_Modified = obj.gxTpr_Modified;
         currObj.gxTpr_Initialized = obj.gxTpr_Initialized;
         currObj.gxTpr_Logsrvcon_Z = obj.gxTpr_Logsrvcon_Z;
         return  ;
      }

      /// <summary>
      /// Returns 1 when the element is simple or every child was recognized; otherwise it returns a
      /// negative count of loop passes. Within one pass the five names are tested in fixed order.
      /// Each match reads the next node, so several consecutive children in that order can be
      /// consumed in one pass.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         // The starting element name is kept so the loop can recognize its matching end tag.
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0 ;
            // Keeps going while the current node is not the closing tag of the start element, or
            // is an element node (type 1), and the last read succeeded.
            while ( ( (StringUtil.StrCmp(oReader.Name, sTagName)!=0) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // Reset on each pass; it stays 0 only when none of the five names matched in this
               // pass.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "LogSrvCon") )
               {
                  gxTv_SdtRepLogin_Address_Logsrvcon = oReader.Value ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtRepLogin_Address_Mode = oReader.Value ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // Parses the text with "." as the decimal point and casts it to short, so "1"
                  // gives 1.
                  gxTv_SdtRepLogin_Address_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtRepLogin_Address_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LogSrvCon_Z") )
               {
                  gxTv_SdtRepLogin_Address_Logsrvcon_Z = oReader.Value ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes so a failure can report which pass it happened on.
               nOutParmCount = (short)(nOutParmCount+1);
               // An unrecognized child ends the loop. For example, an unknown element on the third
               // pass adds its raw XML to sSOAPErrMsg and returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// This overload always includes the state fields.
      /// </summary>
      public override   void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override   void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         // A null, empty or all-space name falls back to the type's element name.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sName))) )
         {
            sName = "RepLogin.Address";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute, and the marker is stripped. For example, "[*:nosend]GAM" has length 13, so
         // Right keeps 3 characters and gives "GAM". Later children then see GAM and get no xmlns
         // either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("LogSrvCon", StringUtil.RTrim( gxTv_SdtRepLogin_Address_Logsrvcon));
         // An xmlns attribute of GAM is written after each child element only when the effective
         // namespace differs from GAM.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // With sIncludeState false, only LogSrvCon is written, matching ToXml and ToJSON without
         // state.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepLogin_Address_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // Str formats the number four characters wide with no decimals, and Trim drops the
            // padding, so 1 becomes "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepLogin_Address_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepLogin_Address_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("LogSrvCon_Z", StringUtil.RTrim( gxTv_SdtRepLogin_Address_Logsrvcon_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// The parameterless form includes the state fields.
      /// </summary>
      public override   void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      public override   void ToJSON(bool includeState)
      {
         // LogSrvCon is always added; the remaining four properties only when state is included.
         AddObjectProperty("LogSrvCon", gxTv_SdtRepLogin_Address_Logsrvcon, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtRepLogin_Address_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtRepLogin_Address_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtRepLogin_Address_Initialized, false);
            AddObjectProperty("LogSrvCon_Z", gxTv_SdtRepLogin_Address_Logsrvcon_Z, false);
         }
         return  ;
      }


      #region Properties

      /// <summary>
      /// Any assignment marks the row as modified, even if the value is unchanged.
      /// </summary>
      [  SoapElement( ElementName = "LogSrvCon" )]
      [  XmlElement( ElementName = "LogSrvCon"   )]
      public   string gxTpr_Logsrvcon
      {
         get {
            return gxTv_SdtRepLogin_Address_Logsrvcon ; 
         }
         set {
            gxTv_SdtRepLogin_Address_Logsrvcon = (string)(value);
            gxTv_SdtRepLogin_Address_Modified = 1;
         }
      }

      /// <summary>
      /// Unlike the other setters, assigning Mode does not touch Modified.
      /// </summary>
      [  XmlElement(ElementName="Mode"   )]
      [  SoapElement( ElementName = "Mode" )]
      public   string gxTpr_Mode
      {
         get {
            return gxTv_SdtRepLogin_Address_Mode ; 
         }
         set {
            gxTv_SdtRepLogin_Address_Mode = (string)(value);
         }
      }

      /// <summary>
      /// "Null" for Mode means the empty string.
      /// </summary>
      public void gxTv_SdtRepLogin_Address_Mode_SetNull( )
      {
         gxTv_SdtRepLogin_Address_Mode = "";
         return  ;
      }

      /// <summary>
      /// Always returns false; a null state is represented by the reset value, not tracked
      /// separately.
      /// </summary>
      public bool gxTv_SdtRepLogin_Address_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Assigning directly sets the flag without side effects. This is how a caller can clear it
      /// back to 0 after other setters have set it.
      /// </summary>
      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public   short gxTpr_Modified
      {
         get {
            return gxTv_SdtRepLogin_Address_Modified ; 
         }
         set {
            gxTv_SdtRepLogin_Address_Modified = (short)(value);
         }
      }

      /// <summary>
      /// Resets the flag to 0, the same as a never-modified row.
      /// </summary>
      public void gxTv_SdtRepLogin_Address_Modified_SetNull( )
      {
         gxTv_SdtRepLogin_Address_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtRepLogin_Address_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Assigning Initialized also sets Modified to 1.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public   short gxTpr_Initialized
      {
         get {
            return gxTv_SdtRepLogin_Address_Initialized ; 
         }
         set {
            gxTv_SdtRepLogin_Address_Initialized = (short)(value);
            gxTv_SdtRepLogin_Address_Modified = 1;
         }
      }

      /// <summary>
      /// Resets to 0, the default of a new instance.
      /// </summary>
      public void gxTv_SdtRepLogin_Address_Initialized_SetNull( )
      {
         gxTv_SdtRepLogin_Address_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtRepLogin_Address_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// LogSrvCon_Z is one of the state fields that ToXml, writexml and ToJSON drop when state is
      /// excluded. Its setter also marks the row modified.
      /// </summary>
      [  XmlElement(ElementName="LogSrvCon_Z"   )]
      [  SoapElement( ElementName = "LogSrvCon_Z" )]
      public   string gxTpr_Logsrvcon_Z
      {
         get {
            return gxTv_SdtRepLogin_Address_Logsrvcon_Z ; 
         }
         set {
            gxTv_SdtRepLogin_Address_Logsrvcon_Z = (string)(value);
            gxTv_SdtRepLogin_Address_Modified = 1;
         }
      }

      /// <summary>
      /// "Null" here means the empty string.
      /// </summary>
      public void gxTv_SdtRepLogin_Address_Logsrvcon_Z_SetNull( )
      {
         gxTv_SdtRepLogin_Address_Logsrvcon_Z = "";
         return  ;
      }

      public bool gxTv_SdtRepLogin_Address_Logsrvcon_Z_IsNull( )
      {
         return false ;
      }

      #endregion

      #region Initialization

      /// <summary>
      /// Resets the strings and the readxml tag name to empty. The short fields are not touched and
      /// keep whatever values they hold, 0 on a new instance.
      /// </summary>
      public   void initialize( )
      {
         gxTv_SdtRepLogin_Address_Logsrvcon = "";
         gxTv_SdtRepLogin_Address_Mode = "";
         gxTv_SdtRepLogin_Address_Logsrvcon_Z = "";
         sTagName = "";
         return  ;
      }

      #endregion

      #region Declaration

      /// <summary>
      /// Set to 1 by the LogSrvCon, Initialized and LogSrvCon_Z setters; only direct assignment or
      /// SetNull puts it back to 0.
      /// </summary>
      private short gxTv_SdtRepLogin_Address_Modified ;
      private short gxTv_SdtRepLogin_Address_Initialized ;
      /// <summary>
      /// This field and nOutParmCount are scratch values used only inside readxml across its loop
      /// passes.
      /// </summary>
      private short readOk;
      private short nOutParmCount;
      private string gxTv_SdtRepLogin_Address_Logsrvcon ;
      private string gxTv_SdtRepLogin_Address_Mode ;
      private string gxTv_SdtRepLogin_Address_Logsrvcon_Z ;
      private string sTagName;
      /// <summary>
      /// Captured in the context constructor from the assembly that called it.
      /// </summary>
      private Assembly constructorCallingAssembly ;
      #endregion
   }
   /// <summary>
   /// Wraps a parent login record for REST data-contract serialization. The Order values 0 to 15
   /// fix member order, and the hash comes last at 40. Each property reads or writes straight
   /// through to the wrapped record, so the wrapper holds no copy of the values.
   /// </summary>
   [DataContract(Name = @"RepLogin", Namespace = "GAM")]
    public class SdtRepLogin_RESTInterface : GxGenericCollectionItem<SdtRepLogin>, System.Web.SessionState.IRequiresSessionState
    {
       public SdtRepLogin_RESTInterface( ) : base()
       {
       }

       public SdtRepLogin_RESTInterface( SdtRepLogin psdt ) : base(psdt)
       {
       }

        [DataMember(Name="RepId", Order=0)]
        [GxSeudo()]
        public  string gxTpr_Repid
        {
           get { 
                   // The integer is formatted nine wide with no decimals and left-trimmed, so 42
                   // becomes "42". The setter parses with "." as the decimal point and casts to
                   // int.
                   return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
            }

           set {
                   sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
           }
        }

        [DataMember(Name="RepGUID", Order=1)]
        [GxSeudo()]
        public  string gxTpr_Repguid
        {
           get { 
                   // RTrim removes trailing blanks on output. LogUser, LogCreUser and LogUpdUser
                   // are returned untrimmed.
                   return StringUtil.RTrim( sdt.gxTpr_Repguid);
            }

           set {
                   sdt.gxTpr_Repguid = value;
           }
        }

        [DataMember(Name="LogUser", Order=2)]
        [GxSeudo()]
        public  string gxTpr_Loguser
        {
           get { 
                   return sdt.gxTpr_Loguser;
            }

           set {
                   sdt.gxTpr_Loguser = value;
           }
        }

        [DataMember(Name="LogPwd", Order=3)]
        [GxSeudo()]
        public  string gxTpr_Logpwd
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Logpwd);
            }

           set {
                   sdt.gxTpr_Logpwd = value;
           }
        }

        [DataMember(Name="LogKey", Order=4)]
        [GxSeudo()]
        public  string gxTpr_Logkey
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Logkey);
            }

           set {
                   sdt.gxTpr_Logkey = value;
           }
        }

        [DataMember(Name="LogSrvSpecify", Order=5)]
        [GxSeudo()]
        public  bool gxTpr_Logsrvspecify
        {
           get { 
                   return sdt.gxTpr_Logsrvspecify;
            }

           set {
                   sdt.gxTpr_Logsrvspecify = value;
           }
        }

        [DataMember(Name="LogName", Order=6)]
        [GxSeudo()]
        public  string gxTpr_Logname
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Logname);
            }

           set {
                   sdt.gxTpr_Logname = value;
           }
        }

        [DataMember(Name="LogChaExpire", Order=7)]
        [GxSeudo()]
        public Nullable<short> gxTpr_Logchaexpire
        {
           get { 
                   // The getter always yields a value. The setter turns a missing value into 0, so
                   // null and 0 cannot be told apart afterwards.
                   return (short?)sdt.gxTpr_Logchaexpire;
            }

           set {
                   sdt.gxTpr_Logchaexpire =(short)(value.HasValue ? value.Value : 0);
           }
        }

        [DataMember(Name="LogChaSrv", Order=8)]
        [GxSeudo()]
        public  string gxTpr_Logchasrv
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Logchasrv);
            }

           set {
                   sdt.gxTpr_Logchasrv = value;
           }
        }

        [DataMember(Name="LogChaDate", Order=9)]
        [GxSeudo()]
        public string gxTpr_Logchadate
        {
           get { 
                   // Date-times travel as strings; TToC2 formats on read and CToT2 parses on
                   // write.
                   return DateTimeUtil.TToC2( sdt.gxTpr_Logchadate);
            }

           set {
                   sdt.gxTpr_Logchadate = DateTimeUtil.CToT2( value);
           }
        }

        [DataMember(Name="LogCha", Order=10)]
        [GxSeudo()]
        public  string gxTpr_Logcha
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Logcha);
            }

           set {
                   sdt.gxTpr_Logcha = value;
           }
        }

        [DataMember(Name="AddressList", Order=11 )]
        public GxGenericCollection<SdtRepLogin_Address_RESTInterface> gxTpr_Addresslist
        {
           get { 
                   // Each read builds a new wrapper collection over the record's address list. A
                   // write loads the incoming items into that list through LoadCollection.
                   return new GxGenericCollection<SdtRepLogin_Address_RESTInterface>(sdt.gxTpr_Addresslist);
            }

           set {
                    value.LoadCollection(sdt.gxTpr_Addresslist);
           }
        }

        [DataMember(Name="LogCreDate", Order=12)]
        [GxSeudo()]
        public string gxTpr_Logcredate
        {
           get { 
                   return DateTimeUtil.TToC2( sdt.gxTpr_Logcredate);
            }

           set {
                   sdt.gxTpr_Logcredate = DateTimeUtil.CToT2( value);
           }
        }

        [DataMember(Name="LogCreUser", Order=13)]
        [GxSeudo()]
        public  string gxTpr_Logcreuser
        {
           get { 
                   return sdt.gxTpr_Logcreuser;
            }

           set {
                   sdt.gxTpr_Logcreuser = value;
           }
        }

        [DataMember(Name="LogUpdDate", Order=14)]
        [GxSeudo()]
        public string gxTpr_Logupddate
        {
           get { 
                   return DateTimeUtil.TToC2( sdt.gxTpr_Logupddate);
            }

           set {
                   sdt.gxTpr_Logupddate = DateTimeUtil.CToT2( value);
           }
        }

        [DataMember(Name="LogUpdUser", Order=15)]
        [GxSeudo()]
        public  string gxTpr_Logupduser
        {
           get { 
                   return sdt.gxTpr_Logupduser;
            }

           set {
                   sdt.gxTpr_Logupduser = value;
           }
        }


        /// <summary>
        /// Typed view of the base class's Sdt, cast to the login record.
        /// </summary>
        public SdtRepLogin sdt
        {
            get { 
                return (SdtRepLogin)Sdt;
            }

            set { 
                Sdt = value;
            }
        }

        /// <summary>
        /// The data-contract serializer does not run constructors. This hook creates an empty
        /// record before any member is set, so the setters have a target.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
            if ( sdt == null )
            {
                sdt = new SdtRepLogin() ;
            }
        }

        /// <summary>
        /// When StrCmp reports the held value equal to null, the hash is taken from base getHash
        /// and kept. Later reads reuse it until the setter replaces it.
        /// </summary>
        [DataMember(Name="gx_md5_hash", Order=40)]
        public string Hash
        {
           get { 
                   if ( StringUtil.StrCmp(md5Hash, null) == 0 )
                   {
                        md5Hash = base.getHash();
                   }
                   return md5Hash ;
           }

           set { 
                   md5Hash = value ;
           }
        }

        private string md5Hash;
    }

   /// <summary>
   /// Wraps one address row; only LogSrvCon is in the contract, so the state fields never appear in
   /// REST output.
   /// </summary>
   [DataContract(Name = @"RepLogin.Address", Namespace = "GAM")]
    public class SdtRepLogin_Address_RESTInterface : GxGenericCollectionItem<SdtRepLogin_Address>, System.Web.SessionState.IRequiresSessionState
    {
       public SdtRepLogin_Address_RESTInterface( ) : base()
       {
       }

       public SdtRepLogin_Address_RESTInterface( SdtRepLogin_Address psdt ) : base(psdt)
       {
       }

        [DataMember(Name="LogSrvCon", Order=0)]
        [GxSeudo()]
        public  string gxTpr_Logsrvcon
        {
           get { 
                   // Trailing blanks are trimmed on output. Writing goes through the row's setter,
                   // which sets Modified to 1.
                   return StringUtil.RTrim( sdt.gxTpr_Logsrvcon);
            }

           set {
                   sdt.gxTpr_Logsrvcon = value;
           }
        }


        /// <summary>
        /// Typed view of the base class's Sdt, cast to the address row.
        /// </summary>
        public SdtRepLogin_Address sdt
        {
            get { 
                return (SdtRepLogin_Address)Sdt;
            }

            set { 
                Sdt = value;
            }
        }

        /// <summary>
        /// Runs before deserialized members are assigned; it creates an empty address row so the
        /// LogSrvCon setter has a target.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
            if ( sdt == null )
            {
                sdt = new SdtRepLogin_Address() ;
            }
        }
    }
}
