/*
 * Holds one application permission record, keyed by RepId, AppId and AppPrmGUID, with two child
 * collections, Lng and Prop, and moves it between memory, a bound transaction object, XML and
 * JSON. The context constructor runs initialize, which sets defaults and binds a transaction found
 * by name through ClassLoader; Load and GetMessages then work through that transaction. ToXml and
 * FromXml use XmlSerializer over the attributed gxTpr_ properties, while readxml, writexml and
 * ToJSON walk the same fields by hand. Changing a key property switches Mode to "INS", resets
 * every _Z field and marks every child item for insertion.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Reflection;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML;
using System.Web.SessionState;
using System.IO;
using System.ServiceModel;
using System.Xml;
namespace Jalnora.Security.API.MySQL {
   /// <summary>
   /// The XML attributes name the root element and the type AppPermission in the fixed namespace.
   /// XmlInclude registers the Language and Property item types, so XmlSerializer knows them when
   /// it meets them inside Lng and Prop. XmlSerializerFormat tells WCF to use XmlSerializer rather
   /// than the data contract serializer for this type. IRequiresSessionState is the ASP.NET marker
   /// interface for session access and adds no members.
   /// </summary>
   [XmlRoot(ElementName="AppPermission")]
   [XmlType(TypeName="AppPermission" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlInclude(typeof(SdtAppPermission_Language))]
   [XmlInclude(typeof(SdtAppPermission_Property))]
   [System.ServiceModel.XmlSerializerFormat]
   public class SdtAppPermission : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Returns the JSON name mapped to value from the shared static table, creating the table the
      /// first time it is needed; a key that is not in the table gives null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serves wherever no context is at hand, for instance XmlSerializer, which needs a public
      /// parameterless constructor and builds the temporary object in FromXml through it. It only
      /// sets the strings to empty and the dates to DateTime.MinValue. It neither calls initialize
      /// nor binds a transaction, so initialize's defaults, such as AppPrmDefType "R", are not
      /// applied here.
      /// </summary>
      public SdtAppPermission( )
      {
         gxTv_SdtAppPermission_Appprmguid = "";
         gxTv_SdtAppPermission_Appprmname = "";
         gxTv_SdtAppPermission_Appprmdsc = "";
         gxTv_SdtAppPermission_Appprmpgmname = "";
         gxTv_SdtAppPermission_Appprmpgmpar = "";
         gxTv_SdtAppPermission_Appprmdeftype = "";
         gxTv_SdtAppPermission_Appprmtokentypeguid = "";
         gxTv_SdtAppPermission_Appprmcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmcreuser = "";
         gxTv_SdtAppPermission_Appprmupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmupduser = "";
         gxTv_SdtAppPermission_Mode = "";
         gxTv_SdtAppPermission_Appprmguid_Z = "";
         gxTv_SdtAppPermission_Appprmname_Z = "";
         gxTv_SdtAppPermission_Appprmdsc_Z = "";
         gxTv_SdtAppPermission_Appprmpgmname_Z = "";
         gxTv_SdtAppPermission_Appprmpgmpar_Z = "";
         gxTv_SdtAppPermission_Appprmdeftype_Z = "";
         gxTv_SdtAppPermission_Appprmtokentypeguid_Z = "";
         gxTv_SdtAppPermission_Appprmcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmcreuser_Z = "";
         gxTv_SdtAppPermission_Appprmupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmupduser_Z = "";
      }

      /// <summary>
      /// constructorCallingAssembly has to be captured before initialize runs, because initialize
      /// passes it to ClassLoader.FindInstance to locate the transaction class.
      /// </summary>
      public SdtAppPermission( IGxContext context )
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Loads a stored record by its three key parts into this object through the bound
      /// transaction. The array order RepId, AppId, AppPrmGUID matches GetBCKey and the PK entry in
      /// GetMetadata, and the casts pin each value to the type listed there. The transaction comes
      /// from getTransaction, which initialize fills through setTransaction when the context
      /// constructor runs.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV131AppId ,
                        String AV596AppPrmGUID )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV131AppId,(String)AV596AppPrmGUID});
         return  ;
      }

      /// <summary>
      /// Describes the key as name-and-type pairs in the order Load sends them: RepId as int, AppId
      /// as long and AppPrmGUID as string. Keep this order in step with Load and with the PK entry
      /// in GetMetadata.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AppId", typeof(long)}, new Object[]{"AppPrmGUID", typeof(String)}}) ;
      }

      /// <summary>
      /// Copies the transaction's message list into a new Messages.Message collection, one
      /// SdtMessages_Message per entry, carrying its id, text and type. The source list is read
      /// from index 1 up to ItemCount inclusive, so an empty list gives an empty collection. Each
      /// call builds a fresh collection.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short dsIndex = 1;
         IGxCollection msgs;
         SdtMessages_Message m1;
         IGxSilentTrn obj;
         msglist msgList;
         obj = getTransaction();
         msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL") ;
         msgList = obj.GetMessages();
         // The index is a short counted from 1, matching the getItemValue, getItemText and
         // getItemType accessors. With three messages it visits 1, 2 and 3 and stops when it
         // reaches 4.
         while ( dsIndex <= msgList.ItemCount )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msgList.getItemValue(dsIndex);
            m1.gxTpr_Description = msgList.getItemText(dsIndex);
            m1.gxTpr_Type = msgList.getItemType(dsIndex);
            msgs.Add(m1, 0);
            dsIndex = (short)(dsIndex+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Returns a fixed description of the record: name, base table, primary key, the key part
      /// that is assigned (only AppPrmGUID), the child levels, the foreign keys and the allowed
      /// operations. The values are constant strings holding JSON-style arrays, built anew on each
      /// call.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "AppPermission");
         metadata.Set("BT", "AppPermission");
         // The PK list repeats the order of GetBCKey and Load. A change to the key has to be made
         // in all three places.
         metadata.Set("PK", "[ \"RepId\",\"AppId\",\"AppPrmGUID\" ]");
         metadata.Set("PKAssigned", "[ \"AppPrmGUID\" ]");
         // The two levels correspond to the Lng and Prop collections, whose item type names are
         // AppPermission.Language and AppPermission.Property.
         metadata.Set("Levels", "[ \"Language\",\"Property\" ]");
         // Three foreign keys are listed. The second maps this record's AppPrmCurEnvId onto the
         // name AppEnvId, so the referenced key is RepId, AppId and the value of AppPrmCurEnvId.
         // The other two use their own column names with an empty map.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppEnvId\" ],\"FKMap\":[ \"AppPrmCurEnvId-AppEnvId\" ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppPrmTokenTypeGUID\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Shared by all instances and threads, keyed by the pair of runtime type and namespace. It
      /// holds the serializers that ToXml builds with XmlAttributeOverrides, which the framework
      /// does not reuse on its own, so each pair is built once and then taken from the table. Two
      /// threads that both find no entry may each build one; the later store replaces the earlier,
      /// and both serializers work.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes this object with XmlSerializer into a string. includeHeader decides whether the
      /// XML declaration is written. includeState decides whether the collections, Mode,
      /// Initialized and every _Z and _N property are written. The root takes sNameSpace as its
      /// default namespace.
      /// </summary>
      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    String name ,
                                    String sNameSpace )
      {
         String sXml;
         System.Xml.Serialization.XmlSerializer ser;
         System.Xml.Serialization.XmlAttributeOverrides overrides;
         System.Xml.Serialization.XmlAttributes attrs;
         // Without state, each state-bearing public property is hidden with XmlIgnore through one
         // shared XmlAttributes object. The collections are hidden through their serialized
         // gxTpr_..._GxSilentTrnGridCollection properties, because gxTpr_Lng and gxTpr_Prop
         // already carry XmlIgnore. A property added later that should stay out of stateless XML
         // has to be added to this list.
         if ( ! includeState )
         {
            overrides = new System.Xml.Serialization.XmlAttributeOverrides();
            attrs = new System.Xml.Serialization.XmlAttributes();
            attrs.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", attrs);
            overrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", attrs);
            overrides.Add(this.GetType(), "gxTpr_Mode", attrs);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attrs);
            overrides.Add(this.GetType(), "gxTpr_Repid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmguid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmname_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmdsc_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcurenvid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcurenvorder_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmpgmname_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmpgmpar_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmdeftype_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmisgxauto_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmtokentypeguid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcredate_Z_Nullable", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcreuser_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmupddate_Z_Nullable", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmupduser_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmdsc_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcurenvid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcurenvorder_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmpgmname_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmpgmpar_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmtokentypeguid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcredate_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmcreuser_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmupddate_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appprmupduser_N", attrs);
            // The cache key leaves the overrides themselves out. This works because the list above
            // is the same on every call.
            ser = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( ser == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), overrides, new Type[0], null, sNameSpace);
         }
         else
         {
            // With state nothing is hidden, and the plain type-and-namespace constructor is used.
            // The framework caches serializers built this way itself, so no table is kept here.
            ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings sws = new XmlWriterSettings();
         // OmitXmlDeclaration is the inverse of includeHeader. Passing false gives XML that starts
         // directly at the root element.
         sws.OmitXmlDeclaration = !includeHeader;
         XmlWriter xw = XmlWriter.Create(stream, sws);
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements come
         // out without prefixes.
         ns.Add("", sNameSpace);
         ser.Serialize(xw, this, ns);
         // Writing leaves the stream positioned at its end, so it is rewound before the reader
         // copies the whole text out.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         sXml = sr.ReadToEnd();
         stream.Close();
         return sXml;
      }

      /// <summary>
      /// Replaces this object's values with those parsed from XML text. Text that is empty after
      /// trimming leaves the object unchanged. Otherwise a temporary object is deserialized, and
      /// its values are copied over through the public properties, so the property setters run.
      /// </summary>
      public override void FromXml( String s ,
                                    String name )
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         SdtAppPermission deserialized;
         // The namespace is fixed to "jalnora.security", not taken from a parameter. XML written
         // under another namespace will not bind to these properties.
         System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         // Malformed XML throws here, before any field of this object is touched, so a failed
         // parse leaves the current values in place.
         deserialized = (SdtAppPermission)deserializer.Deserialize(reader);
         reader.Close();
         // Order matters here. The key setters switch Mode to INS, clear the _Z fields and mark
         // child items whenever the value changes, and the plain setters reset the _N flags to 0.
         // Copying Mode, Initialized, the _Z values and the _N values afterwards overwrites those
         // side effects with the values read from the XML.
         gxTpr_Repid = deserialized.gxTpr_Repid;
         gxTpr_Appid = deserialized.gxTpr_Appid;
         gxTpr_Appprmguid = deserialized.gxTpr_Appprmguid;
         gxTpr_Appprmname = deserialized.gxTpr_Appprmname;
         gxTpr_Appprmdsc = deserialized.gxTpr_Appprmdsc;
         gxTpr_Appprmcurenvid = deserialized.gxTpr_Appprmcurenvid;
         gxTpr_Appprmcurenvorder = deserialized.gxTpr_Appprmcurenvorder;
         gxTpr_Appprmpgmname = deserialized.gxTpr_Appprmpgmname;
         gxTpr_Appprmpgmpar = deserialized.gxTpr_Appprmpgmpar;
         gxTpr_Appprmdeftype = deserialized.gxTpr_Appprmdeftype;
         gxTpr_Appprmisgxauto = deserialized.gxTpr_Appprmisgxauto;
         gxTpr_Appprmtokentypeguid = deserialized.gxTpr_Appprmtokentypeguid;
         // The collections are copied after the keys. Any INS marking done by the key setters
         // above therefore applies to the old collections, and the new ones keep the item modes
         // they were read with. Reading gxTpr_Lng on the temporary object creates an empty
         // collection when the XML had none, so this object ends with non-null Lng and Prop.
         gxTpr_Lng = deserialized.gxTpr_Lng;
         gxTpr_Prop = deserialized.gxTpr_Prop;
         // The dates arrive through the DateTime properties, which set AppPrmCreDate_N and
         // AppPrmUpdDate_N to 0. The _N copies further down restore those flags from the XML.
         gxTpr_Appprmcredate = deserialized.gxTpr_Appprmcredate;
         gxTpr_Appprmcreuser = deserialized.gxTpr_Appprmcreuser;
         gxTpr_Appprmupddate = deserialized.gxTpr_Appprmupddate;
         gxTpr_Appprmupduser = deserialized.gxTpr_Appprmupduser;
         gxTpr_Mode = deserialized.gxTpr_Mode;
         gxTpr_Initialized = deserialized.gxTpr_Initialized;
         gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
         gxTpr_Appid_Z = deserialized.gxTpr_Appid_Z;
         gxTpr_Appprmguid_Z = deserialized.gxTpr_Appprmguid_Z;
         gxTpr_Appprmname_Z = deserialized.gxTpr_Appprmname_Z;
         gxTpr_Appprmdsc_Z = deserialized.gxTpr_Appprmdsc_Z;
         gxTpr_Appprmcurenvid_Z = deserialized.gxTpr_Appprmcurenvid_Z;
         gxTpr_Appprmcurenvorder_Z = deserialized.gxTpr_Appprmcurenvorder_Z;
         gxTpr_Appprmpgmname_Z = deserialized.gxTpr_Appprmpgmname_Z;
         gxTpr_Appprmpgmpar_Z = deserialized.gxTpr_Appprmpgmpar_Z;
         gxTpr_Appprmdeftype_Z = deserialized.gxTpr_Appprmdeftype_Z;
         gxTpr_Appprmisgxauto_Z = deserialized.gxTpr_Appprmisgxauto_Z;
         gxTpr_Appprmtokentypeguid_Z = deserialized.gxTpr_Appprmtokentypeguid_Z;
         gxTpr_Appprmcredate_Z = deserialized.gxTpr_Appprmcredate_Z;
         gxTpr_Appprmcreuser_Z = deserialized.gxTpr_Appprmcreuser_Z;
         gxTpr_Appprmupddate_Z = deserialized.gxTpr_Appprmupddate_Z;
         gxTpr_Appprmupduser_Z = deserialized.gxTpr_Appprmupduser_Z;
         gxTpr_Appprmdsc_N = deserialized.gxTpr_Appprmdsc_N;
         gxTpr_Appprmcurenvid_N = deserialized.gxTpr_Appprmcurenvid_N;
         gxTpr_Appprmcurenvorder_N = deserialized.gxTpr_Appprmcurenvorder_N;
         gxTpr_Appprmpgmname_N = deserialized.gxTpr_Appprmpgmname_N;
         gxTpr_Appprmpgmpar_N = deserialized.gxTpr_Appprmpgmpar_N;
         gxTpr_Appprmtokentypeguid_N = deserialized.gxTpr_Appprmtokentypeguid_N;
         gxTpr_Appprmcredate_N = deserialized.gxTpr_Appprmcredate_N;
         gxTpr_Appprmcreuser_N = deserialized.gxTpr_Appprmcreuser_N;
         gxTpr_Appprmupddate_N = deserialized.gxTpr_Appprmupddate_N;
         gxTpr_Appprmupduser_N = deserialized.gxTpr_Appprmupduser_N;
         return  ;
      }

      /// <summary>
      /// Reads this record from a GeneXus XML reader positioned on its start tag. It fills the
      /// private fields directly, so no property side effects run. It returns a positive state on
      /// success and a negative pass count when an element is not recognised. An empty element
      /// (IsSimple not 0) returns 1 and leaves every field as it was.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     String sName )
      {
         // formState holds the last Read result. The loop stops once it falls to 0 or below, so a
         // failed read ends parsing.
         short formState = 1;
         // The outer element's name is remembered so that its closing tag can be recognised.
         sTagName = oReader.Name;
         if ( (oReader.IsSimple == 0) )
         {
            formState = oReader.Read();
            nOutParmCount = (short)(0);
            // Loops until the reader sits on a node named like the outer element whose NodeType is
            // not 1, or until formState is no longer positive. The branches below are plain ifs:
            // after one branch reads ahead, the later ones test the new node. Children that follow
            // the branch order can be taken in one pass, while a child that comes earlier in that
            // order waits for the next pass.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( formState > 0 ) )
            {
               // readOk is cleared at the start of each pass. A branch that matched while
               // formState was positive sets it to 1, and that is what tells a known element from
               // an unknown one.
               readOk = (short)(0);
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId") )
               {
                  // NumberUtil.Val reads the text with "." as the decimal separator, and the
                  // result is cast to the field type. The same pattern fills AppId,
                  // AppPrmCurEnvId, AppPrmCurEnvOrder, Initialized and every numeric _Z and _N
                  // field below.
                  gxTv_SdtAppPermission_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppId") )
               {
                  gxTv_SdtAppPermission_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmGUID") )
               {
                  // String elements are stored as read, with no trimming. writexml trims trailing
                  // blanks when it writes them back out.
                  gxTv_SdtAppPermission_Appprmguid = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmName") )
               {
                  gxTv_SdtAppPermission_Appprmname = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDsc") )
               {
                  gxTv_SdtAppPermission_Appprmdsc = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvId") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvOrder") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvorder = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmName") )
               {
                  gxTv_SdtAppPermission_Appprmpgmname = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmPar") )
               {
                  gxTv_SdtAppPermission_Appprmpgmpar = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDefType") )
               {
                  gxTv_SdtAppPermission_Appprmdeftype = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmIsGXAuto") )
               {
                  // Text equal under StrCmp to "true" or to "1" gives true; any other text,
                  // including an empty one, gives false. The conditional yields 1 or 0, and
                  // Convert.ToBoolean turns that into the bool.
                  gxTv_SdtAppPermission_Appprmisgxauto = (bool)(System.Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeGUID") )
               {
                  gxTv_SdtAppPermission_Appprmtokentypeguid = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // Lng is created when first needed, so the reader has a collection to fill. It uses
               // the same item type and namespace strings as the property getters.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Lng") )
               {
                  if ( gxTv_SdtAppPermission_Lng == null )
                  {
                     gxTv_SdtAppPermission_Lng = new GxSilentTrnGridCollection( context, "AppPermission.Language", "jalnora.security", "SdtAppPermission_Language", "Jalnora.Security.API.MySQL");
                  }
                  // The collection parses itself only when the element has content or attributes.
                  // An empty Lng element leaves the collection as it is but still counts as a
                  // match.
                  if ( (oReader.IsSimple == 0) || (oReader.AttributeCount>0) )
                  {
                     formState = ((GxSilentTrnGridCollection)gxTv_SdtAppPermission_Lng).readxml(oReader, "Lng");
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // Prop is read the same way as Lng, creating its collection on demand and
               // delegating only non-empty content.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Prop") )
               {
                  if ( gxTv_SdtAppPermission_Prop == null )
                  {
                     gxTv_SdtAppPermission_Prop = new GxSilentTrnGridCollection( context, "AppPermission.Property", "jalnora.security", "SdtAppPermission_Property", "Jalnora.Security.API.MySQL");
                  }
                  if ( (oReader.IsSimple == 0) || (oReader.AttributeCount>0) )
                  {
                     formState = ((GxSilentTrnGridCollection)gxTv_SdtAppPermission_Prop).readxml(oReader, "Prop");
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // A date of all zeros, or an element carrying xsi:nil, gives DateTime.MinValue.
               // writexml turns that value back into a nil element, so an empty date survives a
               // round trip.
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreDate") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppPermission_Appprmcredate = DateTime.MinValue;
                  }
                  else
                  {
                     // Other text is cut by 1-based position from the form YYYY-MM-DDTHH:MM:SS.
                     // The year starts at 1 and is 4 long; month, day, hour, minute and second
                     // start at 6, 9, 12, 15 and 18 and are 2 long each. This skips the separators
                     // at 5, 8, 11, 14 and 17, and anything after position 19 is not read.
                     gxTv_SdtAppPermission_Appprmcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreUser") )
               {
                  gxTv_SdtAppPermission_Appprmcreuser = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdDate") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppPermission_Appprmupddate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppPermission_Appprmupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdUser") )
               {
                  gxTv_SdtAppPermission_Appprmupduser = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppPermission_Mode = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // Initialized and Mode are read like any other field, so XML written with state
               // restores them. When these elements are absent, both keep their previous values.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppPermission_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // The _Z elements, and the _N elements after them, are taken whenever present,
               // whether or not the writer included state.
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtAppPermission_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppId_Z") )
               {
                  gxTv_SdtAppPermission_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmGUID_Z") )
               {
                  gxTv_SdtAppPermission_Appprmguid_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmName_Z") )
               {
                  gxTv_SdtAppPermission_Appprmname_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDsc_Z") )
               {
                  gxTv_SdtAppPermission_Appprmdsc_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvId_Z") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvOrder_Z") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvorder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmName_Z") )
               {
                  gxTv_SdtAppPermission_Appprmpgmname_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmPar_Z") )
               {
                  gxTv_SdtAppPermission_Appprmpgmpar_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDefType_Z") )
               {
                  gxTv_SdtAppPermission_Appprmdeftype_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmIsGXAuto_Z") )
               {
                  gxTv_SdtAppPermission_Appprmisgxauto_Z = (bool)(System.Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeGUID_Z") )
               {
                  gxTv_SdtAppPermission_Appprmtokentypeguid_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppPermission_Appprmcredate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppPermission_Appprmcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreUser_Z") )
               {
                  gxTv_SdtAppPermission_Appprmcreuser_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppPermission_Appprmupddate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppPermission_Appprmupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdUser_Z") )
               {
                  gxTv_SdtAppPermission_Appprmupduser_Z = oReader.Value;
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDsc_N") )
               {
                  gxTv_SdtAppPermission_Appprmdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvId_N") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCurEnvOrder_N") )
               {
                  gxTv_SdtAppPermission_Appprmcurenvorder_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmName_N") )
               {
                  gxTv_SdtAppPermission_Appprmpgmname_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmPar_N") )
               {
                  gxTv_SdtAppPermission_Appprmpgmpar_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeGUID_N") )
               {
                  gxTv_SdtAppPermission_Appprmtokentypeguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreDate_N") )
               {
                  gxTv_SdtAppPermission_Appprmcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmCreUser_N") )
               {
                  gxTv_SdtAppPermission_Appprmcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdDate_N") )
               {
                  gxTv_SdtAppPermission_Appprmupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmUpdUser_N") )
               {
                  gxTv_SdtAppPermission_Appprmupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( formState > 0 )
                  {
                     readOk = (short)(1);
                  }
                  formState = oReader.Read();
               }
               // nOutParmCount counts passes, not fields, because one pass may consume several
               // elements.
               nOutParmCount = (short)(nOutParmCount+1);
               // No branch matched in this pass. The outer tag name and the raw XML at the reader
               // are appended to context.sSOAPErrMsg, and formState becomes minus the pass count,
               // which also ends the loop. For example, an unknown element met on the third pass
               // makes the method return -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  formState = (short)(nOutParmCount*-1);
               }
            }
         }
         // On success this is the last positive Read result, not a fixed value.
         return formState ;
      }

      /// <summary>
      /// Writes with state by default, passing true to the four-argument overload.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     String sName ,
                                     String sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes this record as an element named sName, with children in a fixed order. The key and
      /// data fields come first. When sIncludeState is true, Lng, Prop, Mode, Initialized and all
      /// _Z and _N values follow. Strings are right-trimmed and numbers are written without
      /// padding. Unlike ToXml, nothing is hidden by attributes; the flag alone decides.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     String sName ,
                                     String sNameSpace ,
                                     bool sIncludeState )
      {
         String sNameSpace1;
         // A blank name or namespace falls back to "AppPermission" and "jalnora.security".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppPermission"  ;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security"  ;
         }
         oWriter.WriteStartElement(sName);
         // A namespace prefixed with "[*:nosend]" means the parent has already declared it. The
         // prefix of 10 characters is stripped and no xmlns attribute is written, e.g.
         // "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]")  == 0 )
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace) - 10));
         }
         else
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         // Str formats RepId with width 9 and no decimals, and Trim removes the padding, so 42 is
         // written as "42". AppId and AppPrmCurEnvId use width 12, and AppPrmCurEnvOrder uses
         // width 9.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Repid), 9, 0)));
         // Each child element gets its own xmlns only when the outer namespace differs from
         // "jalnora.security". The child names then still resolve to this type's namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmGUID", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmName", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmDsc", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmdsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmCurEnvId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmCurEnvOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvorder), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmPgmName", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmpgmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmPgmPar", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmpgmpar));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmDefType", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmdeftype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The flag is written through BoolToStr. readxml accepts only "true" or "1" as true when
         // reading it back.
         oWriter.WriteElement("AppPrmIsGXAuto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppPermission_Appprmisgxauto)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmTokenTypeGUID", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmtokentypeguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A date equal to DateTime.MinValue is written as an empty element with xsi:nil="true"
         // instead of date text. The element declares the xsi prefix on itself.
         if ( (DateTime.MinValue==gxTv_SdtAppPermission_Appprmcredate) )
         {
            oWriter.WriteStartElement("AppPrmCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Otherwise the date is assembled in sDateCnv as YYYY-MM-DDTHH:MM:SS. Each part is
            // trimmed and left-padded with zeros by prefixing part of "0000" or "00". Year 7 has
            // length 1, so Substring("0000", 1, 3) adds "000" and gives "0007". Month 3 gives
            // "03". A part already at full width gets no padding.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppPermission_Appprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppPrmCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // User names are written right-trimmed, so trailing blanks do not survive the round trip.
         oWriter.WriteElement("AppPrmCreUser", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( (DateTime.MinValue==gxTv_SdtAppPermission_Appprmupddate) )
         {
            oWriter.WriteStartElement("AppPrmUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppPermission_Appprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppPrmUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppPrmUpdUser", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Everything from here on is state. It is written only when sIncludeState is true, and
         // the three-argument overload passes true.
         if ( sIncludeState )
         {
            // A null collection writes nothing. An absent Lng element then leaves the reader's
            // collection unchanged.
            if ( gxTv_SdtAppPermission_Lng != null )
            {
               // When the outer element already uses the fixed namespace, the "[*:nosend]" prefix
               // is passed down so the collection does not repeat the xmlns declaration. Otherwise
               // the collection gets the plain namespace and declares it.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]" + "jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppPermission_Lng).writexml(oWriter, "Lng", sNameSpace1);
            }
            if ( gxTv_SdtAppPermission_Prop != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]" + "jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppPermission_Prop).writexml(oWriter, "Prop", sNameSpace1);
            }
            // Mode and Initialized follow the collections. readxml accepts these children in any
            // order.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppPermission_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmGUID_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmName_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmDsc_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCurEnvId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCurEnvOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvorder_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmPgmName_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmpgmname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmPgmPar_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmpgmpar_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmDefType_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmdeftype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmIsGXAuto_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppPermission_Appprmisgxauto_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenTypeGUID_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmtokentypeguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z dates follow the same rule as the main dates: a nil element for MinValue,
            // otherwise zero-padded text.
            if ( (DateTime.MinValue==gxTv_SdtAppPermission_Appprmcredate_Z) )
            {
               oWriter.WriteStartElement("AppPrmCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppPermission_Appprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppPrmCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppPrmCreUser_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtAppPermission_Appprmupddate_Z) )
            {
               oWriter.WriteStartElement("AppPrmUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppPermission_Appprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppPrmUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppPrmUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Appprmupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are written with width 1, which fits the values 0 and 1 that the
            // setters and SetNull methods store.
            oWriter.WriteElement("AppPrmDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmdsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCurEnvId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCurEnvOrder_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcurenvorder_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmPgmName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmpgmname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmPgmPar_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmpgmpar_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenTypeGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmtokentypeguid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Appprmupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened with sName at the start.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Builds the JSON form with state included.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to the JSON form through the base class's AddObjectProperty. Key and data
      /// fields come first. Lng and Prop follow when they are not null, and includeState is passed
      /// on to them. Mode, Initialized and the _Z and _N values are added only when includeState is
      /// true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtAppPermission_Repid, false);
         AddObjectProperty("AppId", gxTv_SdtAppPermission_Appid, false);
         AddObjectProperty("AppPrmGUID", gxTv_SdtAppPermission_Appprmguid, false);
         AddObjectProperty("AppPrmName", gxTv_SdtAppPermission_Appprmname, false);
         AddObjectProperty("AppPrmDsc", gxTv_SdtAppPermission_Appprmdsc, false);
         AddObjectProperty("AppPrmCurEnvId", gxTv_SdtAppPermission_Appprmcurenvid, false);
         AddObjectProperty("AppPrmCurEnvOrder", gxTv_SdtAppPermission_Appprmcurenvorder, false);
         AddObjectProperty("AppPrmPgmName", gxTv_SdtAppPermission_Appprmpgmname, false);
         AddObjectProperty("AppPrmPgmPar", gxTv_SdtAppPermission_Appprmpgmpar, false);
         AddObjectProperty("AppPrmDefType", gxTv_SdtAppPermission_Appprmdeftype, false);
         AddObjectProperty("AppPrmIsGXAuto", gxTv_SdtAppPermission_Appprmisgxauto, false);
         AddObjectProperty("AppPrmTokenTypeGUID", gxTv_SdtAppPermission_Appprmtokentypeguid, false);
         // A null collection is left out of the JSON entirely rather than written as empty.
         if ( gxTv_SdtAppPermission_Lng != null )
         {
            AddObjectProperty("Lng", gxTv_SdtAppPermission_Lng, includeState);
         }
         if ( gxTv_SdtAppPermission_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtAppPermission_Prop, includeState);
         }
         // Dates are written as text in the same padded YYYY-MM-DDTHH:MM:SS form as writexml, but
         // with no nil case: DateTime.MinValue becomes "0001-01-01T00:00:00", with year 1 padded
         // to "0001". datetime_STZ, sDateCnv and sNumToPad are instance scratch fields shared with
         // writexml.
         datetime_STZ = gxTv_SdtAppPermission_Appprmcredate;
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
         AddObjectProperty("AppPrmCreDate", sDateCnv, false);
         AddObjectProperty("AppPrmCreUser", gxTv_SdtAppPermission_Appprmcreuser, false);
         datetime_STZ = gxTv_SdtAppPermission_Appprmupddate;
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
         AddObjectProperty("AppPrmUpdDate", sDateCnv, false);
         AddObjectProperty("AppPrmUpdUser", gxTv_SdtAppPermission_Appprmupduser, false);
         // Without this block, the JSON carries only the data fields and the collections.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppPermission_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtAppPermission_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtAppPermission_Repid_Z, false);
            AddObjectProperty("AppId_Z", gxTv_SdtAppPermission_Appid_Z, false);
            AddObjectProperty("AppPrmGUID_Z", gxTv_SdtAppPermission_Appprmguid_Z, false);
            AddObjectProperty("AppPrmName_Z", gxTv_SdtAppPermission_Appprmname_Z, false);
            AddObjectProperty("AppPrmDsc_Z", gxTv_SdtAppPermission_Appprmdsc_Z, false);
            AddObjectProperty("AppPrmCurEnvId_Z", gxTv_SdtAppPermission_Appprmcurenvid_Z, false);
            AddObjectProperty("AppPrmCurEnvOrder_Z", gxTv_SdtAppPermission_Appprmcurenvorder_Z, false);
            AddObjectProperty("AppPrmPgmName_Z", gxTv_SdtAppPermission_Appprmpgmname_Z, false);
            AddObjectProperty("AppPrmPgmPar_Z", gxTv_SdtAppPermission_Appprmpgmpar_Z, false);
            AddObjectProperty("AppPrmDefType_Z", gxTv_SdtAppPermission_Appprmdeftype_Z, false);
            AddObjectProperty("AppPrmIsGXAuto_Z", gxTv_SdtAppPermission_Appprmisgxauto_Z, false);
            AddObjectProperty("AppPrmTokenTypeGUID_Z", gxTv_SdtAppPermission_Appprmtokentypeguid_Z, false);
            // The _Z dates in JSON also turn MinValue into "0001-01-01T00:00:00" rather than null.
            datetime_STZ = gxTv_SdtAppPermission_Appprmcredate_Z;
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
            AddObjectProperty("AppPrmCreDate_Z", sDateCnv, false);
            AddObjectProperty("AppPrmCreUser_Z", gxTv_SdtAppPermission_Appprmcreuser_Z, false);
            datetime_STZ = gxTv_SdtAppPermission_Appprmupddate_Z;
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
            AddObjectProperty("AppPrmUpdDate_Z", sDateCnv, false);
            AddObjectProperty("AppPrmUpdUser_Z", gxTv_SdtAppPermission_Appprmupduser_Z, false);
            // The _N flags go out as plain numbers, normally 0 or 1.
            AddObjectProperty("AppPrmDsc_N", gxTv_SdtAppPermission_Appprmdsc_N, false);
            AddObjectProperty("AppPrmCurEnvId_N", gxTv_SdtAppPermission_Appprmcurenvid_N, false);
            AddObjectProperty("AppPrmCurEnvOrder_N", gxTv_SdtAppPermission_Appprmcurenvorder_N, false);
            AddObjectProperty("AppPrmPgmName_N", gxTv_SdtAppPermission_Appprmpgmname_N, false);
            AddObjectProperty("AppPrmPgmPar_N", gxTv_SdtAppPermission_Appprmpgmpar_N, false);
            AddObjectProperty("AppPrmTokenTypeGUID_N", gxTv_SdtAppPermission_Appprmtokentypeguid_N, false);
            AddObjectProperty("AppPrmCreDate_N", gxTv_SdtAppPermission_Appprmcredate_N, false);
            AddObjectProperty("AppPrmCreUser_N", gxTv_SdtAppPermission_Appprmcreuser_N, false);
            AddObjectProperty("AppPrmUpdDate_N", gxTv_SdtAppPermission_Appprmupddate_N, false);
            AddObjectProperty("AppPrmUpdUser_N", gxTv_SdtAppPermission_Appprmupduser_N, false);
         }
         return  ;
      }

      /// <summary>
      /// RepId is part of the key. Assigning a different value makes Mode "INS", resets every _Z
      /// field, and sets every item in Lng and Prop to Mode "INS" with Modified 1. Assigning the
      /// same value changes nothing.
      /// </summary>
      [SoapElement( ElementName = "RepId" )]
      [XmlElement( ElementName = "RepId"   )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtAppPermission_Repid ;
         }

         set {
            // For example, with RepId 5, setting 5 again leaves Mode as it was, while setting 6
            // switches Mode to INS.
            if ( gxTv_SdtAppPermission_Repid != value )
            {
               gxTv_SdtAppPermission_Mode = "INS";
               this.gxTv_SdtAppPermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdsc_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvorder_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmpar_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdeftype_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmisgxauto_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmtokentypeguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcredate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupddate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupduser_Z_SetNull( );
               // Collections that were never created are skipped. Those present are walked from
               // index 1 to Count inclusive, so each existing child is marked.
               if ( gxTv_SdtAppPermission_Lng != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Lng;
                  SdtAppPermission_Language tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     // Each item is cast to the Language item type before its Mode and Modified
                     // are set.
                     tmpItem = ((SdtAppPermission_Language)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
               if ( gxTv_SdtAppPermission_Prop != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Prop;
                  SdtAppPermission_Property tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     // Property items get the same INS mode and Modified 1 as the Language items.
                     tmpItem = ((SdtAppPermission_Property)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
            }
            // The new value is stored after the resets, whichever branch ran.
            gxTv_SdtAppPermission_Repid = value;
         }

      }

      /// <summary>
      /// AppId follows the same rule as RepId. A change switches Mode to INS, resets the _Z fields
      /// and marks all child items, while assigning the same value leaves them untouched.
      /// </summary>
      [SoapElement( ElementName = "AppId" )]
      [XmlElement( ElementName = "AppId"   )]
      public long gxTpr_Appid
      {
         get {
            return gxTv_SdtAppPermission_Appid ;
         }

         set {
            if ( gxTv_SdtAppPermission_Appid != value )
            {
               gxTv_SdtAppPermission_Mode = "INS";
               this.gxTv_SdtAppPermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdsc_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvorder_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmpar_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdeftype_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmisgxauto_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmtokentypeguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcredate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupddate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupduser_Z_SetNull( );
               if ( gxTv_SdtAppPermission_Lng != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Lng;
                  SdtAppPermission_Language tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     tmpItem = ((SdtAppPermission_Language)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
               if ( gxTv_SdtAppPermission_Prop != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Prop;
                  SdtAppPermission_Property tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     tmpItem = ((SdtAppPermission_Property)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
            }
            gxTv_SdtAppPermission_Appid = value;
         }

      }

      /// <summary>
      /// AppPrmGUID is the third key part and the only one GetMetadata lists under PKAssigned.
      /// </summary>
      [SoapElement( ElementName = "AppPrmGUID" )]
      [XmlElement( ElementName = "AppPrmGUID"   )]
      public String gxTpr_Appprmguid
      {
         get {
            return gxTv_SdtAppPermission_Appprmguid ;
         }

         set {
            // The GUID is compared with StringUtil.StrCmp, so the reset runs only when StrCmp
            // reports a difference.
            if ( StringUtil.StrCmp(gxTv_SdtAppPermission_Appprmguid, value) != 0 )
            {
               gxTv_SdtAppPermission_Mode = "INS";
               this.gxTv_SdtAppPermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdsc_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcurenvorder_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmname_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmpgmpar_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmdeftype_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmisgxauto_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmtokentypeguid_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcredate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupddate_Z_SetNull( );
               this.gxTv_SdtAppPermission_Appprmupduser_Z_SetNull( );
               if ( gxTv_SdtAppPermission_Lng != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Lng;
                  SdtAppPermission_Language tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     tmpItem = ((SdtAppPermission_Language)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
               if ( gxTv_SdtAppPermission_Prop != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtAppPermission_Prop;
                  SdtAppPermission_Property tmpItem;
                  for ( short i = 1 ; i <= oCollection.Count ; i = (short)(i+1) )
                  {
                     tmpItem = ((SdtAppPermission_Property)(oCollection.Item(i))) ;
                     tmpItem.gxTpr_Mode = "INS";
                     tmpItem.gxTpr_Modified = 1;
                  }
               }
            }
            gxTv_SdtAppPermission_Appprmguid = value;
         }

      }

      /// <summary>
      /// AppPrmName has no _N flag and no side effects; the setter just stores the value.
      /// </summary>
      [SoapElement( ElementName = "AppPrmName" )]
      [XmlElement( ElementName = "AppPrmName"   )]
      public String gxTpr_Appprmname
      {
         get {
            return gxTv_SdtAppPermission_Appprmname ;
         }

         set {
            gxTv_SdtAppPermission_Appprmname = value;
         }

      }

      /// <summary>
      /// Setting AppPrmDsc, even to an empty string, clears its _N flag to 0. Only its SetNull
      /// method sets the flag to 1.
      /// </summary>
      [SoapElement( ElementName = "AppPrmDsc" )]
      [XmlElement( ElementName = "AppPrmDsc"   )]
      public String gxTpr_Appprmdsc
      {
         get {
            return gxTv_SdtAppPermission_Appprmdsc ;
         }

         set {
            gxTv_SdtAppPermission_Appprmdsc_N = 0;
            gxTv_SdtAppPermission_Appprmdsc = value;
         }

      }

      /// <summary>
      /// Marks the description as null by setting the flag to 1 and emptying the text. IsNull reads
      /// only the flag, so an empty description set through the property does not count as null.
      /// </summary>
      public void gxTv_SdtAppPermission_Appprmdsc_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmdsc_N = 1;
         gxTv_SdtAppPermission_Appprmdsc = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmdsc_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmdsc_N==1) ;
      }

      /// <summary>
      /// The current environment id uses the same pairing. The setter clears _N, while SetNull sets
      /// it to 1 and stores 0, so 0 with flag 1 means null and 0 with flag 0 is a real 0.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCurEnvId" )]
      [XmlElement( ElementName = "AppPrmCurEnvId"   )]
      public long gxTpr_Appprmcurenvid
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvid ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvid_N = 0;
            gxTv_SdtAppPermission_Appprmcurenvid = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvid_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvid_N = 1;
         gxTv_SdtAppPermission_Appprmcurenvid = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvid_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmcurenvid_N==1) ;
      }

      /// <summary>
      /// AppPrmCurEnvOrder is an int with the same null-flag handling as AppPrmCurEnvId.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCurEnvOrder" )]
      [XmlElement( ElementName = "AppPrmCurEnvOrder"   )]
      public int gxTpr_Appprmcurenvorder
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvorder ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvorder_N = 0;
            gxTv_SdtAppPermission_Appprmcurenvorder = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvorder_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvorder_N = 1;
         gxTv_SdtAppPermission_Appprmcurenvorder = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvorder_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmcurenvorder_N==1) ;
      }

      /// <summary>
      /// AppPrmPgmName, and AppPrmPgmPar below it, keep the same setter and SetNull pairing: a set
      /// clears the flag, while SetNull sets it and empties the text.
      /// </summary>
      [SoapElement( ElementName = "AppPrmPgmName" )]
      [XmlElement( ElementName = "AppPrmPgmName"   )]
      public String gxTpr_Appprmpgmname
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmname ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmname_N = 0;
            gxTv_SdtAppPermission_Appprmpgmname = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmname_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmname_N = 1;
         gxTv_SdtAppPermission_Appprmpgmname = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmname_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmpgmname_N==1) ;
      }

      [SoapElement( ElementName = "AppPrmPgmPar" )]
      [XmlElement( ElementName = "AppPrmPgmPar"   )]
      public String gxTpr_Appprmpgmpar
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmpar ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmpar_N = 0;
            gxTv_SdtAppPermission_Appprmpgmpar = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmpar_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmpar_N = 1;
         gxTv_SdtAppPermission_Appprmpgmpar = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmpar_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmpgmpar_N==1) ;
      }

      /// <summary>
      /// AppPrmDefType has no null flag. initialize gives it "R", while the parameterless
      /// constructor leaves it empty.
      /// </summary>
      [SoapElement( ElementName = "AppPrmDefType" )]
      [XmlElement( ElementName = "AppPrmDefType"   )]
      public String gxTpr_Appprmdeftype
      {
         get {
            return gxTv_SdtAppPermission_Appprmdeftype ;
         }

         set {
            gxTv_SdtAppPermission_Appprmdeftype = value;
         }

      }

      /// <summary>
      /// AppPrmIsGXAuto has no null flag. initialize sets it to true, while an object from the
      /// parameterless constructor starts with false, the bool default.
      /// </summary>
      [SoapElement( ElementName = "AppPrmIsGXAuto" )]
      [XmlElement( ElementName = "AppPrmIsGXAuto"   )]
      public bool gxTpr_Appprmisgxauto
      {
         get {
            return gxTv_SdtAppPermission_Appprmisgxauto ;
         }

         set {
            gxTv_SdtAppPermission_Appprmisgxauto = value;
         }

      }

      /// <summary>
      /// Used by the third foreign key in GetMetadata together with RepId and AppId. Its null flag
      /// behaves like the description's.
      /// </summary>
      [SoapElement( ElementName = "AppPrmTokenTypeGUID" )]
      [XmlElement( ElementName = "AppPrmTokenTypeGUID"   )]
      public String gxTpr_Appprmtokentypeguid
      {
         get {
            return gxTv_SdtAppPermission_Appprmtokentypeguid ;
         }

         set {
            gxTv_SdtAppPermission_Appprmtokentypeguid_N = 0;
            gxTv_SdtAppPermission_Appprmtokentypeguid = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmtokentypeguid_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmtokentypeguid_N = 1;
         gxTv_SdtAppPermission_Appprmtokentypeguid = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmtokentypeguid_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmtokentypeguid_N==1) ;
      }

      /// <summary>
      /// An empty subclass of the Language item type that adds no members and no behavior.
      /// </summary>
      public class gxTv_SdtAppPermission_Lng_SdtAppPermission_Language_80compatibility : SdtAppPermission_Language
      {
         public gxTv_SdtAppPermission_Lng_SdtAppPermission_Language_80compatibility( )
         {
         }
      }
      /// <summary>
      /// The XML-serialized view of Lng. XmlArray names the wrapper element Lng and each item
      /// AppPermission.Language. The getter creates an empty collection when none exists, so
      /// serializing a new object writes an empty Lng wrapper rather than leaving it out.
      /// </summary>
      [  SoapElement( ElementName = "Lng" )]
      [  XmlArray( ElementName = "Lng"  )]
      [XmlArrayItemAttribute(Type= typeof( SdtAppPermission_Language ), ElementName = "AppPermission.Language" , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtAppPermission_Lng == null )
            {
               gxTv_SdtAppPermission_Lng = new GxSilentTrnGridCollection( context, "AppPermission.Language", "jalnora.security", "SdtAppPermission_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppPermission_Lng ;
         }

         set {
            if ( gxTv_SdtAppPermission_Lng == null )
            {
               gxTv_SdtAppPermission_Lng = new GxSilentTrnGridCollection( context, "AppPermission.Language", "jalnora.security", "SdtAppPermission_Language", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppPermission_Lng = value;
         }

      }

      /// <summary>
      /// The view of the same field that code uses, hidden from serializers. Reading it creates the
      /// collection, so after any read gxTv_SdtAppPermission_Lng_IsNull returns false.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public GxSilentTrnGridCollection gxTpr_Lng
      {
         get {
            if ( gxTv_SdtAppPermission_Lng == null )
            {
               gxTv_SdtAppPermission_Lng = new GxSilentTrnGridCollection( context, "AppPermission.Language", "jalnora.security", "SdtAppPermission_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppPermission_Lng ;
         }

         set {
            gxTv_SdtAppPermission_Lng = value;
         }

      }

      /// <summary>
      /// Drops the collection. writexml and ToJSON then write no Lng, and the next read of
      /// gxTpr_Lng creates a fresh empty one.
      /// </summary>
      public void gxTv_SdtAppPermission_Lng_SetNull( )
      {
         gxTv_SdtAppPermission_Lng = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly rather than the property, so the check does not create the
      /// collection as a side effect.
      /// </summary>
      public bool gxTv_SdtAppPermission_Lng_IsNull( )
      {
         if ( gxTv_SdtAppPermission_Lng == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// An empty subclass of the Property item type that adds nothing.
      /// </summary>
      public class gxTv_SdtAppPermission_Prop_SdtAppPermission_Property_80compatibility : SdtAppPermission_Property
      {
         public gxTv_SdtAppPermission_Prop_SdtAppPermission_Property_80compatibility( )
         {
         }
      }
      /// <summary>
      /// The serialized view of Prop, with wrapper element Prop and item elements
      /// AppPermission.Property. Like the Lng view, it creates the collection on read.
      /// </summary>
      [  SoapElement( ElementName = "Prop" )]
      [  XmlArray( ElementName = "Prop"  )]
      [XmlArrayItemAttribute(Type= typeof( SdtAppPermission_Property ), ElementName = "AppPermission.Property" , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtAppPermission_Prop == null )
            {
               gxTv_SdtAppPermission_Prop = new GxSilentTrnGridCollection( context, "AppPermission.Property", "jalnora.security", "SdtAppPermission_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppPermission_Prop ;
         }

         set {
            if ( gxTv_SdtAppPermission_Prop == null )
            {
               gxTv_SdtAppPermission_Prop = new GxSilentTrnGridCollection( context, "AppPermission.Property", "jalnora.security", "SdtAppPermission_Property", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppPermission_Prop = value;
         }

      }

      /// <summary>
      /// The Prop view that code uses, hidden from serializers and created lazily like gxTpr_Lng.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public GxSilentTrnGridCollection gxTpr_Prop
      {
         get {
            if ( gxTv_SdtAppPermission_Prop == null )
            {
               gxTv_SdtAppPermission_Prop = new GxSilentTrnGridCollection( context, "AppPermission.Property", "jalnora.security", "SdtAppPermission_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppPermission_Prop ;
         }

         set {
            gxTv_SdtAppPermission_Prop = value;
         }

      }

      /// <summary>
      /// With Prop cleared to null, writexml and ToJSON skip it until the property is read again.
      /// </summary>
      public void gxTv_SdtAppPermission_Prop_SetNull( )
      {
         gxTv_SdtAppPermission_Prop = null;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Prop_IsNull( )
      {
         if ( gxTv_SdtAppPermission_Prop == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// The string form of the creation date used by XmlSerializer. DateTime.MinValue reads as
      /// null, which IsNullable=true writes as an xsi:nil element. The setter maps null or
      /// GxDatetimeString.NullValue back to MinValue and parses any other text with DateTime.Parse.
      /// In both cases it clears the _N flag.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCreDate" )]
      [XmlElement( ElementName = "AppPrmCreDate" , IsNullable=true )]
      public string gxTpr_Appprmcredate_Nullable
      {
         get {
            if ( gxTv_SdtAppPermission_Appprmcredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppPermission_Appprmcredate).value ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcredate_N = 0;
            if ( value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtAppPermission_Appprmcredate = DateTime.MinValue;
            else
               gxTv_SdtAppPermission_Appprmcredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// The DateTime view for code, hidden from serializers. Setting it clears the _N flag.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appprmcredate
      {
         get {
            return gxTv_SdtAppPermission_Appprmcredate ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcredate_N = 0;
            gxTv_SdtAppPermission_Appprmcredate = value;
         }

      }

      /// <summary>
      /// Sets the flag to 1 and the date to MinValue. writexml and ToJSON look only at the date, so
      /// a null date and a plain MinValue date are written alike.
      /// </summary>
      public void gxTv_SdtAppPermission_Appprmcredate_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcredate_N = 1;
         gxTv_SdtAppPermission_Appprmcredate = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcredate_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmcredate_N==1) ;
      }

      /// <summary>
      /// The creating user's string pairs with its own _N flag in the same way as the description.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCreUser" )]
      [XmlElement( ElementName = "AppPrmCreUser"   )]
      public String gxTpr_Appprmcreuser
      {
         get {
            return gxTv_SdtAppPermission_Appprmcreuser ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcreuser_N = 0;
            gxTv_SdtAppPermission_Appprmcreuser = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcreuser_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcreuser_N = 1;
         gxTv_SdtAppPermission_Appprmcreuser = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcreuser_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmcreuser_N==1) ;
      }

      /// <summary>
      /// Uses the same mapping as the creation date: MinValue to and from null or
      /// GxDatetimeString.NullValue, other text through DateTime.Parse, and the _N flag cleared on
      /// every set.
      /// </summary>
      [SoapElement( ElementName = "AppPrmUpdDate" )]
      [XmlElement( ElementName = "AppPrmUpdDate" , IsNullable=true )]
      public string gxTpr_Appprmupddate_Nullable
      {
         get {
            if ( gxTv_SdtAppPermission_Appprmupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppPermission_Appprmupddate).value ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupddate_N = 0;
            if ( value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtAppPermission_Appprmupddate = DateTime.MinValue;
            else
               gxTv_SdtAppPermission_Appprmupddate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// initialize sets this to DateTimeUtil.Now(context). A context-built object therefore starts
      /// with a real update date, which writexml writes as text.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appprmupddate
      {
         get {
            return gxTv_SdtAppPermission_Appprmupddate ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupddate_N = 0;
            gxTv_SdtAppPermission_Appprmupddate = value;
         }

      }

      /// <summary>
      /// Sets the update date's flag to 1 and the date to MinValue, which writexml then writes as a
      /// nil element.
      /// </summary>
      public void gxTv_SdtAppPermission_Appprmupddate_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupddate_N = 1;
         gxTv_SdtAppPermission_Appprmupddate = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupddate_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmupddate_N==1) ;
      }

      [SoapElement( ElementName = "AppPrmUpdUser" )]
      [XmlElement( ElementName = "AppPrmUpdUser"   )]
      public String gxTpr_Appprmupduser
      {
         get {
            return gxTv_SdtAppPermission_Appprmupduser ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupduser_N = 0;
            gxTv_SdtAppPermission_Appprmupduser = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmupduser_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupduser_N = 1;
         gxTv_SdtAppPermission_Appprmupduser = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupduser_IsNull( )
      {
         return (gxTv_SdtAppPermission_Appprmupduser_N==1) ;
      }

      /// <summary>
      /// Mode is plain text with no checks. The key setters set it to "INS", while initialize
      /// leaves it empty even as it puts the transaction into INS.
      /// </summary>
      [SoapElement( ElementName = "Mode" )]
      [XmlElement( ElementName = "Mode"   )]
      public String gxTpr_Mode
      {
         get {
            return gxTv_SdtAppPermission_Mode ;
         }

         set {
            gxTv_SdtAppPermission_Mode = value;
         }

      }

      public void gxTv_SdtAppPermission_Mode_SetNull( )
      {
         gxTv_SdtAppPermission_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode is never reported as null; its SetNull only empties it.
      /// </summary>
      public bool gxTv_SdtAppPermission_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Initialized is a short, written and read as a number. Its SetNull sets it to 0, and its
      /// IsNull always returns false.
      /// </summary>
      [SoapElement( ElementName = "Initialized" )]
      [XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppPermission_Initialized ;
         }

         set {
            gxTv_SdtAppPermission_Initialized = value;
         }

      }

      public void gxTv_SdtAppPermission_Initialized_SetNull( )
      {
         gxTv_SdtAppPermission_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z properties from here on have plain getters and setters with no side effects. Their
      /// SetNull methods put back the type's empty value (0, empty string, false or
      /// DateTime.MinValue), and their IsNull methods return false in every case. The key setters
      /// call these SetNull methods.
      /// </summary>
      [SoapElement( ElementName = "RepId_Z" )]
      [XmlElement( ElementName = "RepId_Z"   )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtAppPermission_Repid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Repid_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Repid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Repid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppId_Z" )]
      [XmlElement( ElementName = "AppId_Z"   )]
      public long gxTpr_Appid_Z
      {
         get {
            return gxTv_SdtAppPermission_Appid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appid_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmGUID_Z" )]
      [XmlElement( ElementName = "AppPrmGUID_Z"   )]
      public String gxTpr_Appprmguid_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmguid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmguid_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmguid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmguid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmName_Z" )]
      [XmlElement( ElementName = "AppPrmName_Z"   )]
      public String gxTpr_Appprmname_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmname_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmname_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmname_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmname_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmDsc_Z" )]
      [XmlElement( ElementName = "AppPrmDsc_Z"   )]
      public String gxTpr_Appprmdsc_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmdsc_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmdsc_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmdsc_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmdsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmdsc_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCurEnvId_Z" )]
      [XmlElement( ElementName = "AppPrmCurEnvId_Z"   )]
      public long gxTpr_Appprmcurenvid_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvid_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCurEnvOrder_Z" )]
      [XmlElement( ElementName = "AppPrmCurEnvOrder_Z"   )]
      public int gxTpr_Appprmcurenvorder_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvorder_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvorder_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvorder_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvorder_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvorder_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmPgmName_Z" )]
      [XmlElement( ElementName = "AppPrmPgmName_Z"   )]
      public String gxTpr_Appprmpgmname_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmname_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmname_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmname_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmname_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmPgmPar_Z" )]
      [XmlElement( ElementName = "AppPrmPgmPar_Z"   )]
      public String gxTpr_Appprmpgmpar_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmpar_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmpar_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmpar_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmpar_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmpar_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmDefType_Z" )]
      [XmlElement( ElementName = "AppPrmDefType_Z"   )]
      public String gxTpr_Appprmdeftype_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmdeftype_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmdeftype_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmdeftype_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmdeftype_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmdeftype_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z of AppPrmIsGXAuto resets to false, while initialize sets the main flag to true.
      /// </summary>
      [SoapElement( ElementName = "AppPrmIsGXAuto_Z" )]
      [XmlElement( ElementName = "AppPrmIsGXAuto_Z"   )]
      public bool gxTpr_Appprmisgxauto_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmisgxauto_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmisgxauto_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmisgxauto_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmisgxauto_Z = false;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmisgxauto_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmTokenTypeGUID_Z" )]
      [XmlElement( ElementName = "AppPrmTokenTypeGUID_Z"   )]
      public String gxTpr_Appprmtokentypeguid_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmtokentypeguid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmtokentypeguid_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmtokentypeguid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmtokentypeguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmtokentypeguid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The serialized string form of the creation-date _Z field. Like the main date, it maps
      /// MinValue to null and back, but setting it touches no _N flag.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCreDate_Z" )]
      [XmlElement( ElementName = "AppPrmCreDate_Z" , IsNullable=true )]
      public string gxTpr_Appprmcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppPermission_Appprmcredate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppPermission_Appprmcredate_Z).value ;
         }

         set {
            if ( value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtAppPermission_Appprmcredate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppPermission_Appprmcredate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appprmcredate_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmcredate_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcredate_Z = value;
         }

      }

      /// <summary>
      /// The key setters reset this to MinValue, which writexml then writes as a nil element.
      /// </summary>
      public void gxTv_SdtAppPermission_Appprmcredate_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcredate_Z = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcredate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCreUser_Z" )]
      [XmlElement( ElementName = "AppPrmCreUser_Z"   )]
      public String gxTpr_Appprmcreuser_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmcreuser_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcreuser_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcreuser_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcreuser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Uses the same null mapping as AppPrmCreDate_Z, also without touching any flag.
      /// </summary>
      [SoapElement( ElementName = "AppPrmUpdDate_Z" )]
      [XmlElement( ElementName = "AppPrmUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Appprmupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppPermission_Appprmupddate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppPermission_Appprmupddate_Z).value ;
         }

         set {
            if ( value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtAppPermission_Appprmupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppPermission_Appprmupddate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appprmupddate_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmupddate_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupddate_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmupddate_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupddate_Z = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupddate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmUpdUser_Z" )]
      [XmlElement( ElementName = "AppPrmUpdUser_Z"   )]
      public String gxTpr_Appprmupduser_Z
      {
         get {
            return gxTv_SdtAppPermission_Appprmupduser_Z ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupduser_Z = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmupduser_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _N properties expose the raw flags. A value set here is not checked against the paired
      /// field: setting 1 marks the field null without emptying it, unlike the field's own SetNull.
      /// </summary>
      [SoapElement( ElementName = "AppPrmDsc_N" )]
      [XmlElement( ElementName = "AppPrmDsc_N"   )]
      public short gxTpr_Appprmdsc_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmdsc_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmdsc_N = value;
         }

      }

      /// <summary>
      /// SetNull on a flag stores 0, so calling it makes the paired field count as not null.
      /// </summary>
      public void gxTv_SdtAppPermission_Appprmdsc_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmdsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmdsc_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCurEnvId_N" )]
      [XmlElement( ElementName = "AppPrmCurEnvId_N"   )]
      public short gxTpr_Appprmcurenvid_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvid_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvid_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvid_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvid_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCurEnvOrder_N" )]
      [XmlElement( ElementName = "AppPrmCurEnvOrder_N"   )]
      public short gxTpr_Appprmcurenvorder_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmcurenvorder_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcurenvorder_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcurenvorder_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcurenvorder_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcurenvorder_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmPgmName_N" )]
      [XmlElement( ElementName = "AppPrmPgmName_N"   )]
      public short gxTpr_Appprmpgmname_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmname_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmname_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmname_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmname_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmname_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmPgmPar_N" )]
      [XmlElement( ElementName = "AppPrmPgmPar_N"   )]
      public short gxTpr_Appprmpgmpar_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmpgmpar_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmpgmpar_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmpgmpar_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmpgmpar_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmpgmpar_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmTokenTypeGUID_N" )]
      [XmlElement( ElementName = "AppPrmTokenTypeGUID_N"   )]
      public short gxTpr_Appprmtokentypeguid_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmtokentypeguid_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmtokentypeguid_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmtokentypeguid_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmtokentypeguid_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmtokentypeguid_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// This flag is the only record of a null creation date; writexml and ToJSON decide how to
      /// write the date from the date alone.
      /// </summary>
      [SoapElement( ElementName = "AppPrmCreDate_N" )]
      [XmlElement( ElementName = "AppPrmCreDate_N"   )]
      public short gxTpr_Appprmcredate_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmcredate_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcredate_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcredate_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcredate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmCreUser_N" )]
      [XmlElement( ElementName = "AppPrmCreUser_N"   )]
      public short gxTpr_Appprmcreuser_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmcreuser_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmcreuser_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmcreuser_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmcreuser_N_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppPrmUpdDate_N" )]
      [XmlElement( ElementName = "AppPrmUpdDate_N"   )]
      public short gxTpr_Appprmupddate_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmupddate_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupddate_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmupddate_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupddate_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// This is the last flag. ToXml hides all the _N properties through overrides when state is
      /// left out.
      /// </summary>
      [SoapElement( ElementName = "AppPrmUpdUser_N" )]
      [XmlElement( ElementName = "AppPrmUpdUser_N"   )]
      public short gxTpr_Appprmupduser_N
      {
         get {
            return gxTv_SdtAppPermission_Appprmupduser_N ;
         }

         set {
            gxTv_SdtAppPermission_Appprmupduser_N = value;
         }

      }

      public void gxTv_SdtAppPermission_Appprmupduser_N_SetNull( )
      {
         gxTv_SdtAppPermission_Appprmupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Appprmupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Fills the defaults for a context-built object and binds its transaction. The data fields
      /// are reset, but the key fields, AppPrmCurEnvId, AppPrmCurEnvOrder, the _N flags,
      /// Initialized and the collections are left as they are.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppPermission_Appprmguid = "";
         gxTv_SdtAppPermission_Appprmname = "";
         gxTv_SdtAppPermission_Appprmdsc = "";
         gxTv_SdtAppPermission_Appprmpgmname = "";
         gxTv_SdtAppPermission_Appprmpgmpar = "";
         // AppPrmDefType starts as "R" here, while its _Z copy starts empty.
         gxTv_SdtAppPermission_Appprmdeftype = "R";
         gxTv_SdtAppPermission_Appprmtokentypeguid = "";
         gxTv_SdtAppPermission_Appprmcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmcreuser = "";
         // The update date starts at the context's current time, while the creation date stays
         // MinValue.
         gxTv_SdtAppPermission_Appprmupddate = (DateTime)(DateTimeUtil.Now( context));
         gxTv_SdtAppPermission_Appprmupduser = "";
         gxTv_SdtAppPermission_Mode = "";
         gxTv_SdtAppPermission_Appprmguid_Z = "";
         gxTv_SdtAppPermission_Appprmname_Z = "";
         gxTv_SdtAppPermission_Appprmdsc_Z = "";
         gxTv_SdtAppPermission_Appprmpgmname_Z = "";
         gxTv_SdtAppPermission_Appprmpgmpar_Z = "";
         gxTv_SdtAppPermission_Appprmdeftype_Z = "";
         gxTv_SdtAppPermission_Appprmtokentypeguid_Z = "";
         gxTv_SdtAppPermission_Appprmcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmcreuser_Z = "";
         gxTv_SdtAppPermission_Appprmupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppPermission_Appprmupduser_Z = "";
         // AppPrmIsGXAuto starts as true here, unlike the false left by the parameterless
         // constructor.
         gxTv_SdtAppPermission_Appprmisgxauto = true;
         // The scratch fields used by readxml, writexml and ToJSON start empty.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj ;
         // The transaction class is located by name with ClassLoader.FindInstance, passing the
         // context as its constructor argument and the assembly recorded by the constructor. Its
         // initialize runs first. SetSDT then hands it this object with argument 1, setTransaction
         // stores it for getTransaction, and SetMode("INS") leaves it in mode INS.
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "apppermission", "Jalnora.Security.API.MySQL.apppermission_bc", new Object[] {context}, constructorCallingAssembly);
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      /// <summary>
      /// Per-call scratch for readxml: readOk marks a matched element in the current pass, and
      /// nOutParmCount counts passes and supplies the negative return value on error.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private short gxTv_SdtAppPermission_Initialized ;
      /// <summary>
      /// Each _N flag is a short: 1 means the paired field is null, 0 means it holds a value. The
      /// setters and SetNull methods keep that meaning.
      /// </summary>
      private short gxTv_SdtAppPermission_Appprmdsc_N ;
      private short gxTv_SdtAppPermission_Appprmcurenvid_N ;
      private short gxTv_SdtAppPermission_Appprmcurenvorder_N ;
      private short gxTv_SdtAppPermission_Appprmpgmname_N ;
      private short gxTv_SdtAppPermission_Appprmpgmpar_N ;
      private short gxTv_SdtAppPermission_Appprmtokentypeguid_N ;
      private short gxTv_SdtAppPermission_Appprmcredate_N ;
      private short gxTv_SdtAppPermission_Appprmcreuser_N ;
      private short gxTv_SdtAppPermission_Appprmupddate_N ;
      private short gxTv_SdtAppPermission_Appprmupduser_N ;
      /// <summary>
      /// RepId and AppId, together with AppPrmGUID, form the key. Their setters are the ones that
      /// reset state.
      /// </summary>
      private int gxTv_SdtAppPermission_Repid ;
      private int gxTv_SdtAppPermission_Appprmcurenvorder ;
      private int gxTv_SdtAppPermission_Repid_Z ;
      private int gxTv_SdtAppPermission_Appprmcurenvorder_Z ;
      private long gxTv_SdtAppPermission_Appid ;
      private long gxTv_SdtAppPermission_Appprmcurenvid ;
      private long gxTv_SdtAppPermission_Appid_Z ;
      private long gxTv_SdtAppPermission_Appprmcurenvid_Z ;
      private String gxTv_SdtAppPermission_Appprmguid ;
      private String gxTv_SdtAppPermission_Appprmname ;
      private String gxTv_SdtAppPermission_Appprmdsc ;
      private String gxTv_SdtAppPermission_Appprmpgmname ;
      private String gxTv_SdtAppPermission_Appprmpgmpar ;
      private String gxTv_SdtAppPermission_Appprmdeftype ;
      private String gxTv_SdtAppPermission_Appprmtokentypeguid ;
      /// <summary>
      /// This class itself assigns Mode only "INS" or an empty string; other values come from XML
      /// or from callers.
      /// </summary>
      private String gxTv_SdtAppPermission_Mode ;
      private String gxTv_SdtAppPermission_Appprmguid_Z ;
      private String gxTv_SdtAppPermission_Appprmname_Z ;
      private String gxTv_SdtAppPermission_Appprmdsc_Z ;
      private String gxTv_SdtAppPermission_Appprmpgmname_Z ;
      private String gxTv_SdtAppPermission_Appprmpgmpar_Z ;
      private String gxTv_SdtAppPermission_Appprmdeftype_Z ;
      private String gxTv_SdtAppPermission_Appprmtokentypeguid_Z ;
      /// <summary>
      /// sTagName serves readxml; sDateCnv and sNumToPad serve date formatting in writexml and
      /// ToJSON. As instance fields, they are shared by every serialization call on the same
      /// object.
      /// </summary>
      private String sTagName ;
      private String sDateCnv ;
      private String sNumToPad ;
      private DateTime gxTv_SdtAppPermission_Appprmcredate ;
      private DateTime gxTv_SdtAppPermission_Appprmupddate ;
      private DateTime gxTv_SdtAppPermission_Appprmcredate_Z ;
      private DateTime gxTv_SdtAppPermission_Appprmupddate_Z ;
      /// <summary>
      /// datetime_STZ holds the date that ToJSON is currently formatting.
      /// </summary>
      private DateTime datetime_STZ ;
      private bool gxTv_SdtAppPermission_Appprmisgxauto ;
      private bool gxTv_SdtAppPermission_Appprmisgxauto_Z ;
      private String gxTv_SdtAppPermission_Appprmcreuser ;
      private String gxTv_SdtAppPermission_Appprmupduser ;
      private String gxTv_SdtAppPermission_Appprmcreuser_Z ;
      private String gxTv_SdtAppPermission_Appprmupduser_Z ;
      /// <summary>
      /// The assembly that called the context constructor, handed to ClassLoader.FindInstance in
      /// initialize. It stays null when the parameterless constructor is used.
      /// </summary>
      private Assembly constructorCallingAssembly ;
      /// <summary>
      /// ObjectCollection names each collection's item type. Both fields start null and are created
      /// on the first read of their properties or by readxml.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtAppPermission_Language ))]
      private GxSilentTrnGridCollection gxTv_SdtAppPermission_Lng=null ;
      [ObjectCollection(ItemType=typeof( SdtAppPermission_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtAppPermission_Prop=null ;
   }

}
