/*
 * Holds one permission record keyed by RepId, AppTypeId and AppTypePrmId, with resource and action
 * ids and names, a parent flag and audit fields. It writes the record to XML and JSON and reads it
 * back from XML. Each field has a _Z copy, and the four audit fields each have a _N null flag.
 * Changing a key property resets every _Z copy and sets Mode to "INS". The context constructor
 * runs initialize, which creates a transaction object by name, binds this record to it and sets
 * insert mode; Load and GetMessages then go through that object.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml;
using System.Reflection;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML ;
using GeneXus.Resources ;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using Jalnora.Security.API.MySQL;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlRoot and XmlType fix the element name "AppTypePermission" and the "jalnora.security" type
   /// namespace that XmlSerializer uses in ToXml and FromXml. readxml and writexml use the same
   /// names, written out by hand. Serializable marks every instance field as serializable by
   /// runtime formatters, including the scratch fields declared at the end.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="AppTypePermission")]
   [XmlType(TypeName="AppTypePermission" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtAppTypePermission : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml's temporary copy is
      /// built through it. It only sets strings to empty and dates to MinValue, leaving numbers at
      /// 0 and bools false. It does not call initialize, so no transaction object is attached and
      /// constructorCallingAssembly stays null. Unlike initialize, it leaves the update date at
      /// MinValue rather than the current time.
      /// </summary>
      public SdtAppTypePermission( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppTypePermission_Apptypeprmguid = "";
         gxTv_SdtAppTypePermission_Apptyperesname = "";
         gxTv_SdtAppTypePermission_Apptypeactname = "";
         gxTv_SdtAppTypePermission_Apptypeprmname = "";
         // MinValue stands for an empty date throughout: the _Nullable properties report it as
         // null, writexml writes it as an xsi:nil element, and readxml turns a nil or
         // zero-sentinel date back into it.
         gxTv_SdtAppTypePermission_Apptypeprmcredate = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmcreuser = "";
         gxTv_SdtAppTypePermission_Apptypeprmupddate = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmupduser = "";
         gxTv_SdtAppTypePermission_Mode = "";
         gxTv_SdtAppTypePermission_Apptypeprmguid_Z = "";
         gxTv_SdtAppTypePermission_Apptyperesname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeactname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmupduser_Z = "";
      }

      /// <summary>
      /// Builds a record ready for use. The context is stored first because initialize reads it for
      /// DateTimeUtil.Now and passes it to the transaction object it creates.
      /// </summary>
      public SdtAppTypePermission( IGxContext context )
      {
         this.context = context;
         // The calling assembly must be captured before initialize runs, because initialize hands
         // it to ClassLoader.FindInstance to locate the transaction class. With the two lines
         // swapped, FindInstance would receive the field's default null.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      private static Hashtable mapper;
      /// <summary>
      /// mapper is created on the first call and shared by every instance of the class. The lookup
      /// returns whatever is stored under value, or null when the key is absent, because
      /// Hashtable's indexer returns null for a missing key rather than throwing.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      /// <summary>
      /// Loads the record identified by the three key parts through the transaction object that
      /// initialize attached. The array order RepId, AppTypeId, AppTypePrmId and the boxed types
      /// int, long, long line up with the pairs GetBCKey reports. Nothing is returned here;
      /// GetMessages reads the message list of the same transaction object.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV328AppTypeId ,
                        long AV169AppTypePrmId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {AV1RepId, AV328AppTypeId, AV169AppTypePrmId});
         return  ;
      }

      /// <summary>
      /// Describes the composite key as name and type pairs, in the order Load passes the values:
      /// RepId as int, then AppTypeId and AppTypePrmId as long. Reordering this list without also
      /// changing Load would pair key values with the wrong names.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId",typeof(int)}, new Object[]{"AppTypeId",typeof(long)}, new Object[]{"AppTypePrmId",typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection of message objects, keeping
      /// each item's id, description and type. Each call builds a fresh collection, so a caller can
      /// change the result without touching the transaction's own list.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short item = 1;
         GxObjectCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         SdtMessages_Message m1 ;
         IGxSilentTrn obj;
         msglist msglist ;
         obj = getTransaction();
         msglist = obj.GetMessages();
         // The list is indexed from 1 up to ItemCount inclusive. An empty list skips the loop and
         // returns an empty collection.
         while ( ( item <= msglist.ItemCount ) )
         {
            // Each message becomes its own object, bound to the same context as this record.
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msglist.getItemValue(item);
            m1.gxTpr_Description = msglist.getItemText(item);
            m1.gxTpr_Type = msglist.getItemType(item);
            msgs.Add(m1, 0);
            item = (short)(item+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Returns a fresh property set that describes the record to generic callers. PK is a JSON
      /// array of the key parts in Load's order. FKList names four foreign keys: RepId alone, RepId
      /// with AppTypeId, and RepId with AppTypeId plus either AppTypeActId or AppTypeResId; each
      /// FKMap is empty. All three Allow entries are the string "True", not a bool.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "AppTypePermission");
         metadata.Set("BT", "AppTypePermission");
         metadata.Set("PK", "[ \"RepId\",\"AppTypeId\",\"AppTypePrmId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppTypeId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppTypeId\",\"AppTypeActId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppTypeId\",\"AppTypeResId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Shared by all instances and wrapped by Hashtable.Synchronized, so concurrent ToXml calls
      /// can read and add entries without corrupting the table. Two threads may both miss and each
      /// build a serializer; the later store replaces the earlier, and both were built from the
      /// same overrides.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes the record with XmlSerializer into a string. includeHeader decides whether an
      /// XML declaration is written. includeState decides whether Mode, Initialized and every _Z
      /// and _N property appear. sNameSpace becomes the default namespace of the output.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         String sXMLValue ;
         XmlSerializer serializer;
         // Without state, every state property is marked XmlIgnore through overrides. The dates
         // are listed under their _Nullable names because those are the properties XmlSerializer
         // sees; the DateTime ones already carry XmlIgnore.
         if ( ! includeState )
         {
            XmlAttributeOverrides sxmlAttribOver;
            XmlAttributes sAttribs;

            sxmlAttribOver = new XmlAttributeOverrides();
            sAttribs = new XmlAttributes();
            // One XmlAttributes instance with only XmlIgnore set is shared by all twenty entries
            // below, since each entry needs the same single flag.
            sAttribs.XmlIgnore = true;
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Mode", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Initialized", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Repid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmguid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptyperesid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptyperesname_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeactid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeactname_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmid_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmname_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmisparent_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmcredate_Z_Nullable", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmcreuser_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmupddate_Z_Nullable", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmupduser_Z", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmcredate_N", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmcreuser_N", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmupddate_N", sAttribs);
            sxmlAttribOver.Add(this.GetType(), "gxTpr_Apptypeprmupduser_N", sAttribs);
            // A serializer built with attribute overrides is kept per type and namespace.
            serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            // The framework does not cache XmlSerializer instances built with attribute overrides,
            // and each construction generates a new assembly. Keeping one per type and namespace
            // stops repeated calls from piling up generated code.
            if ( serializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), sxmlAttribOver, new Type[] {}, null, sNameSpace);
         }
         else
         {
            // With state, the plain type-and-namespace constructor is used. The framework caches
            // serializers built this way, so no local cache is needed.
            serializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         // The output is written into a MemoryStream and then read back as text from position 0.
         // OmitXmlDeclaration is the inverse of includeHeader.
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !(includeHeader);
         XmlWriter xmlWriter = XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         ns.Add(String.Empty,sNameSpace);
         serializer.Serialize(xmlWriter, this, ns);
         stream.Seek(0, SeekOrigin.Begin);
         // The stream is rewound first; without the Seek, ReadToEnd would start at the end and
         // return an empty string.
         StreamReader streamReader = new StreamReader(stream);
         sXMLValue = streamReader.ReadToEnd();
         stream.Close();
         return sXMLValue ;
      }

      /// <summary>
      /// Deserializes the XML into a temporary instance and copies every property onto this one.
      /// Blank or whitespace-only input returns early and leaves the record unchanged.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if (  s.Trim().Length == 0 ){ return  ;}
         // Deserialization always uses the "jalnora.security" namespace, whatever namespace was
         // used when writing. XML written under another namespace through ToXml will not bind its
         // elements.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader rdr;
         rdr = new StringReader(s);
         SdtAppTypePermission deserialized;
         // The temporary object comes from the parameterless constructor, so it has no transaction
         // of its own; only its values are used.
         deserialized = (SdtAppTypePermission)(serializer.Deserialize( rdr));
         rdr.Close();
         // Keys are assigned through their setters first. When a key differs from the current
         // value, its setter sets Mode to "INS" and clears the _Z copies. Mode and the _Z values
         // are copied later, so the deserialized state ends up in place. Moving these key
         // assignments below the state assignments would wipe out the copied _Z values.
         this.gxTpr_Repid = deserialized.gxTpr_Repid;
         this.gxTpr_Apptypeid = deserialized.gxTpr_Apptypeid;
         this.gxTpr_Apptypeprmguid = deserialized.gxTpr_Apptypeprmguid;
         this.gxTpr_Apptyperesid = deserialized.gxTpr_Apptyperesid;
         this.gxTpr_Apptyperesname = deserialized.gxTpr_Apptyperesname;
         this.gxTpr_Apptypeactid = deserialized.gxTpr_Apptypeactid;
         this.gxTpr_Apptypeactname = deserialized.gxTpr_Apptypeactname;
         this.gxTpr_Apptypeprmid = deserialized.gxTpr_Apptypeprmid;
         this.gxTpr_Apptypeprmname = deserialized.gxTpr_Apptypeprmname;
         this.gxTpr_Apptypeprmisparent = deserialized.gxTpr_Apptypeprmisparent;
         // The DateTime setters clear the _N flags. The _N values copied at the end then restore
         // the flags read from the input.
         this.gxTpr_Apptypeprmcredate = deserialized.gxTpr_Apptypeprmcredate;
         this.gxTpr_Apptypeprmcreuser = deserialized.gxTpr_Apptypeprmcreuser;
         this.gxTpr_Apptypeprmupddate = deserialized.gxTpr_Apptypeprmupddate;
         this.gxTpr_Apptypeprmupduser = deserialized.gxTpr_Apptypeprmupduser;
         // XML written without state still overwrites Mode, the _Z copies and the _N flags here.
         // They take the parameterless constructor's defaults: Mode empty, numbers 0, dates
         // MinValue.
         this.gxTpr_Mode = deserialized.gxTpr_Mode;
         this.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         this.gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
         this.gxTpr_Apptypeid_Z = deserialized.gxTpr_Apptypeid_Z;
         this.gxTpr_Apptypeprmguid_Z = deserialized.gxTpr_Apptypeprmguid_Z;
         this.gxTpr_Apptyperesid_Z = deserialized.gxTpr_Apptyperesid_Z;
         this.gxTpr_Apptyperesname_Z = deserialized.gxTpr_Apptyperesname_Z;
         this.gxTpr_Apptypeactid_Z = deserialized.gxTpr_Apptypeactid_Z;
         this.gxTpr_Apptypeactname_Z = deserialized.gxTpr_Apptypeactname_Z;
         this.gxTpr_Apptypeprmid_Z = deserialized.gxTpr_Apptypeprmid_Z;
         this.gxTpr_Apptypeprmname_Z = deserialized.gxTpr_Apptypeprmname_Z;
         this.gxTpr_Apptypeprmisparent_Z = deserialized.gxTpr_Apptypeprmisparent_Z;
         this.gxTpr_Apptypeprmcredate_Z = deserialized.gxTpr_Apptypeprmcredate_Z;
         this.gxTpr_Apptypeprmcreuser_Z = deserialized.gxTpr_Apptypeprmcreuser_Z;
         this.gxTpr_Apptypeprmupddate_Z = deserialized.gxTpr_Apptypeprmupddate_Z;
         this.gxTpr_Apptypeprmupduser_Z = deserialized.gxTpr_Apptypeprmupduser_Z;
         this.gxTpr_Apptypeprmcredate_N = deserialized.gxTpr_Apptypeprmcredate_N;
         this.gxTpr_Apptypeprmcreuser_N = deserialized.gxTpr_Apptypeprmcreuser_N;
         this.gxTpr_Apptypeprmupddate_N = deserialized.gxTpr_Apptypeprmupddate_N;
         this.gxTpr_Apptypeprmupduser_N = deserialized.gxTpr_Apptypeprmupduser_N;
      }

      /// <summary>
      /// Reads the record from a pull reader positioned on its start element, matching child
      /// elements by local name. It returns a status: a positive Read result while all is well, or
      /// minus the pass count when a pass matched nothing. When the reader reports a simple
      /// element, nothing is read and 1 is returned.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         short sPrefix = 1;
         // The outer element name is saved so the loop can stop at its end tag and the error text
         // can name it.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            // The first Read moves past the outer start tag. Its result seeds sPrefix, and a
            // result of 0 or less skips the loop entirely.
            sPrefix = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until it reaches a node named like the outer element that is not an
            // element start (NodeType 1 is an element start), or until a Read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( sPrefix > 0 ) )
            {
               // The tests below are separate ifs, not else-ifs. After one matches and reads on,
               // the next test sees the following element. Elements in the order writexml emits
               // them can therefore be consumed several per pass, while an element out of that
               // order waits for a later pass.
               readOk = 0;
               if ( ( StringUtil.StrCmp(oReader.LocalName, "RepId") == 0 ) )
               {
                  // Values go straight into the backing fields, bypassing the key property
                  // setters, so reading RepId, AppTypeId or AppTypePrmId does not reset Mode or
                  // the _Z copies. Numbers go through NumberUtil.Val with "." as the decimal
                  // separator and are then cast to the field type.
                  gxTv_SdtAppTypePermission_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  // After taking the value, each match advances the reader. readOk is set only if
                  // the reader was still in a good state before this element.
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeId") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmGUID") == 0 ) )
               {
                  // Strings are stored exactly as read, with no trimming; writexml right-trims
                  // them before writing.
                  gxTv_SdtAppTypePermission_Apptypeprmguid = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeResId") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptyperesid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeResName") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptyperesname = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeActId") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeactid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeActName") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeactname = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmId") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmName") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmname = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmIsParent") == 0 ) )
               {
                  // Only the text "true" or "1" gives true; every other value, such as "false" or
                  // "0", gives false.
                  gxTv_SdtAppTypePermission_Apptypeprmisparent = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreDate") == 0 ) )
               {
                  // A date written as the zero sentinel, or carrying xsi:nil as writexml does for
                  // MinValue, becomes MinValue again.
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmcredate = DateTime.MinValue;
                  }
                  else
                  {
                     // Otherwise, fixed 1-based positions are read from a YYYY-MM-DDTHH:MM:SS
                     // value. The year is 4 characters from position 1; month, day, hour, minute
                     // and second are 2 characters each from positions 6, 9, 12, 15 and 18. The
                     // separators between them are skipped, not checked, and anything after
                     // position 19 is ignored. The parts are then combined with the context's
                     // local utility.
                     gxTv_SdtAppTypePermission_Apptypeprmcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreUser") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmcreuser = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdDate") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmupddate = DateTime.MinValue;
                  }
                  else
                  {
                     // The update date is parsed with the same fixed positions as the creation
                     // date above.
                     gxTv_SdtAppTypePermission_Apptypeprmupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdUser") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmupduser = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               // Mode and Initialized are read whenever present, even though writexml emits them
               // only when state is included.
               if ( ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Mode = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               // The _Z copies are read straight into their fields, like the data fields above.
               if ( ( StringUtil.StrCmp(oReader.LocalName, "RepId_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeId_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmGUID_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmguid_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeResId_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptyperesid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeResName_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptyperesname_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeActId_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeactid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypeActName_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeactname_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmId_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmName_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmname_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmIsParent_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmisparent_Z = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreDate_Z") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreUser_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdDate_Z") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdUser_Z") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmupduser_Z = oReader.Value;
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               // Each _N flag stores whatever number arrives; the IsNull checks treat only 1 as
               // null.
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreDate_N") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmCreUser_N") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdDate_N") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppTypePrmUpdUser_N") == 0 ) )
               {
                  gxTv_SdtAppTypePermission_Apptypeprmupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( sPrefix > 0 )
                  {
                     readOk = 1;
                  }
                  sPrefix = oReader.Read();
               }
               // nOutParmCount counts passes, not elements; it becomes the size of the negative
               // status on error.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known name is an error. The outer tag name and the raw XML
               // at the reader are appended to the context's SOAP error message, and sPrefix
               // becomes minus the pass count, which ends the loop. For example, if two passes
               // match and the third meets an unknown element, the method returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName     + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  sPrefix = (short)(nOutParmCount*-1);
               }
            }
         }
         // Returns the last Read result after reaching the end tag, a value of 0 or less if a Read
         // failed first, or the negative pass count after an unknown element.
         return sPrefix ;
      }

      /// <summary>
      /// Writes the record with state included.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as one element with a child per field, in the fixed order that readxml's
      /// tests follow. Dates are written in YYYY-MM-DDTHH:MM:SS form, or as xsi:nil elements when
      /// MinValue. State elements come last, and only when sIncludeState is true.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A blank element name falls back to "AppTypePermission" and a blank namespace to
         // "jalnora.security". Trailing spaces count as blank.
         if ( StringUtil.StringIsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppTypePermission";
         }
         if ( StringUtil.StringIsNullOrEmpty(StringUtil.RTrim( sNameSpace) ))
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the outer element. The marker is then stripped, so the remainder still
         // drives the checks on each child. For example, "[*:nosend]abc" has length 13, so Right
         // keeps the last 3 characters, "abc".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Integers are formatted by Str with no decimals, at width 9 for RepId and 12 for the
         // long ids, then trimmed of padding.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Repid), 9, 0)));
         // Every child element is tagged with its own namespace whenever the outer namespace is
         // not "jalnora.security". Without this, children would inherit the caller's namespace
         // and readers expecting this type's namespace would not match them.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Strings are written with trailing spaces removed, so padded values round-trip without
         // them.
         oWriter.WriteElement("AppTypePrmGUID", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeResId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptyperesid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeResName", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptyperesname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeActId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeactid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeActName", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeactname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypePrmId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypePrmName", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The bool is turned to text with BoolToStr and right-trimmed before writing.
         oWriter.WriteElement("AppTypePrmIsParent", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppTypePermission_Apptypeprmisparent)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // MinValue is written as an empty element with xsi:nil="true". The xsi prefix is declared
         // on the element itself, so the output stays well formed wherever the element is placed.
         // readxml maps this form back to MinValue.
         if (DateTime.MinValue==gxTv_SdtAppTypePermission_Apptypeprmcredate)
         {
            oWriter.WriteStartElement("AppTypePrmCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            // Each part is trimmed and left-padded with zeros taken from a fixed string:
            // Substring("0000", 1, 4 - len) for the year and Substring("00", 1, 2 - len) for the
            // rest. For example, a month of 7 gives "7", padded with one "0" to "07"; a year of 5
            // gives "0005".
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypePermission_Apptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            // The padded form puts every part at the fixed positions that readxml reads back.
            oWriter.WriteElement("AppTypePrmCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppTypePrmCreUser", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The update date follows the same rule: nil for MinValue, otherwise the padded form.
         if (DateTime.MinValue==gxTv_SdtAppTypePermission_Apptypeprmupddate)
         {
            oWriter.WriteStartElement("AppTypePrmUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypePermission_Apptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppTypePrmUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppTypePrmUpdUser", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Mode, Initialized and the _Z and _N values are written only with state, after all the
         // data fields.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppTypePermission_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Initialized is formatted at width 4 and then trimmed.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmGUID_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeResId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptyperesid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeResName_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptyperesname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeActId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeactid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeActName_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeactname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmName_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmIsParent_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppTypePermission_Apptypeprmisparent_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z dates follow the same nil-or-padded rule as the data dates.
            if (DateTime.MinValue==gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)
            {
               oWriter.WriteStartElement("AppTypePrmCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppTypePrmCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppTypePrmCreUser_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if (DateTime.MinValue==gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)
            {
               oWriter.WriteStartElement("AppTypePrmUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppTypePrmUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppTypePrmUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppTypePermission_Apptypeprmupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are formatted at width 1 and then trimmed.
            oWriter.WriteElement("AppTypePrmCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypePermission_Apptypeprmupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the outer element. Every child was opened and closed on its own, so this is the
         // only element still open.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// The parameterless form includes state.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field as a property through AddObjectProperty, in the same order as writexml,
      /// with state properties only when includeState is true. Numbers, strings and bools are
      /// passed as values; dates are first turned into strings.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtAppTypePermission_Repid, false);
         AddObjectProperty("AppTypeId", gxTv_SdtAppTypePermission_Apptypeid, false);
         AddObjectProperty("AppTypePrmGUID", gxTv_SdtAppTypePermission_Apptypeprmguid, false);
         AddObjectProperty("AppTypeResId", gxTv_SdtAppTypePermission_Apptyperesid, false);
         AddObjectProperty("AppTypeResName", gxTv_SdtAppTypePermission_Apptyperesname, false);
         AddObjectProperty("AppTypeActId", gxTv_SdtAppTypePermission_Apptypeactid, false);
         AddObjectProperty("AppTypeActName", gxTv_SdtAppTypePermission_Apptypeactname, false);
         AddObjectProperty("AppTypePrmId", gxTv_SdtAppTypePermission_Apptypeprmid, false);
         AddObjectProperty("AppTypePrmName", gxTv_SdtAppTypePermission_Apptypeprmname, false);
         AddObjectProperty("AppTypePrmIsParent", gxTv_SdtAppTypePermission_Apptypeprmisparent, false);
         // datetime_STZ, sDateCnv and sNumToPad are instance scratch, reused for each date. Unlike
         // writexml, MinValue is not turned into null here: it is padded like any other value, so
         // an unset date still produces a full string with the year padded to 0001.
         datetime_STZ = gxTv_SdtAppTypePermission_Apptypeprmcredate;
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
         AddObjectProperty("AppTypePrmCreDate", sDateCnv, false);
         AddObjectProperty("AppTypePrmCreUser", gxTv_SdtAppTypePermission_Apptypeprmcreuser, false);
         datetime_STZ = gxTv_SdtAppTypePermission_Apptypeprmupddate;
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
         AddObjectProperty("AppTypePrmUpdDate", sDateCnv, false);
         AddObjectProperty("AppTypePrmUpdUser", gxTv_SdtAppTypePermission_Apptypeprmupduser, false);
         // The state properties follow, in the same order and under the same names as writexml's
         // state elements.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppTypePermission_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtAppTypePermission_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtAppTypePermission_Repid_Z, false);
            AddObjectProperty("AppTypeId_Z", gxTv_SdtAppTypePermission_Apptypeid_Z, false);
            AddObjectProperty("AppTypePrmGUID_Z", gxTv_SdtAppTypePermission_Apptypeprmguid_Z, false);
            AddObjectProperty("AppTypeResId_Z", gxTv_SdtAppTypePermission_Apptyperesid_Z, false);
            AddObjectProperty("AppTypeResName_Z", gxTv_SdtAppTypePermission_Apptyperesname_Z, false);
            AddObjectProperty("AppTypeActId_Z", gxTv_SdtAppTypePermission_Apptypeactid_Z, false);
            AddObjectProperty("AppTypeActName_Z", gxTv_SdtAppTypePermission_Apptypeactname_Z, false);
            AddObjectProperty("AppTypePrmId_Z", gxTv_SdtAppTypePermission_Apptypeprmid_Z, false);
            AddObjectProperty("AppTypePrmName_Z", gxTv_SdtAppTypePermission_Apptypeprmname_Z, false);
            AddObjectProperty("AppTypePrmIsParent_Z", gxTv_SdtAppTypePermission_Apptypeprmisparent_Z, false);
            datetime_STZ = gxTv_SdtAppTypePermission_Apptypeprmcredate_Z;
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
            AddObjectProperty("AppTypePrmCreDate_Z", sDateCnv, false);
            AddObjectProperty("AppTypePrmCreUser_Z", gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z, false);
            datetime_STZ = gxTv_SdtAppTypePermission_Apptypeprmupddate_Z;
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
            AddObjectProperty("AppTypePrmUpdDate_Z", sDateCnv, false);
            AddObjectProperty("AppTypePrmUpdUser_Z", gxTv_SdtAppTypePermission_Apptypeprmupduser_Z, false);
            AddObjectProperty("AppTypePrmCreDate_N", gxTv_SdtAppTypePermission_Apptypeprmcredate_N, false);
            AddObjectProperty("AppTypePrmCreUser_N", gxTv_SdtAppTypePermission_Apptypeprmcreuser_N, false);
            AddObjectProperty("AppTypePrmUpdDate_N", gxTv_SdtAppTypePermission_Apptypeprmupddate_N, false);
            AddObjectProperty("AppTypePrmUpdUser_N", gxTv_SdtAppTypePermission_Apptypeprmupduser_N, false);
         }
         return  ;
      }

      /// <summary>
      /// Setting RepId to a different value marks the record as new: Mode becomes "INS" and every
      /// _Z copy is reset to its empty value before the new value is stored. Assigning the current
      /// value changes nothing else. The _N flags are not touched in either case.
      /// </summary>
      [  SoapElement( ElementName = "RepId" )]
      [  XmlElement( ElementName = "RepId"   )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtAppTypePermission_Repid ;
         }

         set {
            if ( gxTv_SdtAppTypePermission_Repid != value )
            {
               gxTv_SdtAppTypePermission_Mode = "INS";
               this.gxTv_SdtAppTypePermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmguid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmisparent_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupduser_Z_SetNull( );
            }
            gxTv_SdtAppTypePermission_Repid = value;
         }

      }

      /// <summary>
      /// AppTypeId follows the RepId rule: a changed value sets Mode to "INS" and resets all _Z
      /// copies.
      /// </summary>
      [  SoapElement( ElementName = "AppTypeId" )]
      [  XmlElement( ElementName = "AppTypeId"   )]
      public long gxTpr_Apptypeid
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeid ;
         }

         set {
            if ( gxTv_SdtAppTypePermission_Apptypeid != value )
            {
               gxTv_SdtAppTypePermission_Mode = "INS";
               this.gxTv_SdtAppTypePermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmguid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmisparent_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupduser_Z_SetNull( );
            }
            gxTv_SdtAppTypePermission_Apptypeid = value;
         }

      }

      /// <summary>
      /// A plain property; unlike the key parts, setting it leaves Mode and the _Z copies alone.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmGUID" )]
      [  XmlElement( ElementName = "AppTypePrmGUID"   )]
      public string gxTpr_Apptypeprmguid
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmguid ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmguid = (string)(value);
         }

      }

      /// <summary>
      /// AppTypeResId, like AppTypeActId, is part of a foreign key listed in GetMetadata but not of
      /// this record's key, so its setter does not reset Mode.
      /// </summary>
      [  SoapElement( ElementName = "AppTypeResId" )]
      [  XmlElement( ElementName = "AppTypeResId"   )]
      public long gxTpr_Apptyperesid
      {
         get {
            return gxTv_SdtAppTypePermission_Apptyperesid ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptyperesid = (long)(value);
         }

      }

      [  SoapElement( ElementName = "AppTypeResName" )]
      [  XmlElement( ElementName = "AppTypeResName"   )]
      public string gxTpr_Apptyperesname
      {
         get {
            return gxTv_SdtAppTypePermission_Apptyperesname ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptyperesname = (string)(value);
         }

      }

      [  SoapElement( ElementName = "AppTypeActId" )]
      [  XmlElement( ElementName = "AppTypeActId"   )]
      public long gxTpr_Apptypeactid
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeactid ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeactid = (long)(value);
         }

      }

      [  SoapElement( ElementName = "AppTypeActName" )]
      [  XmlElement( ElementName = "AppTypeActName"   )]
      public string gxTpr_Apptypeactname
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeactname ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeactname = (string)(value);
         }

      }

      /// <summary>
      /// AppTypePrmId is the third key part, so a changed value resets Mode and the _Z copies just
      /// as RepId does.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmId" )]
      [  XmlElement( ElementName = "AppTypePrmId"   )]
      public long gxTpr_Apptypeprmid
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmid ;
         }

         set {
            if ( gxTv_SdtAppTypePermission_Apptypeprmid != value )
            {
               gxTv_SdtAppTypePermission_Mode = "INS";
               this.gxTv_SdtAppTypePermission_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmguid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeactname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmisparent_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtAppTypePermission_Apptypeprmupduser_Z_SetNull( );
            }
            gxTv_SdtAppTypePermission_Apptypeprmid = (long)(value);
         }

      }

      [  SoapElement( ElementName = "AppTypePrmName" )]
      [  XmlElement( ElementName = "AppTypePrmName"   )]
      public string gxTpr_Apptypeprmname
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmname ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmname = (string)(value);
         }

      }

      /// <summary>
      /// Resetting the name empties it. The name has no null flag, so the matching IsNull always
      /// returns false.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmname_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmname = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmname_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmIsParent" )]
      [  XmlElement( ElementName = "AppTypePrmIsParent"   )]
      public bool gxTpr_Apptypeprmisparent
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmisparent ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmisparent = (bool)(value);
         }

      }

      /// <summary>
      /// XmlSerializer reads and writes the creation date through this string property, because the
      /// DateTime one is XmlIgnore. IsNullable lets MinValue travel as xsi:nil: the getter returns
      /// null for MinValue and the GxDatetimeString text otherwise.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmCreDate" )]
      [  XmlElement( ElementName = "AppTypePrmCreDate" , IsNullable=true )]
      public string gxTpr_Apptypeprmcredate_Nullable
      {
         get {
            if ( gxTv_SdtAppTypePermission_Apptypeprmcredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppTypePermission_Apptypeprmcredate).value ;
         }

         // Any assignment clears the _N flag, including null, which stores MinValue. A non-null
         // value other than GxDatetimeString.NullValue goes through DateTime.Parse, which throws
         // FormatException on text it cannot parse.
         set {
            gxTv_SdtAppTypePermission_Apptypeprmcredate_N = 0;
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppTypePermission_Apptypeprmcredate = DateTime.MinValue;
            else
               gxTv_SdtAppTypePermission_Apptypeprmcredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// The DateTime view of the same field, for code rather than XML. Its setter also clears _N,
      /// so only the SetNull method below marks the date as null.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptypeprmcredate
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcredate ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcredate_N = 0;
            gxTv_SdtAppTypePermission_Apptypeprmcredate = (DateTime)(value);
         }

      }

      /// <summary>
      /// Marks the creation date as null by setting the flag to 1 and the value to MinValue
      /// together. IsNull reads only the flag, so a MinValue stored through either setter does not
      /// count as null.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmcredate_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcredate_N = 1;
         gxTv_SdtAppTypePermission_Apptypeprmcredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      /// <summary>
      /// Reports true when the _N flag is set.
      /// </summary>
      public bool gxTv_SdtAppTypePermission_Apptypeprmcredate_IsNull( )
      {
         return (gxTv_SdtAppTypePermission_Apptypeprmcredate_N==1) ;
      }

      /// <summary>
      /// Setting the creator clears its _N flag, even when the new value is an empty string.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmCreUser" )]
      [  XmlElement( ElementName = "AppTypePrmCreUser"   )]
      public string gxTpr_Apptypeprmcreuser
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcreuser ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcreuser_N = 0;
            gxTv_SdtAppTypePermission_Apptypeprmcreuser = (string)(value);
         }

      }

      /// <summary>
      /// Empties the creator and sets its flag, which the IsNull below reports.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmcreuser_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcreuser_N = 1;
         gxTv_SdtAppTypePermission_Apptypeprmcreuser = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmcreuser_IsNull( )
      {
         return (gxTv_SdtAppTypePermission_Apptypeprmcreuser_N==1) ;
      }

      /// <summary>
      /// The same string bridge as the creation date, for the update date: null for MinValue,
      /// parsed text otherwise, and _N cleared on every assignment.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmUpdDate" )]
      [  XmlElement( ElementName = "AppTypePrmUpdDate" , IsNullable=true )]
      public string gxTpr_Apptypeprmupddate_Nullable
      {
         get {
            if ( gxTv_SdtAppTypePermission_Apptypeprmupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppTypePermission_Apptypeprmupddate).value ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupddate_N = 0;
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppTypePermission_Apptypeprmupddate = DateTime.MinValue;
            else
               gxTv_SdtAppTypePermission_Apptypeprmupddate = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptypeprmupddate
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupddate ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupddate_N = 0;
            gxTv_SdtAppTypePermission_Apptypeprmupddate = (DateTime)(value);
         }

      }

      /// <summary>
      /// Marks the update date as null with flag 1 and MinValue, mirroring the creation date.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmupddate_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupddate_N = 1;
         gxTv_SdtAppTypePermission_Apptypeprmupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupddate_IsNull( )
      {
         return (gxTv_SdtAppTypePermission_Apptypeprmupddate_N==1) ;
      }

      /// <summary>
      /// Setting the updater clears its _N flag; SetNull below sets it and empties the value.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmUpdUser" )]
      [  XmlElement( ElementName = "AppTypePrmUpdUser"   )]
      public string gxTpr_Apptypeprmupduser
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupduser ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupduser_N = 0;
            gxTv_SdtAppTypePermission_Apptypeprmupduser = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmupduser_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupduser_N = 1;
         gxTv_SdtAppTypePermission_Apptypeprmupduser = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupduser_IsNull( )
      {
         return (gxTv_SdtAppTypePermission_Apptypeprmupduser_N==1) ;
      }

      /// <summary>
      /// Plain text with no checks. Within this type only the key setters assign "INS" to it.
      /// writexml and ToJSON send it only with state, and ToXml hides it when state is left out.
      /// </summary>
      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppTypePermission_Mode ;
         }

         set {
            gxTv_SdtAppTypePermission_Mode = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Mode_SetNull( )
      {
         gxTv_SdtAppTypePermission_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Initialized has no logic here; it is only carried through XML and JSON, and only with
      /// state.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppTypePermission_Initialized ;
         }

         set {
            gxTv_SdtAppTypePermission_Initialized = (short)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Initialized_SetNull( )
      {
         gxTv_SdtAppTypePermission_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z properties store whatever is assigned. The key setters call their SetNull methods,
      /// which reset them to 0, empty, false or MinValue. None has a null flag, so every _Z IsNull
      /// returns false.
      /// </summary>
      [  SoapElement( ElementName = "RepId_Z" )]
      [  XmlElement( ElementName = "RepId_Z"   )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Repid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Repid_Z = (int)(value);
         }

      }

      /// <summary>
      /// Reset target called by the key setters.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Repid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Repid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeId_Z" )]
      [  XmlElement( ElementName = "AppTypeId_Z"   )]
      public long gxTpr_Apptypeid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeid_Z = 0L;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmGUID_Z" )]
      [  XmlElement( ElementName = "AppTypePrmGUID_Z"   )]
      public string gxTpr_Apptypeprmguid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmguid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmguid_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmguid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmguid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeResId_Z" )]
      [  XmlElement( ElementName = "AppTypeResId_Z"   )]
      public long gxTpr_Apptyperesid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptyperesid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptyperesid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptyperesid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptyperesid_Z = 0L;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptyperesid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeResName_Z" )]
      [  XmlElement( ElementName = "AppTypeResName_Z"   )]
      public string gxTpr_Apptyperesname_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptyperesname_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptyperesname_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptyperesname_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptyperesname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptyperesname_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeActId_Z" )]
      [  XmlElement( ElementName = "AppTypeActId_Z"   )]
      public long gxTpr_Apptypeactid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeactid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeactid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeactid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeactid_Z = 0L;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeactid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeActName_Z" )]
      [  XmlElement( ElementName = "AppTypeActName_Z"   )]
      public string gxTpr_Apptypeactname_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeactname_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeactname_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeactname_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeactname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeactname_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmId_Z" )]
      [  XmlElement( ElementName = "AppTypePrmId_Z"   )]
      public long gxTpr_Apptypeprmid_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmid_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmid_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmid_Z = 0L;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmName_Z" )]
      [  XmlElement( ElementName = "AppTypePrmName_Z"   )]
      public string gxTpr_Apptypeprmname_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmname_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmname_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmname_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmname_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmIsParent_Z" )]
      [  XmlElement( ElementName = "AppTypePrmIsParent_Z"   )]
      public bool gxTpr_Apptypeprmisparent_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmisparent_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmisparent_Z = (bool)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmisparent_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmisparent_Z = false;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmisparent_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Works like the creation date bridge but touches no flag, because the _Z copies have no _N
      /// flag.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmCreDate_Z" )]
      [  XmlElement( ElementName = "AppTypePrmCreDate_Z" , IsNullable=true )]
      public string gxTpr_Apptypeprmcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppTypePermission_Apptypeprmcredate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppTypePermission_Apptypeprmcredate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptypeprmcredate_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcredate_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = (DateTime)(value);
         }

      }

      /// <summary>
      /// Resets to MinValue, which the Nullable getter above then reports as null.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmcredate_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmcredate_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmCreUser_Z" )]
      [  XmlElement( ElementName = "AppTypePrmCreUser_Z"   )]
      public string gxTpr_Apptypeprmcreuser_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmUpdDate_Z" )]
      [  XmlElement( ElementName = "AppTypePrmUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Apptypeprmupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppTypePermission_Apptypeprmupddate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtAppTypePermission_Apptypeprmupddate_Z).value ;
         }

         set {
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptypeprmupddate_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupddate_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmupddate_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupddate_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmUpdUser_Z" )]
      [  XmlElement( ElementName = "AppTypePrmUpdUser_Z"   )]
      public string gxTpr_Apptypeprmupduser_Z
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupduser_Z ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupduser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmupduser_Z_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _N flags are exposed as plain shorts so XML and JSON can carry them. Setting one
      /// directly changes what the matching data field's IsNull returns.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmCreDate_N" )]
      [  XmlElement( ElementName = "AppTypePrmCreDate_N"   )]
      public short gxTpr_Apptypeprmcredate_N
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcredate_N ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcredate_N = (short)(value);
         }

      }

      /// <summary>
      /// Resetting an _N flag stores 0, which the matching IsNull check reads as not null.
      /// </summary>
      public void gxTv_SdtAppTypePermission_Apptypeprmcredate_N_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmcredate_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmCreUser_N" )]
      [  XmlElement( ElementName = "AppTypePrmCreUser_N"   )]
      public short gxTpr_Apptypeprmcreuser_N
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmcreuser_N ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmcreuser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmcreuser_N_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmcreuser_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmUpdDate_N" )]
      [  XmlElement( ElementName = "AppTypePrmUpdDate_N"   )]
      public short gxTpr_Apptypeprmupddate_N
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupddate_N ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupddate_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmupddate_N_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupddate_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmUpdUser_N" )]
      [  XmlElement( ElementName = "AppTypePrmUpdUser_N"   )]
      public short gxTpr_Apptypeprmupduser_N
      {
         get {
            return gxTv_SdtAppTypePermission_Apptypeprmupduser_N ;
         }

         set {
            gxTv_SdtAppTypePermission_Apptypeprmupduser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypePermission_Apptypeprmupduser_N_SetNull( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypePermission_Apptypeprmupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the fields to their empty values, then creates and attaches the transaction object.
      /// The update date starts at the context's current time, unlike in the parameterless
      /// constructor, so a fresh record writes a real update date rather than xsi:nil.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppTypePermission_Apptypeprmguid = "";
         gxTv_SdtAppTypePermission_Apptyperesname = "";
         gxTv_SdtAppTypePermission_Apptypeactname = "";
         gxTv_SdtAppTypePermission_Apptypeprmname = "";
         gxTv_SdtAppTypePermission_Apptypeprmcredate = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmcreuser = "";
         gxTv_SdtAppTypePermission_Apptypeprmupddate = DateTimeUtil.Now( context);
         gxTv_SdtAppTypePermission_Apptypeprmupduser = "";
         gxTv_SdtAppTypePermission_Mode = "";
         gxTv_SdtAppTypePermission_Apptypeprmguid_Z = "";
         gxTv_SdtAppTypePermission_Apptyperesname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeactname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmname_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmcredate_Z = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z = "";
         gxTv_SdtAppTypePermission_Apptypeprmupddate_Z = DateTime.MinValue;
         gxTv_SdtAppTypePermission_Apptypeprmupduser_Z = "";
         // The scratch fields are cleared too; readxml, writexml and ToJSON overwrite them before
         // each use.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj ;
         // The transaction class is found by name in the assembly the constructor captured, and is
         // constructed with the context as its argument. The cast throws InvalidCastException if
         // the instance found is not an IGxSilentTrn.
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "apptypepermission",  "Jalnora.Security.API.MySQL.apptypepermission_bc", new Object[] {context}, constructorCallingAssembly);;
         obj.initialize();
         // The object is initialized before the record is bound to it with SetSDT, then stored
         // with setTransaction. Load and GetMessages reach it through getTransaction. Insert mode
         // is set last, on the transaction object, not on this record's Mode.
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      /// <summary>
      /// Initialized and the four _N flags are shorts; only the _N flags affect an IsNull result.
      /// </summary>
      private short gxTv_SdtAppTypePermission_Initialized ;
      private short gxTv_SdtAppTypePermission_Apptypeprmcredate_N ;
      private short gxTv_SdtAppTypePermission_Apptypeprmcreuser_N ;
      private short gxTv_SdtAppTypePermission_Apptypeprmupddate_N ;
      private short gxTv_SdtAppTypePermission_Apptypeprmupduser_N ;
      /// <summary>
      /// readOk and nOutParmCount hold readxml's per-pass status and pass count. They live on the
      /// instance, so two readxml calls running at once on one object would share them.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      /// <summary>
      /// Key parts: RepId is an int and the other ids are longs, matching the types GetBCKey
      /// reports.
      /// </summary>
      private int gxTv_SdtAppTypePermission_Repid ;
      private int gxTv_SdtAppTypePermission_Repid_Z ;
      private long gxTv_SdtAppTypePermission_Apptypeid ;
      private long gxTv_SdtAppTypePermission_Apptyperesid ;
      private long gxTv_SdtAppTypePermission_Apptypeactid ;
      private long gxTv_SdtAppTypePermission_Apptypeprmid ;
      private long gxTv_SdtAppTypePermission_Apptypeid_Z ;
      private long gxTv_SdtAppTypePermission_Apptyperesid_Z ;
      private long gxTv_SdtAppTypePermission_Apptypeactid_Z ;
      private long gxTv_SdtAppTypePermission_Apptypeprmid_Z ;
      /// <summary>
      /// String fields default to empty; the name, GUID and Mode strings have no null flag.
      /// </summary>
      private String gxTv_SdtAppTypePermission_Apptypeprmguid ;
      private String gxTv_SdtAppTypePermission_Apptyperesname ;
      private String gxTv_SdtAppTypePermission_Apptypeactname ;
      private String gxTv_SdtAppTypePermission_Apptypeprmname ;
      private String gxTv_SdtAppTypePermission_Mode ;
      private String gxTv_SdtAppTypePermission_Apptypeprmguid_Z ;
      private String gxTv_SdtAppTypePermission_Apptyperesname_Z ;
      private String gxTv_SdtAppTypePermission_Apptypeactname_Z ;
      private String gxTv_SdtAppTypePermission_Apptypeprmname_Z ;
      /// <summary>
      /// Scratch text: sTagName for readxml's outer element name, and sDateCnv with sNumToPad for
      /// building date strings in writexml and ToJSON.
      /// </summary>
      private String sTagName ;
      private String sDateCnv ;
      private String sNumToPad ;
      /// <summary>
      /// Dates use MinValue for empty, which drives the nil handling in XML.
      /// </summary>
      private DateTime gxTv_SdtAppTypePermission_Apptypeprmcredate ;
      private DateTime gxTv_SdtAppTypePermission_Apptypeprmupddate ;
      private DateTime gxTv_SdtAppTypePermission_Apptypeprmcredate_Z ;
      private DateTime gxTv_SdtAppTypePermission_Apptypeprmupddate_Z ;
      /// <summary>
      /// Holds the date being formatted in ToJSON.
      /// </summary>
      private DateTime datetime_STZ ;
      private bool gxTv_SdtAppTypePermission_Apptypeprmisparent ;
      private bool gxTv_SdtAppTypePermission_Apptypeprmisparent_Z ;
      private String gxTv_SdtAppTypePermission_Apptypeprmcreuser ;
      private String gxTv_SdtAppTypePermission_Apptypeprmupduser ;
      private String gxTv_SdtAppTypePermission_Apptypeprmcreuser_Z ;
      private String gxTv_SdtAppTypePermission_Apptypeprmupduser_Z ;
      /// <summary>
      /// Set only by the context constructor; initialize passes it to ClassLoader.FindInstance.
      /// </summary>
      private Assembly constructorCallingAssembly ;
   }

}
