/*
 * Holds one menu record of an application as a serializable object, keyed by RepId, AppId and
 * AppMnuId, with two child collections, Lng and Prop. Loading and messages go through a
 * transaction object that initialize attaches. Each data field has a _Z companion field, and Name
 * and Dsc also have _N null flags. Data moves in and out by three routes: XmlSerializer through
 * ToXml and FromXml, the runtime reader and writer through readxml and writexml, and ToJSON.
 * Changing a key property resets Mode to INS, clears every _Z value and marks each existing child
 * row INS.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using System.ServiceModel;
using Jalnora.Security;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlRoot and XmlType names make XmlSerializer read and write the record as an AppMenu
   /// element in the jalnora.security namespace. The two XmlInclude entries let it resolve the item
   /// types of the Lng and Prop arrays. IRequiresSessionState is the System.Web marker interface
   /// that asks for read and write session access when the object is used inside a request.
   /// </summary>
   [XmlRoot(ElementName="AppMenu")]
   [XmlType(TypeName="AppMenu" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtAppMenu_Language))]
   [XmlInclude(typeof(SdtAppMenu_Property))]
   [XmlSerializerFormat]
   [Serializable]
   public class SdtAppMenu : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// XML-facing view of the Lng collection. XmlSerializer writes it as an Lng element holding
      /// AppMenu.Language items and reads it back through the setter. It shares the
      /// gxTv_SdtAppMenu_Lng field with gxTpr_Lng, so both views see the same collection object.
      /// </summary>
      [XmlArrayItem(ElementName="AppMenu.Language" , Type= typeof(SdtAppMenu_Language), IsNullable=false)]
      [SoapElement(ElementName="Lng" )]
      [XmlArray(ElementName="Lng")]
      public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
      {
         // Reading the property creates an empty collection when none exists. After any read the
         // field is no longer null, so writexml and ToJSON then emit an Lng entry even if no row
         // was ever added.
         get {
            if ( gxTv_SdtAppMenu_Lng == null )
            {
               gxTv_SdtAppMenu_Lng = new GxSilentTrnGridCollection( context, "AppMenu.Language", "jalnora.security", "SdtAppMenu_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenu_Lng ;
         }
         // The value passed in replaces the field, whatever the null check just before it created,
         // so assigning null leaves the field null.
         set {
            if ( gxTv_SdtAppMenu_Lng == null )
            {
               gxTv_SdtAppMenu_Lng = new GxSilentTrnGridCollection( context, "AppMenu.Language", "jalnora.security", "SdtAppMenu_Language", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppMenu_Lng = value;
         }
      }

      /// <summary>
      /// Code-facing view of the same collection. It is hidden from XML and SOAP serialization so
      /// the collection is not emitted twice. Unlike the XML view, its setter assigns straight to
      /// the field.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public GxSilentTrnGridCollection gxTpr_Lng
      {
         get {
            if ( gxTv_SdtAppMenu_Lng == null )
            {
               gxTv_SdtAppMenu_Lng = new GxSilentTrnGridCollection( context, "AppMenu.Language", "jalnora.security", "SdtAppMenu_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenu_Lng ;
         }
         set {
            gxTv_SdtAppMenu_Lng = value;
         }
      }

      /// <summary>
      /// Dropping the collection returns the record to the state where writexml and ToJSON skip Lng
      /// entirely. The next read of either Lng property creates a new empty collection.
      /// </summary>
      public void gxTv_SdtAppMenu_Lng_SetNull()
      {
         gxTv_SdtAppMenu_Lng = null;
      }

      /// <summary>
      /// Tests the field itself, so a caller can check for presence without the getter's side
      /// effect of creating an empty collection.
      /// </summary>
      public bool gxTv_SdtAppMenu_Lng_IsNull()
      {
         if ( gxTv_SdtAppMenu_Lng == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Same pattern as Lng, for the Prop child collection. The XML element is Prop with
      /// AppMenu.Property items, created on first read and shared with gxTpr_Prop through
      /// gxTv_SdtAppMenu_Prop.
      /// </summary>
      [XmlArray(ElementName="Prop")]
      [XmlArrayItem(ElementName="AppMenu.Property" , Type= typeof(SdtAppMenu_Property), IsNullable=false)]
      [SoapElement(ElementName="Prop" )]
      public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtAppMenu_Prop == null )
            {
               gxTv_SdtAppMenu_Prop = new GxSilentTrnGridCollection( context, "AppMenu.Property", "jalnora.security", "SdtAppMenu_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenu_Prop ;
         }
         set {
            if ( gxTv_SdtAppMenu_Prop == null )
            {
               gxTv_SdtAppMenu_Prop = new GxSilentTrnGridCollection( context, "AppMenu.Property", "jalnora.security", "SdtAppMenu_Property", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppMenu_Prop = value;
         }
      }

      /// <summary>
      /// Code-facing Prop view, excluded from XML and SOAP so that only the array view above is
      /// serialized.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public GxSilentTrnGridCollection gxTpr_Prop
      {
         get {
            if ( gxTv_SdtAppMenu_Prop == null )
            {
               gxTv_SdtAppMenu_Prop = new GxSilentTrnGridCollection( context, "AppMenu.Property", "jalnora.security", "SdtAppMenu_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenu_Prop ;
         }
         set {
            gxTv_SdtAppMenu_Prop = value;
         }
      }

      /// <summary>
      /// Setting Prop back to null makes writexml and ToJSON leave out the Prop entry until
      /// something reads the property again.
      /// </summary>
      public void gxTv_SdtAppMenu_Prop_SetNull()
      {
         gxTv_SdtAppMenu_Prop = null;
      }

      /// <summary>
      /// Reads the field directly, so calling it never creates a collection.
      /// </summary>
      public bool gxTv_SdtAppMenu_Prop_IsNull()
      {
         if ( gxTv_SdtAppMenu_Prop == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Parameterless constructor used by XmlSerializer, including for the temporary object in
      /// FromXml. It only fills strings with empty text and dates with DateTime.MinValue. It sets
      /// no context and does not call initialize, so no transaction is attached, and the update
      /// date stays at MinValue instead of the current time that initialize uses.
      /// </summary>
      public SdtAppMenu( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppMenu_Appmnuguid = "";

         gxTv_SdtAppMenu_Appmnutoken = "";

         gxTv_SdtAppMenu_Appmnuname = "";

         gxTv_SdtAppMenu_Appmnudsc = "";

         gxTv_SdtAppMenu_Appmnucredate = DateTime.MinValue;

         gxTv_SdtAppMenu_Appmnucreuser = "";

         gxTv_SdtAppMenu_Appmnuupddate = DateTime.MinValue;

         gxTv_SdtAppMenu_Appmnuupduser = "";

         gxTv_SdtAppMenu_Mode = "";

         gxTv_SdtAppMenu_Appmnuguid_Z = "";

         gxTv_SdtAppMenu_Appmnutoken_Z = "";

         gxTv_SdtAppMenu_Appmnuname_Z = "";

         gxTv_SdtAppMenu_Appmnudsc_Z = "";

         gxTv_SdtAppMenu_Appmnucredate_Z = DateTime.MinValue;

         gxTv_SdtAppMenu_Appmnucreuser_Z = "";

         gxTv_SdtAppMenu_Appmnuupddate_Z = DateTime.MinValue;

         gxTv_SdtAppMenu_Appmnuupduser_Z = "";
      }

      /// <summary>
      /// Constructor for normal use. The context must be set before initialize, because initialize
      /// passes it to the transaction lookup and to the current-time call for the update date.
      /// </summary>
      public SdtAppMenu( IGxContext context )
      {
         this.context = context;
         // The calling assembly is captured before initialize runs, because initialize hands it to
         // ClassLoader.FindInstance to locate the transaction class. Assembly.GetCallingAssembly
         // reports the assembly of the method that called this constructor.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by every instance of the class. Nothing in this class adds entries to it.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Creates the map on first use and looks up the given name. Hashtable returns null for a
      /// missing key, so any name not in the map yields null.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// Hands the three key values to the transaction attached by initialize, in the order RepId,
      /// AppId, AppMnuId that GetBCKey and the PK metadata also use. Only the context constructor
      /// runs initialize, so an object built with the parameterless constructor has no transaction
      /// set by this class. Load returns nothing itself. GetMessages reads from the same
      /// transaction object.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV131AppId ,
                        long AV604AppMnuId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[]{ AV1RepId, AV131AppId, AV604AppMnuId});
         return  ;
      }

      /// <summary>
      /// Describes the key as name and CLR type pairs, one row per key part. RepId is int while
      /// AppId and AppMnuId are long, matching the backing fields and the argument types of Load.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId",typeof(int)}, new Object[]{"AppId",typeof(long)}, new Object[]{"AppMnuId",typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection of Messages.Message objects,
      /// one per entry, keeping each entry's id, text and type. An empty list gives an empty
      /// collection.
      /// </summary>
      public override GeneXus.Utils.IGxCollection GetMessages( )
      {
         short mId ;
         IGxCollection msgs ;
         SdtMessages_Message m1 ;
         msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL") ;
         IGxSilentTrn mBC = getTransaction() ;
         msglist msgList = mBC.GetMessages() ;
         // The list is read 1-based, so items 1 through ItemCount are copied. With ItemCount 3 the
         // loop runs for mId 1, 2 and 3 and stops when mId reaches 4. The counter is a short, as
         // is the cast on each increment.
         mId = 1 ;
         while ( mId <= msgList.ItemCount )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msgList.getItemValue(mId) ;
            m1.gxTpr_Description = msgList.getItemText(mId) ;
            m1.gxTpr_Type = msgList.getItemType(mId) ;
            msgs.Add(m1, 0);
            mId = (short)(mId+1) ;
         }
         return msgs ;
      }

      /// <summary>
      /// Returns fixed descriptive properties: the record name, the three key fields and which of
      /// them is assigned (AppMnuId), and the child levels Language and Property in the same order
      /// as the Lng and Prop collections. It also gives the foreign key RepId plus AppId and allows
      /// insert, update and delete. The list values are JSON text stored as plain strings.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties() ;
         metadata.Set("Name", "AppMenu");
         metadata.Set("BT", "AppMenu");
         metadata.Set("PK", "[ \"RepId\",\"AppId\",\"AppMnuId\" ]");
         metadata.Set("PKAssigned", "[ \"AppMnuId\" ]");
         metadata.Set("Levels", "[ \"Language\",\"Property\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return  metadata ;
      }

      /// <summary>
      /// Cache of the stateless serializers, keyed by the pair of object type and namespace.
      /// Hashtable.Synchronized wraps the table so that calls from several threads go through its
      /// lock.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes this object with XmlSerializer and returns the text. includeHeader controls
      /// whether the XML declaration is written, and sNameSpace becomes the default namespace. With
      /// includeState the whole object is written, child collections included. Without it, the Lng
      /// and Prop arrays, Mode, Initialized and every XML-visible _Z and _N member are hidden.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         XmlSerializer serializer ;
         XmlAttributeOverrides overrides ;
         XmlAttributes attributes ;
         if ( ! includeState )
         {
            // Each listed member is marked XmlIgnore for this serializer only. The overrides match
            // members by name, so each string must equal a public property name of this class.
            overrides = new XmlAttributeOverrides();
            attributes = new XmlAttributes();
            attributes.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", attributes);
            overrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", attributes);
            overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add(this.GetType(), "gxTpr_Repid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuguid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnutoken_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuname_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnudsc_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuseropt_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnucredate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnucreuser_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuupddate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuupduser_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnuname_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Appmnudsc_N", attributes);
            // A serializer built with overrides is not reused by the framework on its own, so the
            // stateless one is built once per type and namespace pair and stored. The overrides
            // are identical on every call, which is why they are not part of the key.
            serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( serializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), overrides, new Type[] {}, null, sNameSpace);
         }
         else
         {
            // The plain type-and-namespace constructor is one of the XmlSerializer constructors
            // whose generated code the framework caches itself, so no local cache is kept for the
            // full form.
            serializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         XmlWriter writer;
         XmlSerializerNamespaces ns;
         StreamReader sr;
         XmlWriterSettings settings = new XmlWriterSettings();
         // OmitXmlDeclaration is the inverse of includeHeader, so passing false drops the leading
         // declaration line.
         settings.OmitXmlDeclaration = !includeHeader;
         writer = XmlWriter.Create(stream, settings);
         ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace of the output, so
         // elements are written without a prefix.
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize( writer ,  this, ns);
         // The serializer writes into the memory stream. The stream is rewound to its start so the
         // StreamReader reads back everything written.
         stream.Seek(0, SeekOrigin.Begin);
         sr = new StreamReader( stream);
         string xml = sr.ReadToEnd();
         stream.Close();
         return  xml ;
      }

      /// <summary>
      /// Blank or whitespace-only input returns at once and leaves every field as it was. A null s
      /// throws on Trim. The namespace is fixed to jalnora.security whatever name is passed.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
            return ;
         SdtAppMenu deserialized;
         XmlSerializer serializer;
         StringReader sr;
         serializer = new XmlSerializer(this.GetType(), "jalnora.security");
         sr = new StringReader(s);
         // Deserialization builds a separate object through the parameterless constructor, and its
         // values are then copied across. This instance therefore keeps its own context and
         // transaction.
         deserialized = (SdtAppMenu)(serializer.Deserialize(sr));
         sr.Close();
         // Keys are copied first. If a key differs from the current one, its setter switches Mode
         // to INS, clears the _Z values and marks the existing child rows INS. The later
         // assignments of Lng, Prop, Mode and every _Z field then overwrite those changes with the
         // deserialized values. Moving the key lines below them would leave Mode at INS and the _Z
         // values cleared.
         gxTpr_Repid = deserialized.gxTpr_Repid;
         gxTpr_Appid = deserialized.gxTpr_Appid;
         gxTpr_Appmnuid = deserialized.gxTpr_Appmnuid;
         gxTpr_Appmnuguid = deserialized.gxTpr_Appmnuguid;
         gxTpr_Appmnutoken = deserialized.gxTpr_Appmnutoken;
         // The Name and Dsc setters reset their _N flags to 0. The _N values copied at the end
         // then restore the flags that came with the XML.
         gxTpr_Appmnuname = deserialized.gxTpr_Appmnuname;
         gxTpr_Appmnudsc = deserialized.gxTpr_Appmnudsc;
         gxTpr_Appmnuseropt = deserialized.gxTpr_Appmnuseropt;
         // The collection objects are taken over from the deserialized copy rather than merged, so
         // any rows this object held are replaced.
         gxTpr_Lng = deserialized.gxTpr_Lng;
         gxTpr_Prop = deserialized.gxTpr_Prop;
         gxTpr_Appmnucredate = deserialized.gxTpr_Appmnucredate;
         gxTpr_Appmnucreuser = deserialized.gxTpr_Appmnucreuser;
         gxTpr_Appmnuupddate = deserialized.gxTpr_Appmnuupddate;
         gxTpr_Appmnuupduser = deserialized.gxTpr_Appmnuupduser;
         gxTpr_Mode = deserialized.gxTpr_Mode;
         gxTpr_Initialized = deserialized.gxTpr_Initialized;
         gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
         gxTpr_Appid_Z = deserialized.gxTpr_Appid_Z;
         gxTpr_Appmnuid_Z = deserialized.gxTpr_Appmnuid_Z;
         gxTpr_Appmnuguid_Z = deserialized.gxTpr_Appmnuguid_Z;
         gxTpr_Appmnutoken_Z = deserialized.gxTpr_Appmnutoken_Z;
         gxTpr_Appmnuname_Z = deserialized.gxTpr_Appmnuname_Z;
         gxTpr_Appmnudsc_Z = deserialized.gxTpr_Appmnudsc_Z;
         gxTpr_Appmnuseropt_Z = deserialized.gxTpr_Appmnuseropt_Z;
         gxTpr_Appmnucredate_Z = deserialized.gxTpr_Appmnucredate_Z;
         gxTpr_Appmnucreuser_Z = deserialized.gxTpr_Appmnucreuser_Z;
         gxTpr_Appmnuupddate_Z = deserialized.gxTpr_Appmnuupddate_Z;
         gxTpr_Appmnuupduser_Z = deserialized.gxTpr_Appmnuupduser_Z;
         gxTpr_Appmnuname_N = deserialized.gxTpr_Appmnuname_N;
         gxTpr_Appmnudsc_N = deserialized.gxTpr_Appmnudsc_N;
         return  ;
      }

      /// <summary>
      /// Reads the record from the runtime XML reader, starting on the record's own element, whose
      /// name is kept in sTagName. It returns a positive status on success, the reader's own status
      /// when a read ends the input, or a negative count when an element is not recognized. When
      /// the reader reports the start element as simple, the loop is skipped and 1 is returned with
      /// no field changed.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short sStatus = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            // Moves to the first child. The loop runs until the reader is back on a node with the
            // record's name that is not a start element (NodeType 1 is an element), or until a
            // read returns a status of 0 or less.
            sStatus = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( sStatus > 0 ) )
            {
               // readOk records whether any branch in this pass consumed an element. The branches
               // are separate ifs, not else-ifs, so after one branch reads ahead, a later branch
               // can match the next element in the same pass, and several fields may be filled in
               // one pass.
               readOk = (short)(0);
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepId") )
               {
                  // Values go straight into the fields, not through the property setters. A new
                  // key read here therefore does not switch Mode to INS or clear the _Z values as
                  // the key setters would. Numbers are parsed from text with '.' as the decimal
                  // separator and then cast to the field type.
                  gxTv_SdtAppMenu_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppId") )
               {
                  gxTv_SdtAppMenu_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuId") )
               {
                  gxTv_SdtAppMenu_Appmnuid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuGUID") )
               {
                  gxTv_SdtAppMenu_Appmnuguid = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuToken") )
               {
                  gxTv_SdtAppMenu_Appmnutoken = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuName") )
               {
                  gxTv_SdtAppMenu_Appmnuname = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDsc") )
               {
                  gxTv_SdtAppMenu_Appmnudsc = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuSerOpt") )
               {
                  gxTv_SdtAppMenu_Appmnuseropt = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // A Lng element creates the collection if needed and lets it read its own rows.
               // When the element is simple and has no attributes, the collection is created but
               // left empty, so even an empty Lng in the input makes the field non-null.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Lng") )
               {
                  if ( gxTv_SdtAppMenu_Lng == null )
                  {
                     gxTv_SdtAppMenu_Lng = new GxSilentTrnGridCollection( context, "AppMenu.Language", "jalnora.security", "SdtAppMenu_Language", "Jalnora.Security.API.MySQL");
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     sStatus = ((GxSilentTrnGridCollection)gxTv_SdtAppMenu_Lng).readxml(oReader, "Lng");
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // Prop is read the same way as Lng, into the Property collection under the Prop
               // element name.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Prop") )
               {
                  if ( gxTv_SdtAppMenu_Prop == null )
                  {
                     gxTv_SdtAppMenu_Prop = new GxSilentTrnGridCollection( context, "AppMenu.Property", "jalnora.security", "SdtAppMenu_Property", "Jalnora.Security.API.MySQL");
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     sStatus = ((GxSilentTrnGridCollection)gxTv_SdtAppMenu_Prop).readxml(oReader, "Prop");
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuCreDate") )
               {
                  // The all-zero text and an xsi:nil attribute both map to DateTime.MinValue, the
                  // value writexml turns back into xsi:nil. Otherwise the text is cut at fixed
                  // 1-based positions of the yyyy-mm-ddThh:mm:ss form: year 1 to 4, month 6 to 7,
                  // day 9 to 10, hour 12 to 13, minute 15 to 16, second 18 to 19. Anything after
                  // position 19 is not read.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenu_Appmnucredate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppMenu_Appmnucredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuCreUser") )
               {
                  gxTv_SdtAppMenu_Appmnucreuser = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuUpdDate") )
               {
                  // Same nil, all-zero and fixed-position rules as the creation date, applied to
                  // the update date.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenu_Appmnuupddate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppMenu_Appmnuupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuUpdUser") )
               {
                  gxTv_SdtAppMenu_Appmnuupduser = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // Mode and Initialized are read like the other fields, so input that carries state
               // overwrites the record's current Mode.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppMenu_Mode = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppMenu_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // The _Z elements are read the same way as their plain counterparts, with the same
               // number parsing and, for the two _Z dates, the same date rules.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtAppMenu_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppId_Z") )
               {
                  gxTv_SdtAppMenu_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuId_Z") )
               {
                  gxTv_SdtAppMenu_Appmnuid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuGUID_Z") )
               {
                  gxTv_SdtAppMenu_Appmnuguid_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuToken_Z") )
               {
                  gxTv_SdtAppMenu_Appmnutoken_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuName_Z") )
               {
                  gxTv_SdtAppMenu_Appmnuname_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDsc_Z") )
               {
                  gxTv_SdtAppMenu_Appmnudsc_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuSerOpt_Z") )
               {
                  gxTv_SdtAppMenu_Appmnuseropt_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuCreDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenu_Appmnucredate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppMenu_Appmnucredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuCreUser_Z") )
               {
                  gxTv_SdtAppMenu_Appmnucreuser_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuUpdDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenu_Appmnuupddate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppMenu_Appmnuupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuUpdUser_Z") )
               {
                  gxTv_SdtAppMenu_Appmnuupduser_Z = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // The _N flags are stored as read. A flag of 1 from the input marks the value null
               // even when the text element before it held text.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuName_N") )
               {
                  gxTv_SdtAppMenu_Appmnuname_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDsc_N") )
               {
                  gxTv_SdtAppMenu_Appmnudsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = 1;
                  }
                  sStatus = oReader.Read();
               }
               // nOutParmCount counts passes of the loop. When a pass matches nothing, the error
               // text for the record and the raw XML of the unknown node are appended to the
               // context's SOAP error message, and the status becomes minus the pass count. For
               // example, an unknown element met on the third pass gives -3, which also ends the
               // loop because the status is no longer above 0.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  sStatus = (short)(nOutParmCount*-1);
               }
            }
         }
         return sStatus ;
      }

      /// <summary>
      /// Default overload, which writes the full form with state included.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// Writes the record as one element with a child element per field, in a fixed order. The
      /// data fields come first. When sIncludeState is true, the Lng and Prop collections, Mode,
      /// Initialized, the _Z values and the _N flags follow. With sIncludeState false, neither the
      /// collections nor the state fields are written.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1 ;
         // A blank element name or namespace falls back to AppMenu and jalnora.security.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "AppMenu";
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the start element. The marker is then stripped, and the rest is used for
         // the comparisons below. For example, "[*:nosend]jalnora.security" becomes
         // "jalnora.security" with no attribute written.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Integer fields are formatted by StringUtil.Str to a fixed width with no decimals and
         // then trimmed, so a RepId of 42 is written as 42. The widths are 9 for RepId and 12 for
         // the long fields.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Repid), 9, 0)));
         // Each child element gets its own xmlns attribute only when the enclosing namespace
         // differs from jalnora.security. This keeps every field in that namespace either way.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnuid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Strings are right-trimmed before writing, so trailing spaces are not sent, and a value
         // read back through readxml lacks them.
         oWriter.WriteElement("AppMnuGUID", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuToken", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnutoken));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuName", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuDsc", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnudsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuSerOpt", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnuseropt), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A date of DateTime.MinValue is written as an empty element with xsi:nil set to true and
         // its own declaration of the xsi prefix. Any other date is written as text.
         if ( DateTime.MinValue == gxTv_SdtAppMenu_Appmnucredate )
         {
            oWriter.WriteStartElement("AppMnuCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // The date text is built part by part in yyyy-mm-ddThh:mm:ss form. Each part becomes
            // trimmed text and is left-padded with zeros cut from a fixed string. For example, a
            // minute of 5 gives text of length 1, and Substring of "00" from 1 for 1 character
            // adds one 0, giving 05. A year of 987 takes one 0 from "0000" and becomes 0987. No
            // fractional seconds or zone are written.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenu_Appmnucredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppMnuCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppMnuCreUser", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnucreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( DateTime.MinValue == gxTv_SdtAppMenu_Appmnuupddate )
         {
            oWriter.WriteStartElement("AppMnuUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenu_Appmnuupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppMnuUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppMnuUpdUser", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The collections are written only when they exist. A null Lng or Prop is left out rather
         // than written as an empty element.
         if ( sIncludeState )
         {
            if ( gxTv_SdtAppMenu_Lng != null )
            {
               // When the record is already in jalnora.security, the collection receives the
               // "[*:nosend]" marker so that it does not declare the same namespace again.
               // Otherwise it gets the plain namespace and declares it.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppMenu_Lng).writexml(oWriter, "Lng", sNameSpace1);
            }
            if ( gxTv_SdtAppMenu_Prop != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppMenu_Prop).writexml(oWriter, "Prop", sNameSpace1);
            }
            // Mode and Initialized come after the collections, followed by the _Z values in the
            // same order as the data fields.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenu_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnuid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuGUID_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuToken_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnutoken_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuName_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuDsc_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnudsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuSerOpt_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnuseropt_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z dates follow the same nil-or-text rule and the same zero padding as the data
            // dates.
            if ( DateTime.MinValue == gxTv_SdtAppMenu_Appmnucredate_Z )
            {
               oWriter.WriteStartElement("AppMnuCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenu_Appmnucredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppMnuCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppMnuCreUser_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnucreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( DateTime.MinValue == gxTv_SdtAppMenu_Appmnuupddate_Z )
            {
               oWriter.WriteStartElement("AppMnuUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenu_Appmnuupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppMnuUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppMnuUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Appmnuupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are formatted with width 1, which fits the 0 and 1 that the Name and
            // Dsc setters and SetNull methods assign.
            oWriter.WriteElement("AppMnuName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnuname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Appmnudsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the record element opened at the start of the method.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Default overload, which includes state.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field as a property of the object's JSON form through the base class's
      /// AddObjectProperty. Unlike writexml, there is no nil case: every date, DateTime.MinValue
      /// included, is formatted as yyyy-mm-ddThh:mm:ss text. Strings are added without trimming.
      /// Lng and Prop are added only when not null, and they receive includeState so their rows
      /// follow the same choice. All scalar fields pass false.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtAppMenu_Repid, false);
         AddObjectProperty("AppId", gxTv_SdtAppMenu_Appid, false);
         AddObjectProperty("AppMnuId", gxTv_SdtAppMenu_Appmnuid, false);
         AddObjectProperty("AppMnuGUID", gxTv_SdtAppMenu_Appmnuguid, false);
         AddObjectProperty("AppMnuToken", gxTv_SdtAppMenu_Appmnutoken, false);
         AddObjectProperty("AppMnuName", gxTv_SdtAppMenu_Appmnuname, false);
         AddObjectProperty("AppMnuDsc", gxTv_SdtAppMenu_Appmnudsc, false);
         AddObjectProperty("AppMnuSerOpt", gxTv_SdtAppMenu_Appmnuseropt, false);
         if ( gxTv_SdtAppMenu_Lng != null )
         {
            AddObjectProperty("Lng", gxTv_SdtAppMenu_Lng, includeState);
         }
         if ( gxTv_SdtAppMenu_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtAppMenu_Prop, includeState);
         }
         // datetime_STZ holds a copy of the date being formatted. The padding steps match those in
         // writexml.
         datetime_STZ = gxTv_SdtAppMenu_Appmnucredate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("AppMnuCreDate", sDateCnv, false);
         AddObjectProperty("AppMnuCreUser", gxTv_SdtAppMenu_Appmnucreuser, false);
         datetime_STZ = gxTv_SdtAppMenu_Appmnuupddate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("AppMnuUpdDate", sDateCnv, false);
         AddObjectProperty("AppMnuUpdUser", gxTv_SdtAppMenu_Appmnuupduser, false);

         // Everything below is state and is left out when includeState is false.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppMenu_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtAppMenu_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtAppMenu_Repid_Z, false);
            AddObjectProperty("AppId_Z", gxTv_SdtAppMenu_Appid_Z, false);
            AddObjectProperty("AppMnuId_Z", gxTv_SdtAppMenu_Appmnuid_Z, false);
            AddObjectProperty("AppMnuGUID_Z", gxTv_SdtAppMenu_Appmnuguid_Z, false);
            AddObjectProperty("AppMnuToken_Z", gxTv_SdtAppMenu_Appmnutoken_Z, false);
            AddObjectProperty("AppMnuName_Z", gxTv_SdtAppMenu_Appmnuname_Z, false);
            AddObjectProperty("AppMnuDsc_Z", gxTv_SdtAppMenu_Appmnudsc_Z, false);
            AddObjectProperty("AppMnuSerOpt_Z", gxTv_SdtAppMenu_Appmnuseropt_Z, false);
            datetime_STZ = gxTv_SdtAppMenu_Appmnucredate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("AppMnuCreDate_Z", sDateCnv, false);
            AddObjectProperty("AppMnuCreUser_Z", gxTv_SdtAppMenu_Appmnucreuser_Z, false);
            datetime_STZ = gxTv_SdtAppMenu_Appmnuupddate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("AppMnuUpdDate_Z", sDateCnv, false);
            AddObjectProperty("AppMnuUpdUser_Z", gxTv_SdtAppMenu_Appmnuupduser_Z, false);
            AddObjectProperty("AppMnuName_N", gxTv_SdtAppMenu_Appmnuname_N, false);
            AddObjectProperty("AppMnuDsc_N", gxTv_SdtAppMenu_Appmnudsc_N, false);
         }
         return  ;
      }

      /// <summary>
      /// Key property. Assigning a value different from the current one switches Mode to INS,
      /// resets every _Z field to its empty value, and marks each existing child row of Lng and
      /// Prop with Mode INS and Modified 1. Assigning the same value only stores it. For example,
      /// with RepId at 5, assigning 5 leaves Mode as it is, while assigning 6 sets Mode to INS.
      /// </summary>
      [XmlElement(ElementName="RepId")]
      [SoapElement(ElementName="RepId" )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtAppMenu_Repid ;
         }

         set {
            if ( gxTv_SdtAppMenu_Repid != value )
            {
               gxTv_SdtAppMenu_Mode = "INS";
               this.gxTv_SdtAppMenu_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuguid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnutoken_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuname_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnudsc_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuseropt_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucredate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucreuser_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupddate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupduser_Z_SetNull( );
               // Only existing collections are walked, so a null Lng or Prop is skipped without
               // being created. Items are read 1-based up to Count with a short index, and each is
               // cast to its row type, so every item must be of that type or the cast throws.
               if ( gxTv_SdtAppMenu_Lng != null )
               {
                  GxSilentTrnGridCollection collectionlng = gxTv_SdtAppMenu_Lng;
                  short idx = 1;
                  while ( idx <= collectionlng.Count )
                  {
                     SdtAppMenu_Language currItemlng = (SdtAppMenu_Language)(((GxSilentTrnSdt)(collectionlng.Item(idx))));
                     currItemlng.gxTpr_Mode = "INS";
                     currItemlng.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
               if ( gxTv_SdtAppMenu_Prop != null )
               {
                  GxSilentTrnGridCollection collectionprop = gxTv_SdtAppMenu_Prop;
                  short idx = 1;
                  while ( idx <= collectionprop.Count )
                  {
                     SdtAppMenu_Property currItemprop = (SdtAppMenu_Property)(((GxSilentTrnSdt)(collectionprop.Item(idx))));
                     currItemprop.gxTpr_Mode = "INS";
                     currItemprop.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtAppMenu_Repid = value;
         }

      }

      /// <summary>
      /// Second key part, with the same reset on change as RepId: Mode INS, all _Z fields cleared,
      /// and every existing child row marked INS and modified.
      /// </summary>
      [XmlElement(ElementName="AppId")]
      [SoapElement(ElementName="AppId" )]
      public long gxTpr_Appid
      {
         get {
            return gxTv_SdtAppMenu_Appid ;
         }

         set {
            if ( gxTv_SdtAppMenu_Appid != value )
            {
               gxTv_SdtAppMenu_Mode = "INS";
               this.gxTv_SdtAppMenu_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuguid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnutoken_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuname_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnudsc_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuseropt_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucredate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucreuser_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupddate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupduser_Z_SetNull( );
               if ( gxTv_SdtAppMenu_Lng != null )
               {
                  GxSilentTrnGridCollection collectionlng = gxTv_SdtAppMenu_Lng;
                  short idx = 1;
                  while ( idx <= collectionlng.Count )
                  {
                     SdtAppMenu_Language currItemlng = (SdtAppMenu_Language)(((GxSilentTrnSdt)(collectionlng.Item(idx))));
                     currItemlng.gxTpr_Mode = "INS";
                     currItemlng.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
               if ( gxTv_SdtAppMenu_Prop != null )
               {
                  GxSilentTrnGridCollection collectionprop = gxTv_SdtAppMenu_Prop;
                  short idx = 1;
                  while ( idx <= collectionprop.Count )
                  {
                     SdtAppMenu_Property currItemprop = (SdtAppMenu_Property)(((GxSilentTrnSdt)(collectionprop.Item(idx))));
                     currItemprop.gxTpr_Mode = "INS";
                     currItemprop.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtAppMenu_Appid = value;
         }

      }

      /// <summary>
      /// Third key part, listed as the assigned key in GetMetadata. Changing it triggers the same
      /// reset as the other two key setters.
      /// </summary>
      [XmlElement(ElementName="AppMnuId")]
      [SoapElement(ElementName="AppMnuId" )]
      public long gxTpr_Appmnuid
      {
         get {
            return gxTv_SdtAppMenu_Appmnuid ;
         }

         set {
            if ( gxTv_SdtAppMenu_Appmnuid != value )
            {
               gxTv_SdtAppMenu_Mode = "INS";
               this.gxTv_SdtAppMenu_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuguid_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnutoken_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuname_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnudsc_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuseropt_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucredate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnucreuser_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupddate_Z_SetNull( );
               this.gxTv_SdtAppMenu_Appmnuupduser_Z_SetNull( );
               if ( gxTv_SdtAppMenu_Lng != null )
               {
                  GxSilentTrnGridCollection collectionlng = gxTv_SdtAppMenu_Lng;
                  short idx = 1;
                  while ( idx <= collectionlng.Count )
                  {
                     SdtAppMenu_Language currItemlng = (SdtAppMenu_Language)(((GxSilentTrnSdt)(collectionlng.Item(idx))));
                     currItemlng.gxTpr_Mode = "INS";
                     currItemlng.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
               if ( gxTv_SdtAppMenu_Prop != null )
               {
                  GxSilentTrnGridCollection collectionprop = gxTv_SdtAppMenu_Prop;
                  short idx = 1;
                  while ( idx <= collectionprop.Count )
                  {
                     SdtAppMenu_Property currItemprop = (SdtAppMenu_Property)(((GxSilentTrnSdt)(collectionprop.Item(idx))));
                     currItemprop.gxTpr_Mode = "INS";
                     currItemprop.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtAppMenu_Appmnuid = value;
         }

      }

      /// <summary>
      /// Plain field access with no reset, as for the other non-key fields. Only the three key
      /// setters touch Mode.
      /// </summary>
      [XmlElement(ElementName="AppMnuGUID")]
      [SoapElement(ElementName="AppMnuGUID" )]
      public string gxTpr_Appmnuguid
      {
         get {
            return gxTv_SdtAppMenu_Appmnuguid ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuguid = value;
         }

      }

      [XmlElement(ElementName="AppMnuToken")]
      [SoapElement(ElementName="AppMnuToken" )]
      public string gxTpr_Appmnutoken
      {
         get {
            return gxTv_SdtAppMenu_Appmnutoken ;
         }

         set {
            gxTv_SdtAppMenu_Appmnutoken = value;
         }

      }

      /// <summary>
      /// Assigning any value, the empty string included, clears the null flag. A name set to empty
      /// text is therefore not null, while one cleared with the SetNull method is.
      /// </summary>
      [XmlElement(ElementName="AppMnuName")]
      [SoapElement(ElementName="AppMnuName" )]
      public string gxTpr_Appmnuname
      {
         get {
            return gxTv_SdtAppMenu_Appmnuname ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuname_N = 0;
            gxTv_SdtAppMenu_Appmnuname = value;
         }

      }

      /// <summary>
      /// Marks the name null and blanks its text. It stays null until the setter or a direct write
      /// of AppMnuName_N changes the flag.
      /// </summary>
      public void gxTv_SdtAppMenu_Appmnuname_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuname_N = 1;
         gxTv_SdtAppMenu_Appmnuname = "";
         return  ;
      }

      /// <summary>
      /// Reports true when AppMnuName_N is set.
      /// </summary>
      public bool gxTv_SdtAppMenu_Appmnuname_IsNull( )
      {
         return (gxTv_SdtAppMenu_Appmnuname_N==1) ;
      }

      /// <summary>
      /// Same null-flag handling as AppMnuName: the setter clears AppMnuDsc_N, and SetNull sets it
      /// to 1 and empties the text.
      /// </summary>
      [XmlElement(ElementName="AppMnuDsc")]
      [SoapElement(ElementName="AppMnuDsc" )]
      public string gxTpr_Appmnudsc
      {
         get {
            return gxTv_SdtAppMenu_Appmnudsc ;
         }

         set {
            gxTv_SdtAppMenu_Appmnudsc_N = 0;
            gxTv_SdtAppMenu_Appmnudsc = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnudsc_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnudsc_N = 1;
         gxTv_SdtAppMenu_Appmnudsc = "";
         return  ;
      }

      /// <summary>
      /// True only when the flag is exactly 1. The flag can hold other values if written through
      /// gxTpr_Appmnudsc_N or readxml, and those values read as not null.
      /// </summary>
      public bool gxTv_SdtAppMenu_Appmnudsc_IsNull( )
      {
         return (gxTv_SdtAppMenu_Appmnudsc_N==1) ;
      }

      [XmlElement(ElementName="AppMnuSerOpt")]
      [SoapElement(ElementName="AppMnuSerOpt" )]
      public long gxTpr_Appmnuseropt
      {
         get {
            return gxTv_SdtAppMenu_Appmnuseropt ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuseropt = value;
         }

      }

      /// <summary>
      /// String form of the creation date used by XmlSerializer. DateTime.MinValue is reported as
      /// null, which with IsNullable=true is written as an xsi:nil element; other dates go through
      /// GxDatetimeString. On reading, null or GxDatetimeString.NullValue gives MinValue, and
      /// anything else goes to DateTime.Parse, which uses the current culture and throws on text it
      /// cannot read.
      /// </summary>
      [XmlElement(ElementName="AppMnuCreDate" , IsNullable=true)]
      [SoapElement(ElementName="AppMnuCreDate" )]
      public string gxTpr_Appmnucredate_Nullable
      {
         get {
            if ( gxTv_SdtAppMenu_Appmnucredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppMenu_Appmnucredate).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenu_Appmnucredate = (DateTime)(DateTime.MinValue);
            else
               gxTv_SdtAppMenu_Appmnucredate = DateTime.Parse(value);
         }
      }

      /// <summary>
      /// DateTime view of the same field for code. It is hidden from XML so that only the string
      /// form above is serialized.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appmnucredate
      {
         get {
            return gxTv_SdtAppMenu_Appmnucredate ;
         }

         set {
            gxTv_SdtAppMenu_Appmnucredate = value;
         }

      }

      [XmlElement(ElementName="AppMnuCreUser")]
      [SoapElement(ElementName="AppMnuCreUser" )]
      public string gxTpr_Appmnucreuser
      {
         get {
            return gxTv_SdtAppMenu_Appmnucreuser ;
         }

         set {
            gxTv_SdtAppMenu_Appmnucreuser = value;
         }

      }

      /// <summary>
      /// String view of the update date, with the same MinValue-to-null mapping and the same
      /// DateTime.Parse reading as the creation date.
      /// </summary>
      [XmlElement(ElementName="AppMnuUpdDate" , IsNullable=true)]
      [SoapElement(ElementName="AppMnuUpdDate" )]
      public string gxTpr_Appmnuupddate_Nullable
      {
         get {
            if ( gxTv_SdtAppMenu_Appmnuupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppMenu_Appmnuupddate).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenu_Appmnuupddate = (DateTime)(DateTime.MinValue);
            else
               gxTv_SdtAppMenu_Appmnuupddate = DateTime.Parse(value);
         }
      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appmnuupddate
      {
         get {
            return gxTv_SdtAppMenu_Appmnuupddate ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuupddate = value;
         }

      }

      [XmlElement(ElementName="AppMnuUpdUser")]
      [SoapElement(ElementName="AppMnuUpdUser" )]
      public string gxTpr_Appmnuupduser
      {
         get {
            return gxTv_SdtAppMenu_Appmnuupduser ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuupduser = value;
         }

      }

      /// <summary>
      /// Mode is a free string here. Within this class the key setters set it to INS and its
      /// SetNull method empties it. initialize sets INS on the transaction, not on this field.
      /// </summary>
      [XmlElement(ElementName="Mode")]
      [SoapElement(ElementName="Mode" )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppMenu_Mode ;
         }

         set {
            gxTv_SdtAppMenu_Mode = value;
         }

      }

      public void gxTv_SdtAppMenu_Mode_SetNull( )
      {
         gxTv_SdtAppMenu_Mode = "";
         return  ;
      }

      /// <summary>
      /// Always false, so an empty Mode is not reported as null.
      /// </summary>
      public bool gxTv_SdtAppMenu_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stored and serialized as state only. Its SetNull method sets it to 0.
      /// </summary>
      [XmlElement(ElementName="Initialized")]
      [SoapElement(ElementName="Initialized" )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppMenu_Initialized ;
         }

         set {
            gxTv_SdtAppMenu_Initialized = value;
         }

      }

      public void gxTv_SdtAppMenu_Initialized_SetNull( )
      {
         gxTv_SdtAppMenu_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z properties are plain accessors with no side effects. Their SetNull methods, which
      /// the key setters call, set 0 for numbers, empty text for strings and DateTime.MinValue for
      /// dates. Their IsNull methods always return false.
      /// </summary>
      [XmlElement(ElementName="RepId_Z")]
      [SoapElement(ElementName="RepId_Z" )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtAppMenu_Repid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Repid_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Repid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Repid_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppId_Z")]
      [SoapElement(ElementName="AppId_Z" )]
      public long gxTpr_Appid_Z
      {
         get {
            return gxTv_SdtAppMenu_Appid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appid_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appid_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuId_Z")]
      [SoapElement(ElementName="AppMnuId_Z" )]
      public long gxTpr_Appmnuid_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuid_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuid_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuGUID_Z")]
      [SoapElement(ElementName="AppMnuGUID_Z" )]
      public string gxTpr_Appmnuguid_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuguid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuguid_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuguid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuguid_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuToken_Z")]
      [SoapElement(ElementName="AppMnuToken_Z" )]
      public string gxTpr_Appmnutoken_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnutoken_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnutoken_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnutoken_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnutoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnutoken_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuName_Z")]
      [SoapElement(ElementName="AppMnuName_Z" )]
      public string gxTpr_Appmnuname_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuname_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuname_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuname_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuname_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuDsc_Z")]
      [SoapElement(ElementName="AppMnuDsc_Z" )]
      public string gxTpr_Appmnudsc_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnudsc_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnudsc_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnudsc_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnudsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnudsc_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuSerOpt_Z")]
      [SoapElement(ElementName="AppMnuSerOpt_Z" )]
      public long gxTpr_Appmnuseropt_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuseropt_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuseropt_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuseropt_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuseropt_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuseropt_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// XML string view of the _Z creation date, with the same MinValue-to-nil mapping and
      /// DateTime.Parse reading as the data dates. ToXml hides it when state is left out.
      /// </summary>
      [XmlElement(ElementName="AppMnuCreDate_Z" , IsNullable=true)]
      [SoapElement(ElementName="AppMnuCreDate_Z" )]
      public string gxTpr_Appmnucredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppMenu_Appmnucredate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppMenu_Appmnucredate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenu_Appmnucredate_Z = (DateTime)(DateTime.MinValue);
            else
               gxTv_SdtAppMenu_Appmnucredate_Z = DateTime.Parse(value);
         }
      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appmnucredate_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnucredate_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnucredate_Z = value;
         }

      }

      /// <summary>
      /// Resets the _Z creation date to DateTime.MinValue, which writexml then emits as an xsi:nil
      /// element.
      /// </summary>
      public void gxTv_SdtAppMenu_Appmnucredate_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnucredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnucredate_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuCreUser_Z")]
      [SoapElement(ElementName="AppMnuCreUser_Z" )]
      public string gxTpr_Appmnucreuser_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnucreuser_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnucreuser_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnucreuser_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnucreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnucreuser_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuUpdDate_Z" , IsNullable=true)]
      [SoapElement(ElementName="AppMnuUpdDate_Z" )]
      public string gxTpr_Appmnuupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppMenu_Appmnuupddate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppMenu_Appmnuupddate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenu_Appmnuupddate_Z = (DateTime)(DateTime.MinValue);
            else
               gxTv_SdtAppMenu_Appmnuupddate_Z = DateTime.Parse(value);
         }
      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appmnuupddate_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuupddate_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuupddate_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuupddate_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuupddate_Z_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuUpdUser_Z")]
      [SoapElement(ElementName="AppMnuUpdUser_Z" )]
      public string gxTpr_Appmnuupduser_Z
      {
         get {
            return gxTv_SdtAppMenu_Appmnuupduser_Z ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuupduser_Z = value;
         }

      }

      public void gxTv_SdtAppMenu_Appmnuupduser_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Raw access to the null flag of AppMnuName, bypassing the reset that the name setter
      /// performs. FromXml uses it to restore the flag after copying the name.
      /// </summary>
      [XmlElement(ElementName="AppMnuName_N")]
      [SoapElement(ElementName="AppMnuName_N" )]
      public short gxTpr_Appmnuname_N
      {
         get {
            return gxTv_SdtAppMenu_Appmnuname_N ;
         }

         set {
            gxTv_SdtAppMenu_Appmnuname_N = value;
         }

      }

      /// <summary>
      /// Sets the flag to 0, meaning not null. This is the opposite of
      /// gxTv_SdtAppMenu_Appmnuname_SetNull, which sets the flag to 1.
      /// </summary>
      public void gxTv_SdtAppMenu_Appmnuname_N_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnuname_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnuname_N_IsNull( )
      {
         return false ;
      }

      [XmlElement(ElementName="AppMnuDsc_N")]
      [SoapElement(ElementName="AppMnuDsc_N" )]
      public short gxTpr_Appmnudsc_N
      {
         get {
            return gxTv_SdtAppMenu_Appmnudsc_N ;
         }

         set {
            gxTv_SdtAppMenu_Appmnudsc_N = value;
         }

      }

      /// <summary>
      /// As with AppMnuName_N, this clears the flag to 0 and so marks the description as not null.
      /// </summary>
      public void gxTv_SdtAppMenu_Appmnudsc_N_SetNull( )
      {
         gxTv_SdtAppMenu_Appmnudsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Appmnudsc_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the string and date fields to their empty values and attaches a new transaction.
      /// The update date starts at the current time from the context, while the creation date and
      /// both _Z dates start at MinValue. Keys, Initialized, the _N flags and the collections are
      /// not touched here. The transaction is found by name, initialized, bound to this object with
      /// SetSDT, stored with setTransaction and put in INS mode.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppMenu_Appmnuguid = "";
         gxTv_SdtAppMenu_Appmnutoken = "";
         gxTv_SdtAppMenu_Appmnuname = "";
         gxTv_SdtAppMenu_Appmnudsc = "";
         gxTv_SdtAppMenu_Appmnucredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenu_Appmnucreuser = "";
         // Only this field starts at the current time. The parameterless constructor leaves it at
         // MinValue, so the two construction paths give different update dates.
         gxTv_SdtAppMenu_Appmnuupddate = (DateTime)( DateTimeUtil.Now( context));
         gxTv_SdtAppMenu_Appmnuupduser = "";
         gxTv_SdtAppMenu_Mode = "";
         gxTv_SdtAppMenu_Appmnuguid_Z = "";
         gxTv_SdtAppMenu_Appmnutoken_Z = "";
         gxTv_SdtAppMenu_Appmnuname_Z = "";
         gxTv_SdtAppMenu_Appmnudsc_Z = "";
         gxTv_SdtAppMenu_Appmnucredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenu_Appmnucreuser_Z = "";
         gxTv_SdtAppMenu_Appmnuupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenu_Appmnuupduser_Z = "";
         gxTv_SdtAppMenu_Appmnuseropt = 0;
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj ;
         // The context goes in the argument array, and the assembly captured by the constructor is
         // passed along. The result is cast to IGxSilentTrn, so the class found must implement
         // that interface.
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "appmenu",  "Jalnora.Security.API.MySQL.appmenu_bc", new Object[] {context}, constructorCallingAssembly);
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
         return  ;
      }

      /// <summary>
      /// Fields backing the properties. Numeric fields start at 0 until assigned.
      /// </summary>
      private short gxTv_SdtAppMenu_Initialized ;
      private short gxTv_SdtAppMenu_Appmnuname_N ;
      private short gxTv_SdtAppMenu_Appmnudsc_N ;
      /// <summary>
      /// readOk and nOutParmCount are working values of readxml kept on the instance.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private int gxTv_SdtAppMenu_Repid ;
      private int gxTv_SdtAppMenu_Repid_Z ;
      private long gxTv_SdtAppMenu_Appid ;
      private long gxTv_SdtAppMenu_Appmnuid ;
      private long gxTv_SdtAppMenu_Appmnuseropt ;
      private long gxTv_SdtAppMenu_Appid_Z ;
      private long gxTv_SdtAppMenu_Appmnuid_Z ;
      private long gxTv_SdtAppMenu_Appmnuseropt_Z ;
      private string gxTv_SdtAppMenu_Appmnuguid ;
      private string gxTv_SdtAppMenu_Appmnutoken ;
      private string gxTv_SdtAppMenu_Appmnuname ;
      private string gxTv_SdtAppMenu_Appmnudsc ;
      private string gxTv_SdtAppMenu_Mode ;
      private string gxTv_SdtAppMenu_Appmnuguid_Z ;
      private string gxTv_SdtAppMenu_Appmnutoken_Z ;
      private string gxTv_SdtAppMenu_Appmnuname_Z ;
      private string gxTv_SdtAppMenu_Appmnudsc_Z ;
      /// <summary>
      /// sTagName, sDateCnv and sNumToPad are working strings. sTagName holds the element name
      /// readxml started on. The other two hold the date text that writexml and ToJSON are
      /// building, so their values between calls carry no meaning.
      /// </summary>
      private string sTagName ;
      private string sDateCnv ;
      private string sNumToPad ;
      private DateTime gxTv_SdtAppMenu_Appmnucredate ;
      private DateTime gxTv_SdtAppMenu_Appmnuupddate ;
      private DateTime gxTv_SdtAppMenu_Appmnucredate_Z ;
      private DateTime gxTv_SdtAppMenu_Appmnuupddate_Z ;
      /// <summary>
      /// Copy of the date currently being formatted in ToJSON.
      /// </summary>
      private DateTime datetime_STZ ;
      private string gxTv_SdtAppMenu_Appmnucreuser ;
      private string gxTv_SdtAppMenu_Appmnuupduser ;
      private string gxTv_SdtAppMenu_Appmnucreuser_Z ;
      private string gxTv_SdtAppMenu_Appmnuupduser_Z ;
      /// <summary>
      /// Set by the context constructor and read by initialize when it locates the transaction. It
      /// stays null for objects built with the parameterless constructor.
      /// </summary>
      private Assembly constructorCallingAssembly ;
      /// <summary>
      /// Null until a Lng or Prop getter or readxml creates it, and writexml and ToJSON skip it
      /// while it is null. The ObjectCollection attribute names the row type each collection holds.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtAppMenu_Language ))]
      private GxSilentTrnGridCollection gxTv_SdtAppMenu_Lng=null ;
      [ObjectCollection(ItemType=typeof( SdtAppMenu_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtAppMenu_Prop=null ;

      /// <summary>
      /// Empty subclass of the Language row type that adds no members.
      /// </summary>
      public class gxTv_SdtAppMenu_Lng_SdtAppMenu_Language_80compatibility : SdtAppMenu_Language
      {
         public gxTv_SdtAppMenu_Lng_SdtAppMenu_Language_80compatibility( )
         {
         }
      }
      /// <summary>
      /// Empty subclass of the Property row type that adds no members.
      /// </summary>
      public class gxTv_SdtAppMenu_Prop_SdtAppMenu_Property_80compatibility : SdtAppMenu_Property
      {
         public gxTv_SdtAppMenu_Prop_SdtAppMenu_Property_80compatibility( )
         {
         }
      }

   }

}
