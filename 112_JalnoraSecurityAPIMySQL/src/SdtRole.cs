/*
 * Holds one role record, keyed by a repository id and a role id, together with its language rows
 * and property rows, and moves it between callers and a linked transaction object that loads it
 * and reports messages. The context constructor calls initialize, which finds the role_bc
 * transaction by name, binds it to this instance and puts it in insert mode; Load and GetMessages
 * then work through that transaction. Next to each value the class keeps a _Z copy and, for
 * nullable members, an _N flag, and changing either key member switches the record and its rows to
 * insert. The record travels as XML, through XmlSerializer in ToXml and FromXml or through the
 * hand-written readxml and writexml, and as JSON, in each case with or without those state
 * members.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Mime;
using GeneXus.Http;
using GeneXus.Storage;
using GeneXus.Util;
using GeneXus.XML;
using System.Collections;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlInclude registers the two row types held in Lng and Prop so XmlSerializer can handle them.
   /// XmlRoot and XmlType give the element name Role and the namespace jalnora.security, which
   /// FromXml also uses when it reads.
   /// </summary>
   [XmlSerializerFormat]
   [XmlInclude(typeof( SdtRole_Property ))]
   [XmlInclude(typeof( SdtRole_Language ))]
   [XmlRoot(ElementName="Role")]
   [XmlType(TypeName="Role" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtRole : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Parameterless constructor, the one XmlSerializer needs when FromXml deserializes into a
      /// temporary instance. It sets strings to empty and dates to DateTime.MinValue but never
      /// calls initialize, so an instance built this way has no context and no linked transaction.
      /// </summary>
      public SdtRole( )
      {
         gxTv_SdtRole_Roleguid = "";
         gxTv_SdtRole_Roleextid = "";
         gxTv_SdtRole_Rolename = "";
         gxTv_SdtRole_Roledsc = "";
         gxTv_SdtRole_Rolecredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Rolecreuser = "";
         gxTv_SdtRole_Roleupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Roleupduser = "";
         gxTv_SdtRole_Mode = "";
         gxTv_SdtRole_Roleguid_Z = "";
         gxTv_SdtRole_Roleextid_Z = "";
         gxTv_SdtRole_Rolename_Z = "";
         gxTv_SdtRole_Roledsc_Z = "";
         gxTv_SdtRole_Rolecredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Rolecreuser_Z = "";
         gxTv_SdtRole_Roleupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Roleupduser_Z = "";
      }

      /// <summary>
      /// Constructor for normal use: it stores the context that the transaction and the row
      /// collections are built with, then runs initialize to create and bind the transaction.
      /// </summary>
      public SdtRole( IGxContext context )
      {
         this.context = context;
         // The calling assembly has to be read here, inside the constructor, and stored before
         // initialize runs, because initialize passes it to ClassLoader.FindInstance to locate the
         // transaction class.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Shared by every instance and created empty on the first JsonMap call; this class itself
      /// adds no entries to it, and a Hashtable returns null for a key it does not hold.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Cache of the serializers ToXml builds when state is excluded, shared by every instance and
      /// keyed by the type's assembly-qualified name plus the XML namespace. Hashtable.Synchronized
      /// makes each single read or write on it synchronized across threads.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Loads the stored role with this repository id and role id into the instance through the
      /// linked transaction, so it needs the context constructor to have run initialize. The key
      /// values go in the order GetBCKey declares, RepId then RoleId, and the casts keep the boxed
      /// types int and long that it lists.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV2RoleId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV2RoleId});
         return  ;
      }

      /// <summary>
      /// Describes the composite key as name and type pairs in key order; Load builds its key array
      /// in exactly this order, so the two must change together.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"RoleId", typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the transaction's current message list into a new collection of message objects,
      /// taking the id, the description and the type from each entry.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short item = 1;
         IGxCollection messages = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         SdtMessages_Message m1;
         IGxSilentTrn obj;
         obj = getTransaction();
         msglist msgList = obj.GetMessages();
         // The list is read by 1-based index from 1 up to ItemCount inclusive, so an empty list
         // gives an empty collection and three messages give items 1, 2 and 3.
         while ( item <= msgList.ItemCount )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msgList.getItemValue(item);
            m1.gxTpr_Description = msgList.getItemText(item);
            m1.gxTpr_Type = msgList.getItemType(item);
            messages.Add(m1, 0);
            item = (short)(item+1);
         }
         return messages ;
      }

      /// <summary>
      /// Returns fixed metadata strings for this record type. The key is RepId plus RoleId, and
      /// only RoleId is listed under PKAssigned. Levels names the two child levels held in Lng and
      /// Prop. The second foreign key pairs RepId with SecPolId, and its FKMap entry says that this
      /// record fills SecPolId from its own RoleSecPolId.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Role");
         metadata.Set("BT", "Role");
         metadata.Set("PK", "[ \"RepId\",\"RoleId\" ]");
         metadata.Set("PKAssigned", "[ \"RoleId\" ]");
         metadata.Set("Levels", "[ \"Language\",\"Property\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[ \"RoleSecPolId-SecPolId\" ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// When includeState is false, the state members are hidden from XmlSerializer through
      /// overrides, matching what writexml omits. The serializer built with these overrides is
      /// kept per type and namespace, because XmlSerializer does not cache one built with overrides.
      /// </summary>
      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string stringValue ;
         XmlSerializer serializer;
         // State members here are the two collections, Mode, Initialized and every _Z and _N
         // member. The dates are hidden by their _Nullable string names, because those string
         // properties are the members XmlSerializer sees, while the DateTime ones already carry
         // XmlIgnore.
         if (!includeState)
         {
            XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
            XmlAttributes xmlAttributes = new XmlAttributes();
            xmlAttributes.XmlIgnore = true;
            xmlOverrides.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Mode", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Initialized", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Repid_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleid_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleguid_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleextid_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolename_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roledsc_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolesecpolid_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolecredate_Z_Nullable", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolecreuser_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleupddate_Z_Nullable", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleupduser_Z", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleextid_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolename_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roledsc_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolesecpolid_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolecredate_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Rolecreuser_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleupddate_N", xmlAttributes);
            xmlOverrides.Add(this.GetType(), "gxTpr_Roleupduser_N", xmlAttributes);
            // Key example: two calls with the same namespace reuse one stored serializer, while a
            // call with a different namespace builds and stores a second one under its own key.
            string serializerKey = this.GetType().AssemblyQualifiedName + "|" + sNameSpace;
            serializer = (XmlSerializer)(statelessSerializers[serializerKey]);
            if (serializer == null)
            {
               // No extra types and no root override are given, and sNameSpace becomes the default
               // namespace of the generated serializer.
               serializer = new XmlSerializer(this.GetType(), xmlOverrides, new Type[0], null, sNameSpace);
               statelessSerializers[serializerKey] = serializer;
            }
         }
         else
         {
            // With state included no overrides are needed, so a serializer is built from the type
            // and namespace alone on every call and is not put into the cache.
            serializer = new XmlSerializer(GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         // includeHeader decides whether the XML declaration is written: passing false sets
         // OmitXmlDeclaration to true.
         XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings {OmitXmlDeclaration = !(includeHeader)});
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements come
         // out without a prefix.
         ns.Add(string.Empty,sNameSpace);
         serializer.Serialize(writer, this, ns);
         // Writing leaves the stream position at the end, so it is rewound before the StreamReader
         // reads the text back out.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         stringValue = sr.ReadToEnd();
         stream.Close();
         return stringValue ;
      }

      /// <summary>
      /// Replaces this instance's values with the ones parsed from s using XmlSerializer. A string
      /// that is empty or only whitespace returns at once and leaves every value as it was.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if (s.Trim().Length == 0)
         {
            return  ;
         }
         SdtRole sdt;
         // The namespace is fixed to jalnora.security whatever name is passed. XML in any other
         // namespace will not bind to these members.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         // Deserialization builds a separate SdtRole through the parameterless constructor, and
         // its values are then copied member by member into this object, which keeps this
         // instance's context and linked transaction in place.
         sdt = (SdtRole)(deserializer.Deserialize(reader));
         reader.Close();
         // The order of these copies matters. The key setters run first and, when a key differs,
         // set Mode to INS, reset every _Z copy and mark the current rows as INS; Mode and the _Z
         // copies are assigned afterwards, so they end up as the XML gave them rather than as the
         // reset left them.
         this.gxTpr_Repid = sdt.gxTpr_Repid ;
         this.gxTpr_Roleid = sdt.gxTpr_Roleid ;
         this.gxTpr_Roleguid = sdt.gxTpr_Roleguid ;
         // Each value setter clears its own _N flag; the _N flags are copied last of all, so a
         // null flag carried in the XML survives those setters.
         this.gxTpr_Roleextid = sdt.gxTpr_Roleextid ;
         this.gxTpr_Rolename = sdt.gxTpr_Rolename ;
         this.gxTpr_Roledsc = sdt.gxTpr_Roledsc ;
         this.gxTpr_Rolesecpolid = sdt.gxTpr_Rolesecpolid ;
         this.gxTpr_Lng = sdt.gxTpr_Lng ;
         this.gxTpr_Prop = sdt.gxTpr_Prop ;
         this.gxTpr_Rolecredate = sdt.gxTpr_Rolecredate ;
         this.gxTpr_Rolecreuser = sdt.gxTpr_Rolecreuser ;
         this.gxTpr_Roleupddate = sdt.gxTpr_Roleupddate ;
         this.gxTpr_Roleupduser = sdt.gxTpr_Roleupduser ;
         this.gxTpr_Mode = sdt.gxTpr_Mode ;
         this.gxTpr_Initialized = sdt.gxTpr_Initialized ;
         this.gxTpr_Repid_Z = sdt.gxTpr_Repid_Z ;
         this.gxTpr_Roleid_Z = sdt.gxTpr_Roleid_Z ;
         this.gxTpr_Roleguid_Z = sdt.gxTpr_Roleguid_Z ;
         this.gxTpr_Roleextid_Z = sdt.gxTpr_Roleextid_Z ;
         this.gxTpr_Rolename_Z = sdt.gxTpr_Rolename_Z ;
         this.gxTpr_Roledsc_Z = sdt.gxTpr_Roledsc_Z ;
         this.gxTpr_Rolesecpolid_Z = sdt.gxTpr_Rolesecpolid_Z ;
         this.gxTpr_Rolecredate_Z = sdt.gxTpr_Rolecredate_Z ;
         this.gxTpr_Rolecreuser_Z = sdt.gxTpr_Rolecreuser_Z ;
         this.gxTpr_Roleupddate_Z = sdt.gxTpr_Roleupddate_Z ;
         this.gxTpr_Roleupduser_Z = sdt.gxTpr_Roleupduser_Z ;
         this.gxTpr_Roleextid_N = sdt.gxTpr_Roleextid_N ;
         this.gxTpr_Rolename_N = sdt.gxTpr_Rolename_N ;
         this.gxTpr_Roledsc_N = sdt.gxTpr_Roledsc_N ;
         this.gxTpr_Rolesecpolid_N = sdt.gxTpr_Rolesecpolid_N ;
         this.gxTpr_Rolecredate_N = sdt.gxTpr_Rolecredate_N ;
         this.gxTpr_Rolecreuser_N = sdt.gxTpr_Rolecreuser_N ;
         this.gxTpr_Roleupddate_N = sdt.gxTpr_Roleupddate_N ;
         this.gxTpr_Roleupduser_N = sdt.gxTpr_Roleupduser_N ;
         return  ;
      }

      /// <summary>
      /// Turns an element's text of the form YYYY-MM-DDThh:mm:ss into a DateTime. The 1-based
      /// substrings at positions 1, 6, 9, 12, 15 and 18 give year, month, day, hour, minute and
      /// second, each parsed with NumberUtil.Val and cast to short; anything after the seconds is
      /// not read.
      /// </summary>
      private DateTime ReadXmlDateTime( GXXMLReader oReader )
      {
         // The zero date text or an xsi:nil attribute yields DateTime.MinValue, the same value
         // WriteXmlDateTime writes as a nil element, so an empty date survives a write and read.
         if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
         {
            return DateTime.MinValue ;
         }
         return context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
      }

      /// <summary>
      /// Reads one Role element from oReader into the private fields and returns a positive status
      /// on success or a non-positive one on failure. It assigns the fields directly, so the
      /// key-change reset in the setters does not run and the _N flags stay exactly as read. When
      /// IsSimple is not 0, nothing is read and 1 is returned.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         // The wrapper's name is kept so the loop can recognise its closing tag, and it is also
         // used in the error text.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader stands on a node with the wrapper's name whose
            // NodeType is not 1, that is its end tag, or until Read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // The branches are separate ifs in the written order, and each matched branch
               // advances the reader, so a single pass can consume several consecutive elements
               // that appear in this order; an element that comes out of order is picked up on a
               // later pass.
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId") )
               {
                  // NumberUtil.Val reads the text with "." as decimal separator, and the cast to
                  // int drops any fraction, so 12.7 would become 12.
                  gxTv_SdtRole_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  // readOk records the match using the status of the previous Read, taken before
                  // this branch advances the reader.
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleId") )
               {
                  // RoleId is parsed into a long, matching the wider 12-digit form writexml uses
                  // for it.
                  gxTv_SdtRole_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleGUID") )
               {
                  gxTv_SdtRole_Roleguid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleExtId") )
               {
                  gxTv_SdtRole_Roleextid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleName") )
               {
                  gxTv_SdtRole_Rolename = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDsc") )
               {
                  gxTv_SdtRole_Roledsc = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleSecPolId") )
               {
                  gxTv_SdtRole_Rolesecpolid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Lng") )
               {
                  // The collection is created on demand, so a Lng element can be read into an
                  // instance that had none.
                  if ( gxTv_SdtRole_Lng == null )
                  {
                     gxTv_SdtRole_Lng = new GxSilentTrnGridCollection( context, "Role.Language", "jalnora.security", "SdtRole_Language", "Jalnora.Security.API.MySQL");
                  }
                  // The collection's own readxml runs only when IsSimple is 0 or the element
                  // carries attributes; otherwise the collection stays as it was and only the
                  // outer Read moves past the element.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_SdtRole_Lng.readxml(oReader, "Lng");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Prop") )
               {
                  if ( gxTv_SdtRole_Prop == null )
                  {
                     gxTv_SdtRole_Prop = new GxSilentTrnGridCollection( context, "Role.Property", "jalnora.security", "SdtRole_Property", "Jalnora.Security.API.MySQL");
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_SdtRole_Prop.readxml(oReader, "Prop");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreDate") )
               {
                  // Dates go through ReadXmlDateTime, so a nil element reads back as
                  // DateTime.MinValue rather than failing on the substring parsing.
                  gxTv_SdtRole_Rolecredate = ReadXmlDateTime( oReader);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreUser") )
               {
                  gxTv_SdtRole_Rolecreuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdDate") )
               {
                  gxTv_SdtRole_Roleupddate = ReadXmlDateTime( oReader);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdUser") )
               {
                  gxTv_SdtRole_Roleupduser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtRole_Mode = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  // Initialized is read as a number and cast to short, the same width writexml
                  // uses when it writes it.
                  gxTv_SdtRole_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtRole_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleId_Z") )
               {
                  gxTv_SdtRole_Roleid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleGUID_Z") )
               {
                  gxTv_SdtRole_Roleguid_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleExtId_Z") )
               {
                  gxTv_SdtRole_Roleextid_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleName_Z") )
               {
                  gxTv_SdtRole_Rolename_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDsc_Z") )
               {
                  gxTv_SdtRole_Roledsc_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleSecPolId_Z") )
               {
                  gxTv_SdtRole_Rolesecpolid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreDate_Z") )
               {
                  gxTv_SdtRole_Rolecredate_Z = ReadXmlDateTime( oReader);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreUser_Z") )
               {
                  gxTv_SdtRole_Rolecreuser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdDate_Z") )
               {
                  gxTv_SdtRole_Roleupddate_Z = ReadXmlDateTime( oReader);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdUser_Z") )
               {
                  gxTv_SdtRole_Roleupduser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleExtId_N") )
               {
                  // _N flags come back as numbers, 0 or 1 as writexml writes them, and are stored
                  // without touching the value they describe.
                  gxTv_SdtRole_Roleextid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleName_N") )
               {
                  gxTv_SdtRole_Rolename_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDsc_N") )
               {
                  gxTv_SdtRole_Roledsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleSecPolId_N") )
               {
                  gxTv_SdtRole_Rolesecpolid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreDate_N") )
               {
                  gxTv_SdtRole_Rolecredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleCreUser_N") )
               {
                  gxTv_SdtRole_Rolecreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdDate_N") )
               {
                  gxTv_SdtRole_Roleupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleUpdUser_N") )
               {
                  gxTv_SdtRole_Roleupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount counts passes of the loop. A pass in which no name matched leaves
               // readOk at 0; the tag name and the raw XML are appended to context.sSOAPErrMsg,
               // and the status becomes minus the pass count, which ends the loop. For example, an
               // unknown element met on the third pass returns -3.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Formats a DateTime as YYYY-MM-DDThh:mm:ss, dropping any fraction of a second. Each part is
      /// printed, trimmed and left-padded with the first 4 minus its length characters of "0000"
      /// for the year, or 2 minus its length of "00" for the rest. The work goes through the
      /// instance fields sDateCnv and sNumToPad, so calls on one instance share them.
      /// </summary>
      private string FormatDateTime( DateTime dateTime )
      {
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( dateTime)), 10, 0));
         // Worked example: year 987 prints as "987", length 3, so one "0" is prepended to give
         // "0987"; month 3 gets one "0" to give "03". DateTime.MinValue gives
         // "0001-01-01T00:00:00".
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( dateTime)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( dateTime)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( dateTime)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( dateTime)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( dateTime)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         return sDateCnv ;
      }

      /// <summary>
      /// Writes one date element. DateTime.MinValue stands for an empty date here and is written as
      /// an empty element with xsi:nil set to true and its own xsi namespace declaration; any other
      /// value is written as FormatDateTime text.
      /// </summary>
      private void WriteXmlDateTime( GXXMLWriter oWriter ,
                                     string sElementName ,
                                     DateTime dateTime ,
                                     string sNameSpace )
      {
         // This is the value ReadXmlDateTime maps back from xsi:nil, which keeps the empty date
         // stable across a write and read.
         if ( DateTime.MinValue == dateTime )
         {
            oWriter.WriteStartElement(sElementName);
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            oWriter.WriteElement(sElementName, FormatDateTime( dateTime));
            // The xmlns attribute lands on the element just written. It is added only when the
            // enclosing namespace differs, so the element still sits in jalnora.security.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
      }

      /// <summary>
      /// Writes the full record with the state members included, by passing true to the
      /// four-argument overload.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
         return  ;
      }

      /// <summary>
      /// Writes the record as one element with a child per value in a fixed order and, when
      /// sIncludeState is true, the Lng and Prop rows and the state members after them. The child
      /// element names match those readxml looks for.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         string sNameSpace1 ;
         // RTrim runs first, so a name made only of spaces also falls back to Role, and a
         // namespace made only of spaces falls back to jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "Role";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character "[*:nosend]" marker means the parent has
         // already declared it. In that case no xmlns attribute is written, and the marker is
         // removed so the later comparisons see the bare namespace. For example,
         // "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Numbers go through StringUtil.Str with the given length and 0 decimals and are then
         // trimmed, so only the digits are written: length 9 for int members, 12 for long ones, 4
         // for Initialized and 1 for the _N flags.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Repid), 9, 0)));
         // Each child element gets its own xmlns only when the wrapper namespace is not
         // jalnora.security. Otherwise the child inherits it. The same check follows every
         // element below.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roleid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Strings are right-trimmed before writing, so trailing spaces are not sent and do not
         // come back on read.
         oWriter.WriteElement("RoleGUID", StringUtil.RTrim( gxTv_SdtRole_Roleguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleExtId", StringUtil.RTrim( gxTv_SdtRole_Roleextid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleName", StringUtil.RTrim( gxTv_SdtRole_Rolename));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleDsc", StringUtil.RTrim( gxTv_SdtRole_Roledsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleSecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolesecpolid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // WriteXmlDateTime adds its own xmlns when the namespace differs, so no separate check
         // follows the date elements.
         WriteXmlDateTime( oWriter, "RoleCreDate", gxTv_SdtRole_Rolecredate, sNameSpace);
         oWriter.WriteElement("RoleCreUser", StringUtil.RTrim( gxTv_SdtRole_Rolecreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         WriteXmlDateTime( oWriter, "RoleUpdDate", gxTv_SdtRole_Roleupddate, sNameSpace);
         oWriter.WriteElement("RoleUpdUser", StringUtil.RTrim( gxTv_SdtRole_Roleupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( sIncludeState )
         {
            // Under the default namespace the children get the nosend marker, so they skip a
            // repeat xmlns. Under any other namespace they are told jalnora.security plainly, so
            // they declare it. A null collection is left out entirely rather than written empty.
            if ( gxTv_SdtRole_Lng != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]" + "jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               gxTv_SdtRole_Lng.writexml(oWriter, "Lng", sNameSpace1);
            }
            if ( gxTv_SdtRole_Prop != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]" + "jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               gxTv_SdtRole_Prop.writexml(oWriter, "Prop", sNameSpace1);
            }
            // Mode and Initialized come first among the state members, then each _Z copy, then
            // each _N flag; readxml accepts the same names.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRole_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roleid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleGUID_Z", StringUtil.RTrim( gxTv_SdtRole_Roleguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleExtId_Z", StringUtil.RTrim( gxTv_SdtRole_Roleextid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleName_Z", StringUtil.RTrim( gxTv_SdtRole_Rolename_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleDsc_Z", StringUtil.RTrim( gxTv_SdtRole_Roledsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleSecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolesecpolid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            WriteXmlDateTime( oWriter, "RoleCreDate_Z", gxTv_SdtRole_Rolecredate_Z, sNameSpace);
            oWriter.WriteElement("RoleCreUser_Z", StringUtil.RTrim( gxTv_SdtRole_Rolecreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            WriteXmlDateTime( oWriter, "RoleUpdDate_Z", gxTv_SdtRole_Roleupddate_Z, sNameSpace);
            oWriter.WriteElement("RoleUpdUser_Z", StringUtil.RTrim( gxTv_SdtRole_Roleupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are written with length 1, which fits their values 0 and 1.
            oWriter.WriteElement("RoleExtId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roleextid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolename_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roledsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleSecPolId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolesecpolid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolecredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Rolecreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roleupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Roleupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
         return  ;
      }

      /// <summary>
      /// Builds the JSON form with the state members included.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each value as a JSON property through AddObjectProperty. Dates are written as
      /// FormatDateTime text, so an empty date appears as 0001-01-01T00:00:00 rather than as the
      /// nil element writexml uses. Lng and Prop are left out when null; otherwise includeState is
      /// passed down to their rows. The state members follow only when includeState is true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtRole_Repid, false);
         AddObjectProperty("RoleId", gxTv_SdtRole_Roleid, false);
         AddObjectProperty("RoleGUID", gxTv_SdtRole_Roleguid, false);
         AddObjectProperty("RoleExtId", gxTv_SdtRole_Roleextid, false);
         AddObjectProperty("RoleName", gxTv_SdtRole_Rolename, false);
         AddObjectProperty("RoleDsc", gxTv_SdtRole_Roledsc, false);
         AddObjectProperty("RoleSecPolId", gxTv_SdtRole_Rolesecpolid, false);
         if ( gxTv_SdtRole_Lng != null )
         {
            AddObjectProperty("Lng", gxTv_SdtRole_Lng, includeState);
         }
         if ( gxTv_SdtRole_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtRole_Prop, includeState);
         }
         // datetime_STZ is a scratch field reused for each date just before it is formatted.
         datetime_STZ = gxTv_SdtRole_Rolecredate;
         AddObjectProperty("RoleCreDate", FormatDateTime( datetime_STZ), false);
         AddObjectProperty("RoleCreUser", gxTv_SdtRole_Rolecreuser, false);
         datetime_STZ = gxTv_SdtRole_Roleupddate;
         AddObjectProperty("RoleUpdDate", FormatDateTime( datetime_STZ), false);
         AddObjectProperty("RoleUpdUser", gxTv_SdtRole_Roleupduser, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtRole_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtRole_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtRole_Repid_Z, false);
            AddObjectProperty("RoleId_Z", gxTv_SdtRole_Roleid_Z, false);
            AddObjectProperty("RoleGUID_Z", gxTv_SdtRole_Roleguid_Z, false);
            AddObjectProperty("RoleExtId_Z", gxTv_SdtRole_Roleextid_Z, false);
            AddObjectProperty("RoleName_Z", gxTv_SdtRole_Rolename_Z, false);
            AddObjectProperty("RoleDsc_Z", gxTv_SdtRole_Roledsc_Z, false);
            AddObjectProperty("RoleSecPolId_Z", gxTv_SdtRole_Rolesecpolid_Z, false);
            datetime_STZ = gxTv_SdtRole_Rolecredate_Z;
            AddObjectProperty("RoleCreDate_Z", FormatDateTime( datetime_STZ), false);
            AddObjectProperty("RoleCreUser_Z", gxTv_SdtRole_Rolecreuser_Z, false);
            datetime_STZ = gxTv_SdtRole_Roleupddate_Z;
            AddObjectProperty("RoleUpdDate_Z", FormatDateTime( datetime_STZ), false);
            AddObjectProperty("RoleUpdUser_Z", gxTv_SdtRole_Roleupduser_Z, false);
            AddObjectProperty("RoleExtId_N", gxTv_SdtRole_Roleextid_N, false);
            AddObjectProperty("RoleName_N", gxTv_SdtRole_Rolename_N, false);
            AddObjectProperty("RoleDsc_N", gxTv_SdtRole_Roledsc_N, false);
            AddObjectProperty("RoleSecPolId_N", gxTv_SdtRole_Rolesecpolid_N, false);
            AddObjectProperty("RoleCreDate_N", gxTv_SdtRole_Rolecredate_N, false);
            AddObjectProperty("RoleCreUser_N", gxTv_SdtRole_Rolecreuser_N, false);
            AddObjectProperty("RoleUpdDate_N", gxTv_SdtRole_Roleupddate_N, false);
            AddObjectProperty("RoleUpdUser_N", gxTv_SdtRole_Roleupduser_N, false);
         }
         return  ;
      }

      /// <summary>
      /// First key member. Assigning a value different from the current one switches the record to
      /// insert: Mode becomes INS, every _Z copy is reset, and each row of Lng and Prop is marked
      /// INS and modified; the new value is stored after this. For example, with RepId 3, assigning
      /// 3 leaves Mode as it was, while assigning 4 turns it to INS.
      /// </summary>
      [SoapElement(ElementName="RepId" )]
      [XmlElement(ElementName="RepId"   )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtRole_Repid ;
         }

         set {
            if ( gxTv_SdtRole_Repid != value )
            {
               gxTv_SdtRole_Mode = "INS";
               this.gxTv_SdtRole_Repid_Z_SetNull( );
               this.gxTv_SdtRole_Roleid_Z_SetNull( );
               this.gxTv_SdtRole_Roleguid_Z_SetNull( );
               this.gxTv_SdtRole_Roleextid_Z_SetNull( );
               this.gxTv_SdtRole_Rolename_Z_SetNull( );
               this.gxTv_SdtRole_Roledsc_Z_SetNull( );
               this.gxTv_SdtRole_Rolesecpolid_Z_SetNull( );
               this.gxTv_SdtRole_Rolecredate_Z_SetNull( );
               this.gxTv_SdtRole_Rolecreuser_Z_SetNull( );
               this.gxTv_SdtRole_Roleupddate_Z_SetNull( );
               this.gxTv_SdtRole_Roleupduser_Z_SetNull( );
               if ( gxTv_SdtRole_Lng != null )
               {
                  GxSilentTrnGridCollection oGrid = gxTv_SdtRole_Lng ;
                  short idx = 1;
                  // Rows are addressed from 1 to Count inclusive, the indexing used for both
                  // collections.
                  while ( idx <= oGrid.Count )
                  {
                     SdtRole_Language gxTpr_Lng_item = (SdtRole_Language)(oGrid.Item(idx));
                     gxTpr_Lng_item.gxTpr_Mode = "INS";
                     gxTpr_Lng_item.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
               if ( gxTv_SdtRole_Prop != null )
               {
                  GxSilentTrnGridCollection oGrid = gxTv_SdtRole_Prop ;
                  short idx = 1;
                  while ( idx <= oGrid.Count )
                  {
                     SdtRole_Property gxTpr_Prop_item = (SdtRole_Property)(oGrid.Item(idx));
                     gxTpr_Prop_item.gxTpr_Mode = "INS";
                     gxTpr_Prop_item.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRole_Repid = (int)(value);
         }

      }

      /// <summary>
      /// Second key member, with the same switch to insert as RepId whenever the assigned value
      /// differs from the stored one.
      /// </summary>
      [SoapElement(ElementName="RoleId" )]
      [XmlElement(ElementName="RoleId"   )]
      public long gxTpr_Roleid
      {
         get {
            return gxTv_SdtRole_Roleid ;
         }

         set {
            if ( gxTv_SdtRole_Roleid != value )
            {
               gxTv_SdtRole_Mode = "INS";
               this.gxTv_SdtRole_Repid_Z_SetNull( );
               this.gxTv_SdtRole_Roleid_Z_SetNull( );
               this.gxTv_SdtRole_Roleguid_Z_SetNull( );
               this.gxTv_SdtRole_Roleextid_Z_SetNull( );
               this.gxTv_SdtRole_Rolename_Z_SetNull( );
               this.gxTv_SdtRole_Roledsc_Z_SetNull( );
               this.gxTv_SdtRole_Rolesecpolid_Z_SetNull( );
               this.gxTv_SdtRole_Rolecredate_Z_SetNull( );
               this.gxTv_SdtRole_Rolecreuser_Z_SetNull( );
               this.gxTv_SdtRole_Roleupddate_Z_SetNull( );
               this.gxTv_SdtRole_Roleupduser_Z_SetNull( );
               if ( gxTv_SdtRole_Lng != null )
               {
                  GxSilentTrnGridCollection oGrid = gxTv_SdtRole_Lng ;
                  short idx = 1;
                  while ( idx <= oGrid.Count )
                  {
                     SdtRole_Language gxTpr_Lng_item = (SdtRole_Language)(oGrid.Item(idx));
                     gxTpr_Lng_item.gxTpr_Mode = "INS";
                     gxTpr_Lng_item.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
               if ( gxTv_SdtRole_Prop != null )
               {
                  GxSilentTrnGridCollection oGrid = gxTv_SdtRole_Prop ;
                  short idx = 1;
                  while ( idx <= oGrid.Count )
                  {
                     SdtRole_Property gxTpr_Prop_item = (SdtRole_Property)(oGrid.Item(idx));
                     gxTpr_Prop_item.gxTpr_Mode = "INS";
                     gxTpr_Prop_item.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRole_Roleid = (long)(value);
         }

      }

      /// <summary>
      /// RoleGUID has no _N flag, so its setter only stores the value.
      /// </summary>
      [SoapElement(ElementName="RoleGUID" )]
      [XmlElement(ElementName="RoleGUID"   )]
      public string gxTpr_Roleguid
      {
         get {
            return gxTv_SdtRole_Roleguid ;
         }

         set {
            gxTv_SdtRole_Roleguid = (string)(value);
         }

      }

      /// <summary>
      /// Nullable member: assigning any value, the empty string included, clears the _N flag, so
      /// the member counts as not null afterwards.
      /// </summary>
      [SoapElement(ElementName="RoleExtId" )]
      [XmlElement(ElementName="RoleExtId"   )]
      public string gxTpr_Roleextid
      {
         get {
            return gxTv_SdtRole_Roleextid ;
         }

         set {
            // The flag is cleared before the value is stored, so a set always leaves the pair
            // consistent as not null.
            gxTv_SdtRole_Roleextid_N = 0;
            gxTv_SdtRole_Roleextid = (string)(value);
         }

      }

      /// <summary>
      /// Marks the member null by setting its _N flag to 1 and emptying the value; the next
      /// assignment through gxTpr_Roleextid clears the flag again.
      /// </summary>
      public void gxTv_SdtRole_Roleextid_SetNull( )
      {
         gxTv_SdtRole_Roleextid_N = 1;
         gxTv_SdtRole_Roleextid = "";
         return  ;
      }

      /// <summary>
      /// Reports true when the _N flag is set.
      /// </summary>
      public bool gxTv_SdtRole_Roleextid_IsNull( )
      {
         return (gxTv_SdtRole_Roleextid_N==1) ;
      }

      [SoapElement(ElementName="RoleName" )]
      [XmlElement(ElementName="RoleName"   )]
      public string gxTpr_Rolename
      {
         get {
            return gxTv_SdtRole_Rolename ;
         }

         set {
            gxTv_SdtRole_Rolename_N = 0;
            gxTv_SdtRole_Rolename = (string)(value);
         }

      }

      public void gxTv_SdtRole_Rolename_SetNull( )
      {
         gxTv_SdtRole_Rolename_N = 1;
         gxTv_SdtRole_Rolename = "";
         return  ;
      }

      public bool gxTv_SdtRole_Rolename_IsNull( )
      {
         return (gxTv_SdtRole_Rolename_N==1) ;
      }

      [SoapElement(ElementName="RoleDsc" )]
      [XmlElement(ElementName="RoleDsc"   )]
      public string gxTpr_Roledsc
      {
         get {
            return gxTv_SdtRole_Roledsc ;
         }

         set {
            gxTv_SdtRole_Roledsc_N = 0;
            gxTv_SdtRole_Roledsc = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roledsc_SetNull( )
      {
         gxTv_SdtRole_Roledsc_N = 1;
         gxTv_SdtRole_Roledsc = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roledsc_IsNull( )
      {
         return (gxTv_SdtRole_Roledsc_N==1) ;
      }

      [SoapElement(ElementName="RoleSecPolId" )]
      [XmlElement(ElementName="RoleSecPolId"   )]
      public int gxTpr_Rolesecpolid
      {
         get {
            return gxTv_SdtRole_Rolesecpolid ;
         }

         set {
            gxTv_SdtRole_Rolesecpolid_N = 0;
            gxTv_SdtRole_Rolesecpolid = (int)(value);
         }

      }

      /// <summary>
      /// For this int member the null value is 0, so a stored 0 is told apart from null only
      /// through the _N flag.
      /// </summary>
      public void gxTv_SdtRole_Rolesecpolid_SetNull( )
      {
         gxTv_SdtRole_Rolesecpolid_N = 1;
         gxTv_SdtRole_Rolesecpolid = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolesecpolid_IsNull( )
      {
         return (gxTv_SdtRole_Rolesecpolid_N==1) ;
      }

      /// <summary>
      /// The form XmlSerializer sees for the Language rows, each item written as a Role.Language
      /// element. Its getter creates an empty collection when none exists, so serialization always
      /// finds one; ToXml hides this member when state is excluded.
      /// </summary>
      [SoapElement(ElementName="Lng" )]
      [XmlArray(ElementName="Lng"  )]
      [XmlArrayItemAttribute(Type=typeof( SdtRole_Language ), ElementName="Role.Language" , IsNullable=false )]
      public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
      {
         get {
            // Reading this property creates the collection, so afterwards gxTv_SdtRole_Lng_IsNull
            // returns false.
            if ( gxTv_SdtRole_Lng == null )
            {
               gxTv_SdtRole_Lng = new GxSilentTrnGridCollection( context, "Role.Language", "jalnora.security", "SdtRole_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRole_Lng ;
         }

         // The setter ends by storing value exactly as given, so assigning null leaves the field
         // null until the next get creates a fresh collection.
         set {
            if ( gxTv_SdtRole_Lng == null )
            {
               gxTv_SdtRole_Lng = new GxSilentTrnGridCollection( context, "Role.Language", "jalnora.security", "SdtRole_Language", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtRole_Lng = value;
         }

      }

      /// <summary>
      /// The form code uses for the same field, hidden from XML and SOAP. It also creates the
      /// collection on first get, which turns gxTv_SdtRole_Lng_IsNull from true to false.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Lng
      {
         get {
            if ( gxTv_SdtRole_Lng == null )
            {
               gxTv_SdtRole_Lng = new GxSilentTrnGridCollection( context, "Role.Language", "jalnora.security", "SdtRole_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRole_Lng ;
         }

         set {
            gxTv_SdtRole_Lng = value;
         }

      }

      /// <summary>
      /// Drops the collection, so writexml and ToJSON leave Lng out until a getter or readxml
      /// creates a new one.
      /// </summary>
      public void gxTv_SdtRole_Lng_SetNull( )
      {
         gxTv_SdtRole_Lng = null;
         return  ;
      }

      public bool gxTv_SdtRole_Lng_IsNull( )
      {
         if ( gxTv_SdtRole_Lng == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Same pattern as the Language rows, for the Property rows written as Role.Property
      /// elements.
      /// </summary>
      [SoapElement(ElementName="Prop" )]
      [XmlArray(ElementName="Prop"  )]
      [XmlArrayItemAttribute(Type=typeof( SdtRole_Property ), ElementName="Role.Property" , IsNullable=false )]
      public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtRole_Prop == null )
            {
               gxTv_SdtRole_Prop = new GxSilentTrnGridCollection( context, "Role.Property", "jalnora.security", "SdtRole_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRole_Prop ;
         }

         set {
            if ( gxTv_SdtRole_Prop == null )
            {
               gxTv_SdtRole_Prop = new GxSilentTrnGridCollection( context, "Role.Property", "jalnora.security", "SdtRole_Property", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtRole_Prop = value;
         }

      }

      [XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Prop
      {
         get {
            if ( gxTv_SdtRole_Prop == null )
            {
               gxTv_SdtRole_Prop = new GxSilentTrnGridCollection( context, "Role.Property", "jalnora.security", "SdtRole_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRole_Prop ;
         }

         set {
            gxTv_SdtRole_Prop = value;
         }

      }

      public void gxTv_SdtRole_Prop_SetNull( )
      {
         gxTv_SdtRole_Prop = null;
         return  ;
      }

      public bool gxTv_SdtRole_Prop_IsNull( )
      {
         if ( gxTv_SdtRole_Prop == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// String view of the creation date used by XmlSerializer. DateTime.MinValue is returned as
      /// null, which with IsNullable=true is written as an xsi:nil element.
      /// </summary>
      [SoapElement(ElementName="RoleCreDate" )]
      [XmlElement(ElementName="RoleCreDate" , IsNullable=true )]
      public string gxTpr_Rolecredate_Nullable
      {
         get {
            if ( gxTv_SdtRole_Rolecredate == DateTime.MinValue)
               return null ;
            return new GxDatetimeString(gxTv_SdtRole_Rolecredate).value ;
         }

         set {
            gxTv_SdtRole_Rolecredate_N = 0;
            // Null or GxDatetimeString.NullValue maps back to DateTime.MinValue; any other text
            // goes through DateTime.Parse, which throws FormatException on text it cannot read.
            // The _N flag is cleared in both cases.
            if (value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtRole_Rolecredate = DateTime.MinValue;
            else
               gxTv_SdtRole_Rolecredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime view for code, hidden from XML; assigning clears the _N flag just as the string
      /// view does.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Rolecredate
      {
         get {
            return gxTv_SdtRole_Rolecredate ;
         }

         set {
            gxTv_SdtRole_Rolecredate_N = 0;
            gxTv_SdtRole_Rolecredate = (DateTime)(value);
         }

      }

      /// <summary>
      /// Null date: the flag is set to 1 and the value reset to DateTime.MinValue, the same value
      /// the XML writers treat as empty.
      /// </summary>
      public void gxTv_SdtRole_Rolecredate_SetNull( )
      {
         gxTv_SdtRole_Rolecredate_N = 1;
         gxTv_SdtRole_Rolecredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRole_Rolecredate_IsNull( )
      {
         return (gxTv_SdtRole_Rolecredate_N==1) ;
      }

      [SoapElement(ElementName="RoleCreUser" )]
      [XmlElement(ElementName="RoleCreUser"   )]
      public string gxTpr_Rolecreuser
      {
         get {
            return gxTv_SdtRole_Rolecreuser ;
         }

         set {
            gxTv_SdtRole_Rolecreuser_N = 0;
            gxTv_SdtRole_Rolecreuser = (string)(value);
         }

      }

      public void gxTv_SdtRole_Rolecreuser_SetNull( )
      {
         gxTv_SdtRole_Rolecreuser_N = 1;
         gxTv_SdtRole_Rolecreuser = "";
         return  ;
      }

      public bool gxTv_SdtRole_Rolecreuser_IsNull( )
      {
         return (gxTv_SdtRole_Rolecreuser_N==1) ;
      }

      [SoapElement(ElementName="RoleUpdDate" )]
      [XmlElement(ElementName="RoleUpdDate" , IsNullable=true )]
      public string gxTpr_Roleupddate_Nullable
      {
         get {
            if ( gxTv_SdtRole_Roleupddate == DateTime.MinValue)
               return null ;
            return new GxDatetimeString(gxTv_SdtRole_Roleupddate).value ;
         }

         set {
            gxTv_SdtRole_Roleupddate_N = 0;
            if (value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtRole_Roleupddate = DateTime.MinValue;
            else
               gxTv_SdtRole_Roleupddate = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Roleupddate
      {
         get {
            return gxTv_SdtRole_Roleupddate ;
         }

         set {
            gxTv_SdtRole_Roleupddate_N = 0;
            gxTv_SdtRole_Roleupddate = (DateTime)(value);
         }

      }

      public void gxTv_SdtRole_Roleupddate_SetNull( )
      {
         gxTv_SdtRole_Roleupddate_N = 1;
         gxTv_SdtRole_Roleupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRole_Roleupddate_IsNull( )
      {
         return (gxTv_SdtRole_Roleupddate_N==1) ;
      }

      [SoapElement(ElementName="RoleUpdUser" )]
      [XmlElement(ElementName="RoleUpdUser"   )]
      public string gxTpr_Roleupduser
      {
         get {
            return gxTv_SdtRole_Roleupduser ;
         }

         set {
            gxTv_SdtRole_Roleupduser_N = 0;
            gxTv_SdtRole_Roleupduser = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roleupduser_SetNull( )
      {
         gxTv_SdtRole_Roleupduser_N = 1;
         gxTv_SdtRole_Roleupduser = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roleupduser_IsNull( )
      {
         return (gxTv_SdtRole_Roleupduser_N==1) ;
      }

      /// <summary>
      /// Apart from values copied in by FromXml and readxml, the only value this class stores here
      /// is INS, set by the key setters; initialize sets the transaction's own mode through
      /// SetMode.
      /// </summary>
      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtRole_Mode ;
         }

         set {
            gxTv_SdtRole_Mode = (string)(value);
         }

      }

      public void gxTv_SdtRole_Mode_SetNull( )
      {
         gxTv_SdtRole_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode, Initialized and the _Z and _N members have no null state: their IsNull always
      /// returns false, and SetNull only resets them to empty, 0 or MinValue.
      /// </summary>
      public bool gxTv_SdtRole_Mode_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtRole_Initialized ;
         }

         set {
            gxTv_SdtRole_Initialized = (short)(value);
         }

      }

      public void gxTv_SdtRole_Initialized_SetNull( )
      {
         gxTv_SdtRole_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// _Z copies are plain storage with no flag handling; the key setters reset all of them
      /// through these SetNull methods.
      /// </summary>
      [SoapElement(ElementName="RepId_Z" )]
      [XmlElement(ElementName="RepId_Z"   )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtRole_Repid_Z ;
         }

         set {
            gxTv_SdtRole_Repid_Z = (int)(value);
         }

      }

      /// <summary>
      /// Resetting a _Z copy only zeroes or empties it; nothing else changes.
      /// </summary>
      public void gxTv_SdtRole_Repid_Z_SetNull( )
      {
         gxTv_SdtRole_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Repid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleId_Z" )]
      [XmlElement(ElementName="RoleId_Z"   )]
      public long gxTpr_Roleid_Z
      {
         get {
            return gxTv_SdtRole_Roleid_Z ;
         }

         set {
            gxTv_SdtRole_Roleid_Z = (long)(value);
         }

      }

      public void gxTv_SdtRole_Roleid_Z_SetNull( )
      {
         gxTv_SdtRole_Roleid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Roleid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleGUID_Z" )]
      [XmlElement(ElementName="RoleGUID_Z"   )]
      public string gxTpr_Roleguid_Z
      {
         get {
            return gxTv_SdtRole_Roleguid_Z ;
         }

         set {
            gxTv_SdtRole_Roleguid_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roleguid_Z_SetNull( )
      {
         gxTv_SdtRole_Roleguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roleguid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleExtId_Z" )]
      [XmlElement(ElementName="RoleExtId_Z"   )]
      public string gxTpr_Roleextid_Z
      {
         get {
            return gxTv_SdtRole_Roleextid_Z ;
         }

         set {
            gxTv_SdtRole_Roleextid_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roleextid_Z_SetNull( )
      {
         gxTv_SdtRole_Roleextid_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roleextid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleName_Z" )]
      [XmlElement(ElementName="RoleName_Z"   )]
      public string gxTpr_Rolename_Z
      {
         get {
            return gxTv_SdtRole_Rolename_Z ;
         }

         set {
            gxTv_SdtRole_Rolename_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Rolename_Z_SetNull( )
      {
         gxTv_SdtRole_Rolename_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Rolename_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleDsc_Z" )]
      [XmlElement(ElementName="RoleDsc_Z"   )]
      public string gxTpr_Roledsc_Z
      {
         get {
            return gxTv_SdtRole_Roledsc_Z ;
         }

         set {
            gxTv_SdtRole_Roledsc_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roledsc_Z_SetNull( )
      {
         gxTv_SdtRole_Roledsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roledsc_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleSecPolId_Z" )]
      [XmlElement(ElementName="RoleSecPolId_Z"   )]
      public int gxTpr_Rolesecpolid_Z
      {
         get {
            return gxTv_SdtRole_Rolesecpolid_Z ;
         }

         set {
            gxTv_SdtRole_Rolesecpolid_Z = (int)(value);
         }

      }

      public void gxTv_SdtRole_Rolesecpolid_Z_SetNull( )
      {
         gxTv_SdtRole_Rolesecpolid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolesecpolid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Like the creation date's string view, but this setter leaves every _N flag alone.
      /// </summary>
      [SoapElement(ElementName="RoleCreDate_Z" )]
      [XmlElement(ElementName="RoleCreDate_Z" , IsNullable=true )]
      public string gxTpr_Rolecredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtRole_Rolecredate_Z == DateTime.MinValue)
               return null ;
            return new GxDatetimeString(gxTv_SdtRole_Rolecredate_Z).value ;
         }

         set {
            if (value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtRole_Rolecredate_Z = DateTime.MinValue;
            else
               gxTv_SdtRole_Rolecredate_Z = DateTime.Parse( value);
         }

      }

      [XmlIgnore]
      [SoapIgnore]
      public DateTime gxTpr_Rolecredate_Z
      {
         get {
            return gxTv_SdtRole_Rolecredate_Z ;
         }

         set {
            gxTv_SdtRole_Rolecredate_Z = (DateTime)(value);
         }

      }

      /// <summary>
      /// Resets the copy to DateTime.MinValue, which writexml then writes as a nil element.
      /// </summary>
      public void gxTv_SdtRole_Rolecredate_Z_SetNull( )
      {
         gxTv_SdtRole_Rolecredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRole_Rolecredate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleCreUser_Z" )]
      [XmlElement(ElementName="RoleCreUser_Z"   )]
      public string gxTpr_Rolecreuser_Z
      {
         get {
            return gxTv_SdtRole_Rolecreuser_Z ;
         }

         set {
            gxTv_SdtRole_Rolecreuser_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Rolecreuser_Z_SetNull( )
      {
         gxTv_SdtRole_Rolecreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Rolecreuser_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleUpdDate_Z" )]
      [XmlElement(ElementName="RoleUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Roleupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtRole_Roleupddate_Z == DateTime.MinValue)
               return null ;
            return new GxDatetimeString(gxTv_SdtRole_Roleupddate_Z).value ;
         }

         set {
            if (value == null || (value==GxDatetimeString.NullValue) )
               gxTv_SdtRole_Roleupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtRole_Roleupddate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Roleupddate_Z
      {
         get {
            return gxTv_SdtRole_Roleupddate_Z ;
         }

         set {
            gxTv_SdtRole_Roleupddate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtRole_Roleupddate_Z_SetNull( )
      {
         gxTv_SdtRole_Roleupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRole_Roleupddate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleUpdUser_Z" )]
      [XmlElement(ElementName="RoleUpdUser_Z"   )]
      public string gxTpr_Roleupduser_Z
      {
         get {
            return gxTv_SdtRole_Roleupduser_Z ;
         }

         set {
            gxTv_SdtRole_Roleupduser_Z = (string)(value);
         }

      }

      public void gxTv_SdtRole_Roleupduser_Z_SetNull( )
      {
         gxTv_SdtRole_Roleupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Roleupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// _N flags: 1 means the paired member is null, 0 that it holds a value. SetNull on a flag
      /// resets it to 0, and its IsNull always returns false.
      /// </summary>
      [SoapElement(ElementName="RoleExtId_N" )]
      [XmlElement(ElementName="RoleExtId_N"   )]
      public short gxTpr_Roleextid_N
      {
         get {
            return gxTv_SdtRole_Roleextid_N ;
         }

         set {
            gxTv_SdtRole_Roleextid_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Roleextid_N_SetNull( )
      {
         gxTv_SdtRole_Roleextid_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Roleextid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleName_N" )]
      [XmlElement(ElementName="RoleName_N"   )]
      public short gxTpr_Rolename_N
      {
         get {
            return gxTv_SdtRole_Rolename_N ;
         }

         set {
            gxTv_SdtRole_Rolename_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Rolename_N_SetNull( )
      {
         gxTv_SdtRole_Rolename_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolename_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleDsc_N" )]
      [XmlElement(ElementName="RoleDsc_N"   )]
      public short gxTpr_Roledsc_N
      {
         get {
            return gxTv_SdtRole_Roledsc_N ;
         }

         set {
            gxTv_SdtRole_Roledsc_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Roledsc_N_SetNull( )
      {
         gxTv_SdtRole_Roledsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Roledsc_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleSecPolId_N" )]
      [XmlElement(ElementName="RoleSecPolId_N"   )]
      public short gxTpr_Rolesecpolid_N
      {
         get {
            return gxTv_SdtRole_Rolesecpolid_N ;
         }

         set {
            gxTv_SdtRole_Rolesecpolid_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Rolesecpolid_N_SetNull( )
      {
         gxTv_SdtRole_Rolesecpolid_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolesecpolid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleCreDate_N" )]
      [XmlElement(ElementName="RoleCreDate_N"   )]
      public short gxTpr_Rolecredate_N
      {
         get {
            return gxTv_SdtRole_Rolecredate_N ;
         }

         set {
            gxTv_SdtRole_Rolecredate_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Rolecredate_N_SetNull( )
      {
         gxTv_SdtRole_Rolecredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolecredate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleCreUser_N" )]
      [XmlElement(ElementName="RoleCreUser_N"   )]
      public short gxTpr_Rolecreuser_N
      {
         get {
            return gxTv_SdtRole_Rolecreuser_N ;
         }

         set {
            gxTv_SdtRole_Rolecreuser_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Rolecreuser_N_SetNull( )
      {
         gxTv_SdtRole_Rolecreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Rolecreuser_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleUpdDate_N" )]
      [XmlElement(ElementName="RoleUpdDate_N"   )]
      public short gxTpr_Roleupddate_N
      {
         get {
            return gxTv_SdtRole_Roleupddate_N ;
         }

         set {
            gxTv_SdtRole_Roleupddate_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Roleupddate_N_SetNull( )
      {
         gxTv_SdtRole_Roleupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Roleupddate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="RoleUpdUser_N" )]
      [XmlElement(ElementName="RoleUpdUser_N"   )]
      public short gxTpr_Roleupduser_N
      {
         get {
            return gxTv_SdtRole_Roleupduser_N ;
         }

         set {
            gxTv_SdtRole_Roleupduser_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Roleupduser_N_SetNull( )
      {
         gxTv_SdtRole_Roleupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Roleupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the values to empty strings and MinValue dates, the same as the parameterless
      /// constructor, plus the scratch fields, then builds the linked transaction.
      /// ClassLoader.FindInstance loads Jalnora.Security.API.MySQL.role_bc with the context, using
      /// the assembly stored by the constructor. The transaction is initialized, bound to this
      /// instance with SetSDT, stored with setTransaction and put in INS mode; Load and GetMessages
      /// depend on this having run.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRole_Roleguid = "";
         gxTv_SdtRole_Roleextid = "";
         gxTv_SdtRole_Rolename = "";
         gxTv_SdtRole_Roledsc = "";
         gxTv_SdtRole_Rolecredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Rolecreuser = "";
         gxTv_SdtRole_Roleupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Roleupduser = "";
         gxTv_SdtRole_Mode = "";
         gxTv_SdtRole_Roleguid_Z = "";
         gxTv_SdtRole_Roleextid_Z = "";
         gxTv_SdtRole_Rolename_Z = "";
         gxTv_SdtRole_Roledsc_Z = "";
         gxTv_SdtRole_Rolecredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Rolecreuser_Z = "";
         gxTv_SdtRole_Roleupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRole_Roleupduser_Z = "";
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj;
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "role", "Jalnora.Security.API.MySQL.role_bc", new Object[] {context}, constructorCallingAssembly);;
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      private short gxTv_SdtRole_Initialized ;
      /// <summary>
      /// Null flags for the nullable members, 1 when null and 0 otherwise; the value setters clear
      /// them and the SetNull methods of the values set them.
      /// </summary>
      private short gxTv_SdtRole_Roleextid_N ;
      private short gxTv_SdtRole_Rolename_N ;
      private short gxTv_SdtRole_Roledsc_N ;
      private short gxTv_SdtRole_Rolesecpolid_N ;
      private short gxTv_SdtRole_Rolecredate_N ;
      private short gxTv_SdtRole_Rolecreuser_N ;
      private short gxTv_SdtRole_Roleupddate_N ;
      private short gxTv_SdtRole_Roleupduser_N ;
      /// <summary>
      /// Scratch state for readxml: readOk marks whether a pass matched an element, and
      /// nOutParmCount counts passes to build the negative error status.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private int gxTv_SdtRole_Repid ;
      private int gxTv_SdtRole_Rolesecpolid ;
      /// <summary>
      /// _Z copies of the key and the other members, reset together whenever a key setter sees a
      /// new value.
      /// </summary>
      private int gxTv_SdtRole_Repid_Z ;
      private int gxTv_SdtRole_Rolesecpolid_Z ;
      private long gxTv_SdtRole_Roleid ;
      private long gxTv_SdtRole_Roleid_Z ;
      private string gxTv_SdtRole_Roleguid ;
      private string gxTv_SdtRole_Rolename ;
      private string gxTv_SdtRole_Roledsc ;
      private string gxTv_SdtRole_Mode ;
      private string gxTv_SdtRole_Roleguid_Z ;
      private string gxTv_SdtRole_Rolename_Z ;
      private string gxTv_SdtRole_Roledsc_Z ;
      /// <summary>
      /// sTagName holds the element readxml is inside; sDateCnv and sNumToPad are the work buffers
      /// of FormatDateTime.
      /// </summary>
      private string sTagName ;
      private string sDateCnv ;
      private string sNumToPad ;
      private DateTime gxTv_SdtRole_Rolecredate ;
      private DateTime gxTv_SdtRole_Roleupddate ;
      private DateTime gxTv_SdtRole_Rolecredate_Z ;
      private DateTime gxTv_SdtRole_Roleupddate_Z ;
      /// <summary>
      /// Scratch holder for each date ToJSON formats.
      /// </summary>
      private DateTime datetime_STZ ;
      private string gxTv_SdtRole_Roleextid ;
      private string gxTv_SdtRole_Rolecreuser ;
      private string gxTv_SdtRole_Roleupduser ;
      private string gxTv_SdtRole_Roleextid_Z ;
      private string gxTv_SdtRole_Rolecreuser_Z ;
      private string gxTv_SdtRole_Roleupduser_Z ;
      /// <summary>
      /// Assembly stored by the context constructor and passed to ClassLoader.FindInstance in
      /// initialize.
      /// </summary>
      private System.Reflection.Assembly constructorCallingAssembly ;
      /// <summary>
      /// ObjectCollection names SdtRole_Language as the row type. The field stays null until a
      /// getter, readxml or an assignment provides a collection.
      /// </summary>
      [ObjectCollection( ItemType=typeof( SdtRole_Language ) )]
      private GxSilentTrnGridCollection gxTv_SdtRole_Lng=null ;
      /// <summary>
      /// Same for the Property rows, with SdtRole_Property as the row type.
      /// </summary>
      [ObjectCollection( ItemType=typeof( SdtRole_Property ) )]
      private GxSilentTrnGridCollection gxTv_SdtRole_Prop=null ;

      /// <summary>
      /// Empty subclasses of the two row types; they add no members.
      /// </summary>
      public class gxTv_SdtRole_Lng_SdtRole_Language_80compatibility : SdtRole_Language
      {
      }

      public class gxTv_SdtRole_Prop_SdtRole_Property_80compatibility : SdtRole_Property
      {
      }
   }

}
