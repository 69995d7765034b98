/*
 * Holds one RoleAppTypePrm record, keyed by RepId, RoleId, AppTypeId and AppTypePrmId, together
 * with a nested collection of Property rows. It converts that record to and from XML, through
 * XmlSerializer and through hand-written readxml and writexml, and to JSON. An instance built with
 * a context creates a transaction object in initialize and binds itself to it; Load and
 * GetMessages then work through that transaction. Each of the twelve data fields has a _Z
 * counterpart, and four audit fields have _N flags that mark them null. Changing any key value
 * puts the record and every Property row into insert mode and empties all _Z values.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.IO;
using System.Reflection;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlSerializer writes this type under the root and type name RoleAppTypePrm in the
   /// jalnora.security namespace. These are the same names that readxml and writexml handle by
   /// hand, so both paths produce matching element names. XmlInclude registers
   /// SdtRoleAppTypePrm_Property so the serializer can handle the rows of the Property collection.
   /// IRequiresSessionState is the ASP.NET marker that requests read and write session access when
   /// the type serves as a handler; no code in this class touches the session.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="RoleAppTypePrm")]
   [XmlType(TypeName="RoleAppTypePrm" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtRoleAppTypePrm_Property))]
   [Serializable]
   public class SdtRoleAppTypePrm : GxSilentTrnSdt , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Empty subclass of SdtRoleAppTypePrm_Property. It adds no members, so an instance of it
      /// behaves exactly like a Property row and can be stored wherever one is expected.
      /// </summary>
      public class gxTv_SdtRoleAppTypePrm_Property_SdtRoleAppTypePrm_Property_80compatibility:SdtRoleAppTypePrm_Property {}
      /// <summary>
      /// Parameterless constructor, which XmlSerializer needs in order to create instances; the
      /// temporary object in FromXml is built through it. It sets every string field to "" and
      /// every date field to DateTime.MinValue. It does not call initialize, so it sets no context,
      /// no calling assembly and no transaction. RoleAppTypePrmAllItems therefore stays false,
      /// unlike the true that initialize assigns.
      /// </summary>
      public SdtRoleAppTypePrm( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeprmname = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = (DateTime)(DateTime.MinValue);

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = (DateTime)(DateTime.MinValue);

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser = "";

         gxTv_SdtRoleAppTypePrm_Mode = "";

         gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = (DateTime)(DateTime.MinValue);

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z = "";

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = (DateTime)(DateTime.MinValue);

         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z = "";

      }

      /// <summary>
      /// Constructor for normal use. It stores the context and then lets initialize build and bind
      /// the transaction object that Load and GetMessages depend on.
      /// </summary>
      public SdtRoleAppTypePrm(IGxContext context)
      {
         this.context = context;
         // This must run before initialize. The assembly recorded here is passed to
         // ClassLoader.FindInstance when the transaction class is located; without this step the
         // lookup would receive the field's default of null.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Looks up a JSON name in the static mapper table. The table is created on the first call,
      /// and no code in this class ever adds an entry, so the result is null for every name. A null
      /// argument makes the Hashtable indexer throw ArgumentNullException.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)(mapper[value]);
      }

      /// <summary>
      /// Loads an existing record through the bound transaction, using its four-part key. The
      /// parameters must follow the order that GetBCKey lists: RepId, RoleId, AppTypeId, then
      /// AppTypePrmId. LoadKey receives them as a positional object array, and the casts keep RepId
      /// an int and the other three long, so each value matches its declared key type.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV2RoleId ,
                        long AV328AppTypeId ,
                        long AV169AppTypePrmId )
      {
         // getTransaction returns the object that initialize registered. This method therefore
         // needs an instance that went through initialize, as the context constructor ensures.
         IGxSilentTrn BC = (IGxSilentTrn)getTransaction();
         BC.LoadKey(new Object[] {(int)AV1RepId,(long)AV2RoleId,(long)AV328AppTypeId,(long)AV169AppTypePrmId});
         return  ;
      }

      /// <summary>
      /// Describes the primary key as pairs of name and CLR type. The pairs are in the positional
      /// order in which Load passes values to LoadKey and in which the PK entry of GetMetadata
      /// lists the columns: RepId as int, then RoleId, AppTypeId and AppTypePrmId as long.
      /// Reordering this array without also reordering Load would pair values with the wrong key
      /// columns.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"RoleId", typeof(long)}, new Object[]{"AppTypeId", typeof(long)}, new Object[]{"AppTypePrmId", typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection of Messages.Message objects,
      /// one object per entry. Each object keeps the entry's id, text and type. Nothing is filtered
      /// here, and an empty list yields an empty collection.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short idx = 1;
         IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         SdtMessages_Message m1;
         IGxSilentTrn trn = getTransaction();
         msglist m2 = trn.GetMessages();
         // The message list is read with 1-based indices, so idx starts at 1 and the loop runs up
         // to and including ItemCount; with three messages it reads items 1, 2 and 3. idx is a
         // short, so the list's count has to stay within the short range.
         while (idx <= m2.ItemCount)
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = m2.getItemValue(idx);
            m1.gxTpr_Description = m2.getItemText(idx);
            m1.gxTpr_Type = m2.getItemType(idx);
            msgs.Add(m1, 0);
            idx = (short)(idx+1);
         }
         return msgs;
      }

      /// <summary>
      /// Returns fixed facts about the record for callers that inspect records generically. These
      /// are its name, its base transaction name, the four primary-key columns, the single child
      /// level Property, two foreign keys, and that insert, update and delete are all allowed. The
      /// list values are stored as JSON-like text inside strings and are not parsed here.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "RoleAppTypePrm");
         metadata.Set("BT", "RoleAppTypePrm");
         metadata.Set("PK", "[ \"RepId\",\"RoleId\",\"AppTypeId\",\"AppTypePrmId\" ]");
         metadata.Set("Levels", "[ \"Property\" ]");
         // Two foreign keys are listed. RepId, AppTypeId and AppTypePrmId together form one, and
         // RepId with RoleId forms the other. Both FKMap lists are empty.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppTypeId\",\"AppTypePrmId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata;
      }

      /// <summary>
      /// Cache of XmlSerializers for the stateless form of ToXml, shared by every instance.
      /// Hashtable.Synchronized wraps each single read and write in a lock. The keys are Tuples of
      /// runtime type and namespace, and Tuple compares by value. Two calls with the same namespace
      /// therefore find the same serializer, while a call with another namespace builds and stores
      /// a second one.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes the object with XmlSerializer rather than with the hand-written writexml. When
      /// includeState is false, the Property rows, Mode, Initialized and every _Z and _N member are
      /// left out. When it is true, the default attribute mapping writes all of them.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         String OutString;
         XmlSerializer serializer;
         if ( ! includeState )
         {
            XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            // Each entry hides one public member from this serializer, by member name. The dates
            // appear under their _Nullable names because those string properties are what the
            // serializer writes; the DateTime properties are marked XmlIgnore. Hiding the
            // collection property means the stateless XML carries no Property rows at all. Any
            // state member left off this list would appear in the stateless output.
            attrOverrides.Add(this.GetType(), "gxTpr_Property_GxSilentTrnGridCollection", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Mode", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Initialized", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Repid_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleid_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Apptypeid_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Apptypeprmid_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Apptypeprmname_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmallitems_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmtype_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprminh_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmcredate_Z_Nullable", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmcreuser_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmupddate_Z_Nullable", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmupduser_Z", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmcredate_N", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmcreuser_N", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmupddate_N", attrs);
            attrOverrides.Add(this.GetType(), "gxTpr_Roleapptypeprmupduser_N", attrs);
            // The serializer is kept per type and namespace, because XmlSerializer does not cache
            // one whose overrides differ from the type's default mapping.
            serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            // On a cache miss the serializer is built once, with the overrides, no extra types and
            // a null root, so the class's XmlRoot attribute still applies. It is then stored, and
            // later calls for the same type and namespace reuse it.
            if ( serializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), attrOverrides, new Type[]{}, null, sNameSpace);
         }
         else
         {
            // The stateful form uses the two-argument constructor. The XmlSerializer class caches
            // assemblies for that constructor internally by type and namespace, so this branch
            // needs no local cache.
            serializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         // OmitXmlDeclaration is the inverse of includeHeader. With includeHeader true the output
         // starts with an XML declaration; with false it begins directly at the RoleAppTypePrm
         // element.
         settings.OmitXmlDeclaration = ! includeHeader;
         XmlWriter writer = XmlWriter.Create( stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so the element
         // names are written without a prefix.
         ns.Add("", sNameSpace);
         serializer.Serialize( writer, this, ns);
         // The stream is rewound to position 0 so the StreamReader reads the whole document from
         // its start. Without this, reading would begin at the end, where writing left the
         // position.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         OutString = sr.ReadToEnd();
         stream.Close();
         return OutString;
      }

      /// <summary>
      /// Empty or whitespace input leaves the object unchanged. Anything else is deserialised into
      /// a temporary instance, always in the "jalnora.security" namespace, and then copied field
      /// by field through the public setters.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         // s must not be null. Trim is called on it directly, so a null reference throws
         // NullReferenceException before any other check.
         if ( s.Trim().Length == 0 ) return;
         SdtRoleAppTypePrm sdt ;
         // The namespace is fixed, so the root of the input must be in jalnora.security whatever
         // namespace ToXml was given. A new serializer is built on every call.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         sdt = ((SdtRoleAppTypePrm)(deserializer.Deserialize( reader )));
         reader.Close();
         // The four key setters run first. Each one that sees a changed value resets Mode to INS
         // and blanks all _Z fields. Copying Mode and the _Z values afterwards, as the later lines
         // do, is what makes the final state equal the parsed one. Moving those copies above the
         // key setters would let the reset wipe them.
         this.gxTpr_Repid = sdt.gxTpr_Repid;
         this.gxTpr_Roleid = sdt.gxTpr_Roleid;
         this.gxTpr_Apptypeid = sdt.gxTpr_Apptypeid;
         this.gxTpr_Apptypeprmid = sdt.gxTpr_Apptypeprmid;
         this.gxTpr_Apptypeprmname = sdt.gxTpr_Apptypeprmname;
         this.gxTpr_Roleapptypeprmallitems = sdt.gxTpr_Roleapptypeprmallitems;
         this.gxTpr_Roleapptypeprmtype = sdt.gxTpr_Roleapptypeprmtype;
         this.gxTpr_Roleapptypeprminh = sdt.gxTpr_Roleapptypeprminh;
         // The Property collection is taken over by reference, so this object and the temporary
         // share a single collection; no rows are copied one at a time.
         this.gxTpr_Property = sdt.gxTpr_Property;
         // The date and user setters clear their _N flags as a side effect. The _N values copied
         // at the end of this method then restore the parsed flags over the cleared ones.
         this.gxTpr_Roleapptypeprmcredate = sdt.gxTpr_Roleapptypeprmcredate;
         this.gxTpr_Roleapptypeprmcreuser = sdt.gxTpr_Roleapptypeprmcreuser;
         this.gxTpr_Roleapptypeprmupddate = sdt.gxTpr_Roleapptypeprmupddate;
         this.gxTpr_Roleapptypeprmupduser = sdt.gxTpr_Roleapptypeprmupduser;
         this.gxTpr_Mode = sdt.gxTpr_Mode;
         this.gxTpr_Initialized = sdt.gxTpr_Initialized;
         this.gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         this.gxTpr_Roleid_Z = sdt.gxTpr_Roleid_Z;
         this.gxTpr_Apptypeid_Z = sdt.gxTpr_Apptypeid_Z;
         this.gxTpr_Apptypeprmid_Z = sdt.gxTpr_Apptypeprmid_Z;
         this.gxTpr_Apptypeprmname_Z = sdt.gxTpr_Apptypeprmname_Z;
         this.gxTpr_Roleapptypeprmallitems_Z = sdt.gxTpr_Roleapptypeprmallitems_Z;
         this.gxTpr_Roleapptypeprmtype_Z = sdt.gxTpr_Roleapptypeprmtype_Z;
         this.gxTpr_Roleapptypeprminh_Z = sdt.gxTpr_Roleapptypeprminh_Z;
         this.gxTpr_Roleapptypeprmcredate_Z = sdt.gxTpr_Roleapptypeprmcredate_Z;
         this.gxTpr_Roleapptypeprmcreuser_Z = sdt.gxTpr_Roleapptypeprmcreuser_Z;
         this.gxTpr_Roleapptypeprmupddate_Z = sdt.gxTpr_Roleapptypeprmupddate_Z;
         this.gxTpr_Roleapptypeprmupduser_Z = sdt.gxTpr_Roleapptypeprmupduser_Z;
         this.gxTpr_Roleapptypeprmcredate_N = sdt.gxTpr_Roleapptypeprmcredate_N;
         this.gxTpr_Roleapptypeprmcreuser_N = sdt.gxTpr_Roleapptypeprmcreuser_N;
         this.gxTpr_Roleapptypeprmupddate_N = sdt.gxTpr_Roleapptypeprmupddate_N;
         this.gxTpr_Roleapptypeprmupduser_N = sdt.gxTpr_Roleapptypeprmupduser_N;
         return ;
      }

      /// <summary>
      /// Reads one RoleAppTypePrm element from a GXXMLReader positioned on its start tag. Child
      /// elements are matched by local name against the same names that writexml produces. The
      /// method returns a positive value on success. When it meets a child it does not recognize,
      /// it appends a message to context.sSOAPErrMsg and returns the negated count of loop passes
      /// so far.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;

         // sTagName keeps the outer tag name, so the loop can tell when it has come back to this
         // element. The same name is also used in the error message.
         sTagName = oReader.Name;
         // When IsSimple is not 0, the loop is skipped and the method returns 1 without changing
         // any field.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = (short)(oReader.Read());
            nOutParmCount = (short)(0);
            // The loop continues while the last read returned a positive value and the reader is
            // either on a node whose name differs from the outer tag, or on a node of type 1. It
            // ends when it reaches a node named like the outer tag that is not of type 1, or when
            // a read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is reset on each pass. Any branch that consumes an element while the
               // previous read was positive sets it to 1; if no branch matches, the error path at
               // the end of the loop body runs.
               readOk = (short)(0);
               // The branches are separate ifs, not else-ifs. Each branch reads ahead before the
               // next test, so one pass can consume several consecutive elements when they appear
               // in exactly this order. Elements in a different order are still consumed, one per
               // pass.
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId") )
               {
                  // Numbers are parsed by NumberUtil.Val with "." as the decimal separator and
                  // then cast, so "42" yields 42. The long key fields, Initialized, the _Z ids and
                  // the _N flags use the same pattern.
                  gxTv_SdtRoleAppTypePrm_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleId") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypeId") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypePrmId") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeprmid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypePrmName") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeprmname = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmAllItems") )
               {
                  // Only the texts "true" and "1" produce true. Any other value, including
                  // "false", "0" or an empty element, produces false. The other boolean fields and
                  // their _Z counterparts are read the same way.
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems = ( ( StringUtil.StrCmp(oReader.Value, "true") == 0 ) || ( StringUtil.StrCmp(oReader.Value, "1") == 0 ) );
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmType") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmInh") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprminh = ( ( StringUtil.StrCmp(oReader.Value, "true") == 0 ) || ( StringUtil.StrCmp(oReader.Value, "1") == 0 ) );
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Property") )
               {
                  // A Property element creates the collection the first time one is seen, even
                  // when it carries no rows. After reading, the collection is therefore non-null
                  // whenever the element appeared.
                  if ( gxTv_SdtRoleAppTypePrm_Property == null )
                  {
                     gxTv_SdtRoleAppTypePrm_Property = new GxSilentTrnGridCollection( context, "RoleAppTypePrm.Property", "jalnora.security", "SdtRoleAppTypePrm_Property", "Jalnora.Security.API.MySQL");
                  }
                  // The collection's own readxml reads the rows only when the element is not
                  // simple or has attributes; an empty simple Property element leaves the
                  // collection empty. The collection's return value replaces GXSoapError, so a
                  // value of 0 or less stops this branch from setting readOk.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = (short)(((GxSimpleCollection)gxTv_SdtRoleAppTypePrm_Property).readxml(oReader, "Property"));
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreDate") )
               {
                  // A date written as all zeros, "0000-00-00T00:00:00", or carrying an xsi:nil
                  // attribute becomes DateTime.MinValue. writexml turns MinValue back into an
                  // xsi:nil element, so empty dates survive a round trip. The update date and both
                  // _Z dates are read the same way.
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || (oReader.ExistsAttribute("xsi:nil") == 1) )
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // Otherwise the text is cut at fixed 1-based positions of the form
                     // YYYY-MM-DDTHH:MM:SS. Characters 1-4 give the year, 6-7 the month, 9-10 the
                     // day, 12-13 the hour, 15-16 the minute and 18-19 the second; characters 6-7
                     // reading "03", for example, give month 3. context.localUtil.YMDHMSToT
                     // combines the parts, and nothing after character 19 is read.
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreUser") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdDate") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || (oReader.ExistsAttribute("xsi:nil") == 1) )
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdUser") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtRoleAppTypePrm_Mode = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  // Initialized is parsed as a number and stored as a short. writexml writes it
                  // back with width 4.
                  gxTv_SdtRoleAppTypePrm_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleId_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypeId_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypePrmId_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppTypePrmName_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmAllItems_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z = ( ( StringUtil.StrCmp(oReader.Value, "true") == 0 ) || ( StringUtil.StrCmp(oReader.Value, "1") == 0 ) );
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmType_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmInh_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z = ( ( StringUtil.StrCmp(oReader.Value, "true") == 0 ) || ( StringUtil.StrCmp(oReader.Value, "1") == 0 ) );
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || (oReader.ExistsAttribute("xsi:nil") == 1) )
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreUser_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || (oReader.ExistsAttribute("xsi:nil") == 1) )
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdUser_Z") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreDate_N") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmCreUser_N") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdDate_N") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleAppTypePrmUpdUser_N") )
               {
                  gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               // nOutParmCount counts loop passes, not fields. It feeds the negative error code
               // below.
               nOutParmCount = (short)(nOutParmCount+1);
               // Reached when no branch matched on this pass. The message records the outer tag
               // name and the raw XML at the reader's position. GXSoapError then becomes minus the
               // pass count, which also ends the loop. For example, if the first pass reads known
               // elements and the second meets an unknown one, the method returns -2.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Writes the full form, with the Property rows and every state member, by passing true for
      /// sIncludeState.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Hand-written XML counterpart of readxml. An empty name or namespace falls back to
      /// "RoleAppTypePrm" and "jalnora.security".
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         String sNameSpace1;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "RoleAppTypePrm";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the outer element. The marker is then removed, so
         // "[*:nosend]jalnora.security" leaves "jalnora.security". That value also matches the
         // comparison after each field, so no per-field declaration is written either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         // Ids are formatted by StringUtil.Str with no decimals, width 9 for the int RepId and
         // width 12 for the long ids, then trimmed of padding. A RepId of 42 is therefore written
         // as "42".
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Repid), 9, 0)));
         // After each element, the record namespace is declared on it whenever the outer namespace
         // differs. This keeps every field in "jalnora.security" even when the record is written
         // under another namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Apptypeid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypePrmId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Apptypeprmid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Text fields are written with their trailing spaces removed by RTrim. Leading spaces are
         // kept.
         oWriter.WriteElement("AppTypePrmName", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Apptypeprmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Booleans go through StringUtil.BoolToStr. readxml accepts "true" or "1" as true when
         // reading them back.
         oWriter.WriteElement("RoleAppTypePrmAllItems", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleAppTypePrmType", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleAppTypePrmInh", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleAppTypePrm_Roleapptypeprminh)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // DateTime.MinValue stands for an empty date. The element is written empty, with xsi:nil
         // set to true and its own declaration of the xsi prefix, and readxml maps it back to
         // MinValue.
         if ( (DateTime.MinValue==gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate) )
         {
            oWriter.WriteStartElement("RoleAppTypePrmCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            // The date is built piece by piece into sDateCnv. Each part is formatted, trimmed and
            // left-padded with zeros, taking the first 4-minus-length characters of "0000" or the
            // first 2-minus-length characters of "00". A year of 987 becomes "0987" and a month of
            // 3 becomes "03", which gives the YYYY-MM-DDTHH:MM:SS shape that readxml slices by
            // position.
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("RoleAppTypePrmCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // The user names follow their dates. Like every other field, they are written even when
         // their _N flag is set, using the empty string that SetNull left in them.
         oWriter.WriteElement("RoleAppTypePrmCreUser", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( (DateTime.MinValue==gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate) )
         {
            oWriter.WriteStartElement("RoleAppTypePrmUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("RoleAppTypePrmUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("RoleAppTypePrmUpdUser", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Everything from here on is state and is written only when sIncludeState is true. That
         // covers the Property rows, Mode, Initialized, every _Z value and the four _N flags.
         if ( sIncludeState )
         {
            // A null collection writes no Property element at all, while an empty collection is
            // still passed to its own writexml.
            if ( gxTv_SdtRoleAppTypePrm_Property != null )
            {
               // When the rows share the record's namespace, the marker tells the collection not
               // to declare it again. Otherwise the rows declare "jalnora.security" themselves.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSimpleCollection)gxTv_SdtRoleAppTypePrm_Property).writexml(oWriter, "Property", sNameSpace1);
            }
            // Mode is written with trailing spaces trimmed. An object whose Mode was never set
            // writes an empty Mode element.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Initialized uses width 4 and the _N flags below use width 1. The setters and SetNull
            // methods of this class only ever store 0 or 1 in those flags.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z values follow in the same order and with the same formatting as their data
            // fields. Empty _Z dates use the same xsi:nil form.
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Apptypeid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypePrmName_Z", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmAllItems_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmType_Z", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmInh_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z) )
            {
               oWriter.WriteStartElement("RoleAppTypePrmCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("RoleAppTypePrmCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("RoleAppTypePrmCreUser_Z", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z) )
            {
               oWriter.WriteStartElement("RoleAppTypePrmUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("RoleAppTypePrmUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("RoleAppTypePrmUpdUser_Z", StringUtil.RTrim( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleAppTypePrmUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened at the start. Every inner element was closed by WriteElement
         // or by an explicit WriteEndElement, so this matches the outer start.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Without an argument the JSON includes state, just as the three-argument writexml includes
      /// state in XML.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to the JSON object through the base class's AddObjectProperty, under the
      /// same names the XML uses. Unlike writexml, dates are never written as null.
      /// DateTime.MinValue goes through the same formatting and padding steps as any other date.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtRoleAppTypePrm_Repid, false);
         AddObjectProperty("RoleId", gxTv_SdtRoleAppTypePrm_Roleid, false);
         AddObjectProperty("AppTypeId", gxTv_SdtRoleAppTypePrm_Apptypeid, false);
         AddObjectProperty("AppTypePrmId", gxTv_SdtRoleAppTypePrm_Apptypeprmid, false);
         AddObjectProperty("AppTypePrmName", gxTv_SdtRoleAppTypePrm_Apptypeprmname, false);
         AddObjectProperty("RoleAppTypePrmAllItems", gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems, false);
         AddObjectProperty("RoleAppTypePrmType", gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype, false);
         AddObjectProperty("RoleAppTypePrmInh", gxTv_SdtRoleAppTypePrm_Roleapptypeprminh, false);
         // Property appears only when the collection exists, and includeState is passed on to it.
         if ( gxTv_SdtRoleAppTypePrm_Property != null )
         {
            AddObjectProperty("Property", gxTv_SdtRoleAppTypePrm_Property, includeState);
         }
         // datetime_STZ, sDateCnv and sNumToPad are instance fields used as scratch space, and
         // writexml also uses the last two. Each date conversion resets sDateCnv to "" before
         // building, so text from an earlier conversion never carries into the next.
         datetime_STZ = gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate;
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
         // The finished text is added as a plain string, not as a date value, so JSON readers
         // receive the YYYY-MM-DDTHH:MM:SS form.
         AddObjectProperty("RoleAppTypePrmCreDate", sDateCnv, false);
         AddObjectProperty("RoleAppTypePrmCreUser", gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser, false);
         datetime_STZ = gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate;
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
         AddObjectProperty("RoleAppTypePrmUpdDate", sDateCnv, false);

         AddObjectProperty("RoleAppTypePrmUpdUser", gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser, false);
         // State members follow only when includeState is true, in the same order as in writexml.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtRoleAppTypePrm_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtRoleAppTypePrm_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtRoleAppTypePrm_Repid_Z, false);
            AddObjectProperty("RoleId_Z", gxTv_SdtRoleAppTypePrm_Roleid_Z, false);
            AddObjectProperty("AppTypeId_Z", gxTv_SdtRoleAppTypePrm_Apptypeid_Z, false);
            AddObjectProperty("AppTypePrmId_Z", gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z, false);
            AddObjectProperty("AppTypePrmName_Z", gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z, false);
            AddObjectProperty("RoleAppTypePrmAllItems_Z", gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z, false);
            AddObjectProperty("RoleAppTypePrmType_Z", gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z, false);
            AddObjectProperty("RoleAppTypePrmInh_Z", gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z, false);
            datetime_STZ = gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z;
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
            AddObjectProperty("RoleAppTypePrmCreDate_Z", sDateCnv, false);
            AddObjectProperty("RoleAppTypePrmCreUser_Z", gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z, false);
            datetime_STZ = gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z;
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
            AddObjectProperty("RoleAppTypePrmUpdDate_Z", sDateCnv, false);

            AddObjectProperty("RoleAppTypePrmUpdUser_Z", gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z, false);
            AddObjectProperty("RoleAppTypePrmCreDate_N", gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N, false);
            AddObjectProperty("RoleAppTypePrmCreUser_N", gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N, false);
            AddObjectProperty("RoleAppTypePrmUpdDate_N", gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N, false);
            AddObjectProperty("RoleAppTypePrmUpdUser_N", gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N, false);
         }
         return  ;
      }



      /// <summary>
      /// Key field. Setting it to a different value marks the whole object for insert; setting the
      /// value it already holds changes nothing.
      /// </summary>
      [  SoapElement( ElementName = "RepId" )]
      [  XmlElement( ElementName = "RepId"   )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Repid ;
         }

         set {
            // The reset runs only on a real change. Assigning 5 when the field holds 5 keeps Mode
            // and all _Z values, while assigning 6 triggers the reset.
            if ( gxTv_SdtRoleAppTypePrm_Repid != value )
            {
               // Mode becomes INS, and each _Z field returns to its empty value (0, "", false or
               // DateTime.MinValue) through its SetNull method. The _N flags are left as they are.
               gxTv_SdtRoleAppTypePrm_Mode = "INS";
               this.gxTv_SdtRoleAppTypePrm_Repid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_SetNull( );
               // Each existing Property row is also switched to INS and flagged modified, using
               // 1-based indices from 1 to Count. A null collection is skipped, and this setter
               // does not create one.
               if ( gxTv_SdtRoleAppTypePrm_Property != null )
               {
                  GxSilentTrnGridCollection collectionProperty = gxTv_SdtRoleAppTypePrm_Property;
                  short idx = 1;
                  while ( idx <= collectionProperty.Count )
                  {
                     SdtRoleAppTypePrm_Property currItem = ((SdtRoleAppTypePrm_Property)(((GxSimpleCollection)collectionProperty).Item(idx)));
                     currItem.gxTpr_Mode = "INS";
                     currItem.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRoleAppTypePrm_Repid = value;
         }

      }

      /// <summary>
      /// Same reset as gxTpr_Repid. A changed RoleId marks the object and each Property row for
      /// insert and empties all _Z fields.
      /// </summary>
      [  SoapElement( ElementName = "RoleId" )]
      [  XmlElement( ElementName = "RoleId"   )]
      public long gxTpr_Roleid
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleid ;
         }

         set {
            if ( gxTv_SdtRoleAppTypePrm_Roleid != value )
            {
               gxTv_SdtRoleAppTypePrm_Mode = "INS";
               this.gxTv_SdtRoleAppTypePrm_Repid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_SetNull( );
               if ( gxTv_SdtRoleAppTypePrm_Property != null )
               {
                  GxSilentTrnGridCollection collectionProperty = gxTv_SdtRoleAppTypePrm_Property;
                  short idx = 1;
                  while ( idx <= collectionProperty.Count )
                  {
                     SdtRoleAppTypePrm_Property currItem = ((SdtRoleAppTypePrm_Property)(((GxSimpleCollection)collectionProperty).Item(idx)));
                     currItem.gxTpr_Mode = "INS";
                     currItem.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRoleAppTypePrm_Roleid = value;
         }

      }

      /// <summary>
      /// Same reset as gxTpr_Repid. A changed AppTypeId marks the object and each Property row for
      /// insert and empties all _Z fields.
      /// </summary>
      [  SoapElement( ElementName = "AppTypeId" )]
      [  XmlElement( ElementName = "AppTypeId"   )]
      public long gxTpr_Apptypeid
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeid ;
         }

         set {
            if ( gxTv_SdtRoleAppTypePrm_Apptypeid != value )
            {
               gxTv_SdtRoleAppTypePrm_Mode = "INS";
               this.gxTv_SdtRoleAppTypePrm_Repid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_SetNull( );
               if ( gxTv_SdtRoleAppTypePrm_Property != null )
               {
                  GxSilentTrnGridCollection collectionProperty = gxTv_SdtRoleAppTypePrm_Property;
                  short idx = 1;
                  while ( idx <= collectionProperty.Count )
                  {
                     SdtRoleAppTypePrm_Property currItem = ((SdtRoleAppTypePrm_Property)(((GxSimpleCollection)collectionProperty).Item(idx)));
                     currItem.gxTpr_Mode = "INS";
                     currItem.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRoleAppTypePrm_Apptypeid = value;
         }

      }

      /// <summary>
      /// Same reset as gxTpr_Repid. A changed AppTypePrmId marks the object and each Property row
      /// for insert and empties all _Z fields.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmId" )]
      [  XmlElement( ElementName = "AppTypePrmId"   )]
      public long gxTpr_Apptypeprmid
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeprmid ;
         }

         set {
            if ( gxTv_SdtRoleAppTypePrm_Apptypeprmid != value )
            {
               gxTv_SdtRoleAppTypePrm_Mode = "INS";
               this.gxTv_SdtRoleAppTypePrm_Repid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_SetNull( );
               this.gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_SetNull( );
               if ( gxTv_SdtRoleAppTypePrm_Property != null )
               {
                  GxSilentTrnGridCollection collectionProperty = gxTv_SdtRoleAppTypePrm_Property;
                  short idx = 1;
                  while ( idx <= collectionProperty.Count )
                  {
                     SdtRoleAppTypePrm_Property currItem = ((SdtRoleAppTypePrm_Property)(((GxSimpleCollection)collectionProperty).Item(idx)));
                     currItem.gxTpr_Mode = "INS";
                     currItem.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtRoleAppTypePrm_Apptypeprmid = value;
         }

      }

      /// <summary>
      /// Plain text field with no reset logic and no null flag. Changing it leaves Mode and the _Z
      /// values untouched.
      /// </summary>
      [  SoapElement( ElementName = "AppTypePrmName" )]
      [  XmlElement( ElementName = "AppTypePrmName"   )]
      public string gxTpr_Apptypeprmname
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeprmname ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Apptypeprmname = value;
         }

      }

      /// <summary>
      /// Empties the name. There is no flag, so the IsNull method below returns false whatever the
      /// value.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Apptypeprmname_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeprmname = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Apptypeprmname_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Boolean with no null flag and no reset. Instances built through the context constructor
      /// start with true; those built with the parameterless constructor start with false.
      /// </summary>
      [  XmlElement( ElementName = "RoleAppTypePrmAllItems"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmAllItems" )]
      public bool gxTpr_Roleapptypeprmallitems
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems = value;
         }

      }

      /// <summary>
      /// Plain text field, stored as given, with no flag and no reset logic.
      /// </summary>
      [  SoapElement( ElementName = "RoleAppTypePrmType" )]
      [  XmlElement( ElementName = "RoleAppTypePrmType"   )]
      public string gxTpr_Roleapptypeprmtype
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype = value;
         }

      }

      /// <summary>
      /// Boolean stored as given. Instances start with false, since initialize does not assign it.
      /// </summary>
      [  XmlElement( ElementName = "RoleAppTypePrmInh"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmInh" )]
      public bool gxTpr_Roleapptypeprminh
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprminh ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprminh = value;
         }

      }

      /// <summary>
      /// The collection as XmlSerializer sees it: the element Property, with each row named
      /// RoleAppTypePrm.Property. The getter creates an empty collection on first access, so
      /// serialization always finds an object rather than null.
      /// </summary>
      [  SoapElement( ElementName = "Property" )]
      [  XmlArray( ElementName = "Property"  )]
      [  XmlArrayItemAttribute( ElementName= "RoleAppTypePrm.Property" , IsNullable=false , Type= typeof( SdtRoleAppTypePrm_Property ))]
      public GxSilentTrnGridCollection gxTpr_Property_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Property == null )
            {
               gxTv_SdtRoleAppTypePrm_Property = new GxSilentTrnGridCollection( context, "RoleAppTypePrm.Property", "jalnora.security", "SdtRoleAppTypePrm_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRoleAppTypePrm_Property ;
         }

         set {
            if ( gxTv_SdtRoleAppTypePrm_Property == null )
            {
               gxTv_SdtRoleAppTypePrm_Property = new GxSilentTrnGridCollection( context, "RoleAppTypePrm.Property", "jalnora.security", "SdtRoleAppTypePrm_Property", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtRoleAppTypePrm_Property = value;
         }

      }

      /// <summary>
      /// The collection as code sees it. It is hidden from XML and SOAP serialization so the rows
      /// are not written twice. It too creates an empty collection on first read, and the setter
      /// stores the given reference, including null.
      /// </summary>
      [  XmlIgnore]
      [  SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Property
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Property == null )
            {
               gxTv_SdtRoleAppTypePrm_Property = new GxSilentTrnGridCollection( context, "RoleAppTypePrm.Property", "jalnora.security", "SdtRoleAppTypePrm_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtRoleAppTypePrm_Property ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Property = value;
         }

      }

      /// <summary>
      /// Drops the collection, so writexml and ToJSON omit the Property element until one of the
      /// getters creates a new one.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Property_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Property = null;
         return  ;
      }

      /// <summary>
      /// True only while the field holds null. Reading either collection property ends that state,
      /// because both getters create the collection.
      /// </summary>
      public bool gxTv_SdtRoleAppTypePrm_Property_IsNull( )
      {
         if ( gxTv_SdtRoleAppTypePrm_Property == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// String form of the creation date, used by XmlSerializer. MinValue is returned as null,
      /// which IsNullable turns into an xsi:nil element; other values are formatted through
      /// GxDatetimeString.
      /// </summary>
      [  SoapElement( ElementName = "RoleAppTypePrmCreDate" )]
      [  XmlElement( ElementName = "RoleAppTypePrmCreDate" , IsNullable=true )]
      public string gxTpr_Roleapptypeprmcredate_Nullable
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate).value ;
         }

         // The setter first clears the _N flag. It then maps null or GxDatetimeString.NullValue to
         // MinValue and parses anything else with DateTime.Parse, which throws FormatException on
         // text it cannot read. A nil element therefore gives MinValue with _N at 0.
         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = 0;
            if ( (value == null) || (value == GxDatetimeString.NullValue ) )
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = DateTime.MinValue;
            else
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime form used by code, hidden from the serializers, which use the _Nullable string
      /// above. Assigning any value, MinValue included, clears the _N flag.
      /// </summary>
      [  SoapIgnore]
      [  XmlIgnore]
      public DateTime gxTpr_Roleapptypeprmcredate
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = 0;
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = value;
         }

      }

      /// <summary>
      /// Marks the creation date null: _N becomes 1 and the value becomes MinValue. writexml and
      /// the _Nullable getter then render it as nil.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = 1;
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      /// <summary>
      /// Reports true when the _N flag is set.
      /// </summary>
      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_IsNull( )
      {
         return (gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N==1) ;
      }

      /// <summary>
      /// Assigning a user name, even an empty one, clears its _N flag. Only SetNull sets the flag.
      /// </summary>
      [  SoapElement( ElementName = "RoleAppTypePrmCreUser" )]
      [  XmlElement( ElementName = "RoleAppTypePrmCreUser"   )]
      public string gxTpr_Roleapptypeprmcreuser
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N = 0;
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser = value;
         }

      }

      /// <summary>
      /// Sets the _N flag to 1 and empties the name. IsNull then returns true until the setter runs
      /// again.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N = 1;
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_IsNull( )
      {
         return (gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N==1) ;
      }

      /// <summary>
      /// Same conversions as the string form of the creation date, applied to the update date.
      /// MinValue reads as null, and the setter clears _N before parsing.
      /// </summary>
      [  XmlElement( ElementName = "RoleAppTypePrmUpdDate"  , IsNullable=true )]
      [  SoapElement( ElementName = "RoleAppTypePrmUpdDate" )]
      public string gxTpr_Roleapptypeprmupddate_Nullable
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate).value ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = 0;
            if ( (value == null) || (value == GxDatetimeString.NullValue ) )
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = DateTime.MinValue;
            else
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// DateTime form of the update date, used by code. Any assignment clears its _N flag.
      /// </summary>
      [  XmlIgnore]
      [  SoapIgnore]
      public DateTime gxTpr_Roleapptypeprmupddate
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = 0;
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = value;
         }

      }

      /// <summary>
      /// Marks the update date null by setting _N to 1 and storing MinValue.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = 1;
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_IsNull( )
      {
         return (gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N==1) ;
      }

      /// <summary>
      /// Assigning an update user clears its _N flag, as the creation user's setter does.
      /// </summary>
      [  XmlElement( ElementName = "RoleAppTypePrmUpdUser"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmUpdUser" )]
      public string gxTpr_Roleapptypeprmupduser
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N = 0;
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser = value;
         }

      }

      /// <summary>
      /// Sets the update user's _N flag to 1 and empties the name.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N = 1;
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_IsNull( )
      {
         return (gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N==1) ;
      }

      /// <summary>
      /// Mode text, read and written as state. The key setters store INS here; the field starts
      /// empty until a key change or deserialization fills it.
      /// </summary>
      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Mode ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Mode = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Mode_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Mode = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Initialized is carried as state and only stored by this class. Its SetNull stores 0.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Initialized ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Initialized = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Initialized_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// _Z counterpart of RepId, with plain storage and no reset logic. Its SetNull stores 0 and
      /// its IsNull always returns false, as for every _Z member.
      /// </summary>
      [  SoapElement( ElementName = "RepId_Z" )]
      [  XmlElement( ElementName = "RepId_Z"   )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Repid_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Repid_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Repid_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Repid_Z_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "RoleId_Z"   )]
      [  SoapElement( ElementName = "RoleId_Z" )]
      public long gxTpr_Roleid_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleid_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleid_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleid_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypeId_Z" )]
      [  XmlElement( ElementName = "AppTypeId_Z"   )]
      public long gxTpr_Apptypeid_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeid_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Apptypeid_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Apptypeid_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Apptypeid_Z_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "AppTypePrmId_Z"   )]
      [  SoapElement( ElementName = "AppTypePrmId_Z" )]
      public long gxTpr_Apptypeprmid_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppTypePrmName_Z" )]
      [  XmlElement( ElementName = "AppTypePrmName_Z"   )]
      public string gxTpr_Apptypeprmname_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "RoleAppTypePrmAllItems_Z"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmAllItems_Z" )]
      public bool gxTpr_Roleapptypeprmallitems_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z = false;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleAppTypePrmType_Z" )]
      [  XmlElement( ElementName = "RoleAppTypePrmType_Z"   )]
      public string gxTpr_Roleapptypeprmtype_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "RoleAppTypePrmInh_Z"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmInh_Z" )]
      public bool gxTpr_Roleapptypeprminh_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z = false;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of the _Z creation date. It converts exactly like the main date's string form
      /// but has no _N flag to clear.
      /// </summary>
      [  SoapElement( ElementName = "RoleAppTypePrmCreDate_Z" )]
      [  XmlElement( ElementName = "RoleAppTypePrmCreDate_Z" , IsNullable=true )]
      public string gxTpr_Roleapptypeprmcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z).value ;
         }

         set {
            if ( (value == null) || (value == GxDatetimeString.NullValue ) )
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = DateTime.MinValue;
            else
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = DateTime.Parse( value);
         }

      }

      [  XmlIgnore]
      [  SoapIgnore]
      public DateTime gxTpr_Roleapptypeprmcredate_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = value;
         }

      }

      /// <summary>
      /// Unlike the main date's SetNull, this only stores MinValue; no flag records the null.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "RoleAppTypePrmCreUser_Z"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmCreUser_Z" )]
      public string gxTpr_Roleapptypeprmcreuser_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleAppTypePrmUpdDate_Z" )]
      [  XmlElement( ElementName = "RoleAppTypePrmUpdDate_Z"  , IsNullable=true )]
      public string gxTpr_Roleapptypeprmupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z).value ;
         }

         set {
            if ( (value == null) || (value == GxDatetimeString.NullValue ) )
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = DateTime.Parse( value);
         }

      }

      [  XmlIgnore]
      [  SoapIgnore]
      public DateTime gxTpr_Roleapptypeprmupddate_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleAppTypePrmUpdUser_Z" )]
      [  XmlElement( ElementName = "RoleAppTypePrmUpdUser_Z"   )]
      public string gxTpr_Roleapptypeprmupduser_Z
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _N flags are plain shorts. The setter stores any value, and readxml may supply numbers
      /// other than 0 or 1, while the IsNull methods of the main fields test only for 1.
      /// </summary>
      [  SoapElement( ElementName = "RoleAppTypePrmCreDate_N" )]
      [  XmlElement( ElementName = "RoleAppTypePrmCreDate_N"   )]
      public short gxTpr_Roleapptypeprmcredate_N
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = value;
         }

      }

      /// <summary>
      /// SetNull on a flag stores 0, the not-null value for the field the flag describes. It does
      /// not mark that field null.
      /// </summary>
      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N_IsNull( )
      {
         return false ;
      }

      [  XmlElement( ElementName = "RoleAppTypePrmCreUser_N"   )]
      [  SoapElement( ElementName = "RoleAppTypePrmCreUser_N" )]
      public short gxTpr_Roleapptypeprmcreuser_N
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleAppTypePrmUpdDate_N" )]
      [  XmlElement( ElementName = "RoleAppTypePrmUpdDate_N"   )]
      public short gxTpr_Roleapptypeprmupddate_N
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleAppTypePrmUpdUser_N" )]
      [  XmlElement( ElementName = "RoleAppTypePrmUpdUser_N"   )]
      public short gxTpr_Roleapptypeprmupduser_N
      {
         get {
            return gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N ;
         }

         set {
            gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N = value;
         }

      }

      public void gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N_SetNull( )
      {
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the text and date fields to empty values, then builds and binds the transaction
      /// object. It needs context and constructorCallingAssembly set first, as the context
      /// constructor does. It does not reset the numeric keys, the _N flags, Initialized,
      /// RoleAppTypePrmInh or the Property collection. Calling it again creates and registers
      /// another transaction.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRoleAppTypePrm_Apptypeprmname = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser = "";
         gxTv_SdtRoleAppTypePrm_Mode = "";
         gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z = "";
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z = "";
         // RoleAppTypePrmAllItems starts as true here. It is the only data field with a non-empty
         // default.
         gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems = true;
         // The scratch fields used by readxml, writexml and ToJSON start empty.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);

         IGxSilentTrn obj ;
         // The transaction class is found by name through ClassLoader.FindInstance, using the
         // assembly recorded by the constructor and passing the context as the constructor
         // argument. The cast to IGxSilentTrn throws InvalidCastException if the found type does
         // not implement that interface.
         obj = (IGxSilentTrn)(ClassLoader.FindInstance( "roleapptypeprm",  "Jalnora.Security.API.MySQL.roleapptypeprm_bc", new Object[] {context}, constructorCallingAssembly));;
         obj.initialize();
         // SetSDT hands this object to the transaction, and setTransaction registers the
         // transaction for getTransaction, which Load and GetMessages use. SetMode then puts the
         // transaction into insert mode, so a fresh instance starts in that mode.
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      /// <summary>
      /// Static and shared by every instance. JsonMap creates it on first use, and this class never
      /// fills it.
      /// </summary>
      private static Hashtable mapper;
      private short gxTv_SdtRoleAppTypePrm_Initialized;
      private short gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_N;
      private short gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_N;
      private short gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_N;
      private short gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_N;
      /// <summary>
      /// readOk and nOutParmCount are per-call bookkeeping for readxml, kept as fields rather than
      /// locals.
      /// </summary>
      private short readOk;
      private short nOutParmCount;
      private int gxTv_SdtRoleAppTypePrm_Repid ;
      private int gxTv_SdtRoleAppTypePrm_Repid_Z ;
      private long gxTv_SdtRoleAppTypePrm_Roleid ;
      private long gxTv_SdtRoleAppTypePrm_Apptypeid ;
      private long gxTv_SdtRoleAppTypePrm_Apptypeprmid ;
      private long gxTv_SdtRoleAppTypePrm_Roleid_Z ;
      private long gxTv_SdtRoleAppTypePrm_Apptypeid_Z ;
      private long gxTv_SdtRoleAppTypePrm_Apptypeprmid_Z ;
      private String gxTv_SdtRoleAppTypePrm_Apptypeprmname ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype ;
      private String gxTv_SdtRoleAppTypePrm_Mode ;
      private String gxTv_SdtRoleAppTypePrm_Apptypeprmname_Z ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmtype_Z ;
      private String sTagName ;
      private String sDateCnv ;
      private String sNumToPad ;
      private DateTime gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate ;
      private DateTime gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate ;
      private DateTime gxTv_SdtRoleAppTypePrm_Roleapptypeprmcredate_Z ;
      private DateTime gxTv_SdtRoleAppTypePrm_Roleapptypeprmupddate_Z ;
      /// <summary>
      /// datetime_STZ holds the date being formatted in ToJSON.
      /// </summary>
      private DateTime datetime_STZ ;
      private bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems ;
      private bool gxTv_SdtRoleAppTypePrm_Roleapptypeprminh ;
      private bool gxTv_SdtRoleAppTypePrm_Roleapptypeprmallitems_Z ;
      private bool gxTv_SdtRoleAppTypePrm_Roleapptypeprminh_Z ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmcreuser_Z ;
      private String gxTv_SdtRoleAppTypePrm_Roleapptypeprmupduser_Z ;
      /// <summary>
      /// ObjectCollection names the row type for the library. The field starts null; the getters,
      /// readxml and FromXml decide when a collection exists.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrm_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtRoleAppTypePrm_Property=null ;
      /// <summary>
      /// Set only by the context constructor; it stays null after the parameterless one.
      /// </summary>
      private Assembly constructorCallingAssembly;
   }
}
