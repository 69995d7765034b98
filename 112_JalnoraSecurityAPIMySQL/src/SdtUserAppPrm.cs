/*
 * Holds one record that ties a repository, a user, an application, an application parameter and a
 * token together, with a nested collection of Property items, and moves it between memory, XML,
 * JSON and an attached transaction object. The context constructor calls initialize, which sets
 * defaults and attaches a transaction found through ClassLoader; Load and GetMessages then work
 * through that transaction. Most fields have a _Z companion, and five also carry an _N null flag.
 * Changing any of the five key fields switches Mode to "INS", blanks every _Z companion and marks
 * every Property item for insertion. ToXml and FromXml go through XmlSerializer, while readxml,
 * writexml and ToJSON build the element and property forms by hand. The state members (Prop, Mode,
 * Initialized, _Z, _N) are written only when state is requested, except that ToJSON adds Prop
 * whenever it is not null.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Metadata;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Reflection;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlRoot and XmlType fix the element name and the namespace that the XmlSerializer paths use.
   /// XmlInclude lets the serializer handle SdtUserAppPrm_Property items inside the Prop array.
   /// </summary>
   [XmlRoot(ElementName="UserAppPrm")]
   [XmlType(TypeName="UserAppPrm" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtUserAppPrm_Property ))]

   [System.ServiceModel.XmlSerializerFormat]
   [Serializable]
   public class SdtUserAppPrm : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// XmlSerializer needs this public parameterless constructor. It only blanks the strings and
      /// sets the dates to DateTime.MinValue. Context stays unset and initialize is not called
      /// here, so this class attaches no transaction, and Userappprmtoken starts as "" rather than
      /// the "*" that initialize uses.
      /// </summary>
      public SdtUserAppPrm( )
      {
         /* Constructor for serialization */
         gxTv_SdtUserAppPrm_Userguid = "";
         gxTv_SdtUserAppPrm_Appprmguid = "";
         gxTv_SdtUserAppPrm_Appprmname = "";
         gxTv_SdtUserAppPrm_Appprmdsc = "";
         gxTv_SdtUserAppPrm_Userappprmtoken = "";

         gxTv_SdtUserAppPrm_Userappprmtype = "";

         // DateTime.MinValue marks an empty date throughout this class. writexml turns it into an
         // xsi:nil element, and the _Nullable string properties turn it into null.
         gxTv_SdtUserAppPrm_Userappprmcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Userappprmcreuser = "";

         gxTv_SdtUserAppPrm_Userappprmupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Userappprmupduser = "";

         gxTv_SdtUserAppPrm_Mode = "";

         // The _Z strings start blank as well. The numeric and bool _Z fields rely on the language
         // defaults of 0 and false, because neither constructor assigns them.
         gxTv_SdtUserAppPrm_Userguid_Z = "";
         gxTv_SdtUserAppPrm_Appprmguid_Z = "";
         gxTv_SdtUserAppPrm_Appprmname_Z = "";
         gxTv_SdtUserAppPrm_Appprmdsc_Z = "";
         gxTv_SdtUserAppPrm_Userappprmtoken_Z = "";

         gxTv_SdtUserAppPrm_Userappprmtype_Z = "";

         gxTv_SdtUserAppPrm_Userappprmcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Userappprmcreuser_Z = "";

         gxTv_SdtUserAppPrm_Userappprmupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtUserAppPrm_Userappprmupduser_Z = "";


      }

      /// <summary>
      /// The context is stored first because initialize passes it to the transaction lookup, and
      /// the Prop collection constructors read it later. GetCallingAssembly records the assembly
      /// that called this constructor. It has to be captured here: inside initialize the calling
      /// assembly would be this class's own.
      /// </summary>
      public SdtUserAppPrm(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();

         initialize();
      }

		#region Json
		/// <summary>
		/// Looks up a JSON property name in the static mapper table, creating the table on first
		/// use. The table is created empty here, and a Hashtable indexer returns null for a missing
		/// key, so any name that was never added maps to null.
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
		/// Passes the five key parts to the attached transaction's LoadKey in the order used by
		/// GetBCKey and the PK metadata: RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken. The
		/// casts pin each boxed value to its declared key type. In this class only initialize
		/// attaches the transaction that getTransaction returns.
		/// </summary>
		public void Load(int AV1RepId ,
                        String AV286UserGUID ,
                        long AV131AppId ,
                        String AV596AppPrmGUID ,
                        String AV1005UserAppPrmToken )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(int)AV1RepId,(String)AV286UserGUID,(long)AV131AppId,(String)AV596AppPrmGUID,(String)AV1005UserAppPrmToken});
			return  ;
		}
      /// <summary>
      /// Describes the composite key as name and type pairs, one inner array per part. Keep the
      /// order in step with Load's parameters and with the PK entry in GetMetadata, which list the
      /// same five parts in the same order.
      /// </summary>
      public override object[][] GetBCKey()
      {
         return (object[][])(new object[][]{new object[]{"RepId",typeof(int)}, new object[]{"UserGUID",typeof(string)}, new object[]{"AppId",typeof(long)}, new object[]{"AppPrmGUID",typeof(string)}, new object[]{"UserAppPrmToken",typeof(string)}} );
      }

      /// <summary>
      /// Copies the transaction's message list into a collection of SdtMessages_Message objects,
      /// taking id, text and type for each item. The list is read with 1-based indexes from 1
      /// through ItemCount, so an empty list yields an empty collection. With three messages, the
      /// loop reads items 1, 2 and 3 and stops when itemId becomes 4.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short itemId = (short) (1) ;
         GxObjectCollection msgList = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL") ;
         SdtMessages_Message msg;
         IGxSilentTrn obj ;
         msglist msglist ;
         obj = getTransaction() ;
         msglist = obj.GetMessages() ;
         while ( ( itemId <= msglist.ItemCount ) )
         {
            msg = new SdtMessages_Message(context);
            msg.gxTpr_Id = msglist.getItemValue(itemId);
            msg.gxTpr_Description = msglist.getItemText(itemId);
            msg.gxTpr_Type = msglist.getItemType(itemId);
            msgList.Add(msg, 0);
            itemId = (short) (itemId + 1) ;
         }
         return msgList ;
      }
		#endregion

		#region GeneXus properties

      /// <summary>
      /// Returns fixed descriptive properties, several of them JSON text held inside strings. PK
      /// lists the five key parts, and PKAssigned names AppPrmGUID and UserAppPrmToken. Levels
      /// names the nested Property level, and FKList gives three foreign-key groups, each with an
      /// empty map. The Allow entries are the text "True", not booleans.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "UserAppPrm");
         metadata.Set("BT", "UserAppPrm");
         metadata.Set("PK", "[ \"RepId\",\"UserGUID\",\"AppId\",\"AppPrmGUID\",\"UserAppPrmToken\" ]");
         metadata.Set("PKAssigned", "[ \"AppPrmGUID\",\"UserAppPrmToken\" ]");
         metadata.Set("Levels", "[ \"Property\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppPrmGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\",\"RepId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }


		#endregion

		#region Externally specified interface methods

		#endregion

		#region Side effect methods

      /// <summary>
      /// Serializes the whole object with XmlSerializer and returns the text. With includeState
      /// false, the state members (Prop, Mode, Initialized, every _Z and every _N) get XmlIgnore,
      /// so only the data fields are written; with includeState true every serializable member
      /// appears. includeHeader only controls the XML declaration. sNameSpace becomes the default
      /// namespace, with no prefix.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                   bool includeState ,
                                   string name ,
                                   string sNameSpace )
      {
         string retString;
         XmlSerializer ser;

         if ( ! includeState )
         {
            XmlAttributeOverrides xOver = new XmlAttributeOverrides();
            XmlAttributes uio = new XmlAttributes{ XmlIgnore = true } ;
            // gxTpr_Prop_GxSilentTrnGridCollection is the member XmlSerializer sees for Prop,
            // because gxTpr_Prop itself carries XmlIgnore. For the same reason, the date entries
            // below name the _Nullable string properties rather than the ignored DateTime ones.
            xOver.Add(GetType(), "gxTpr_Prop_GxSilentTrnGridCollection" , uio );
            xOver.Add(GetType(), "gxTpr_Mode" , uio );
            xOver.Add(GetType(), "gxTpr_Initialized" , uio );
            xOver.Add(GetType(), "gxTpr_Repid_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userguid_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Appid_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Appprmguid_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Appprmname_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Appprmdsc_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmtoken_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmtype_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprminh_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmcredate_Z_Nullable" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmcreuser_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmupddate_Z_Nullable" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmupduser_Z" , uio );
            xOver.Add(GetType(), "gxTpr_Appprmdsc_N" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmcredate_N" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmcreuser_N" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmupddate_N" , uio );
            xOver.Add(GetType(), "gxTpr_Userappprmupduser_N" , uio );
            // A serializer built with overrides is kept per type and namespace, so later calls
            // reuse it instead of paying the full construction cost again.
            string serKey = GetType().AssemblyQualifiedName + "|" + sNameSpace ;
            // The static table is shared by all instances and threads, so it is read and written
            // under its own lock. The first caller for a key builds the serializer, and later
            // callers for that key get the same object.
            lock ( stateFreeSerializers )
            {
               ser = (XmlSerializer)stateFreeSerializers[serKey] ;
               if ( ser == null )
               {
                  // The extra-types array is empty and the root argument is null, so the root
                  // element still comes from the class's XmlRoot attribute.
                  ser = new XmlSerializer(GetType(), xOver, new Type[] {}, null, sNameSpace ) ;
                  stateFreeSerializers[serKey] = ser ;
               }
            }
         }
         else
         {
            // The framework caches serializers built with this two-argument constructor itself, so
            // this branch keeps no local cache.
            ser = new XmlSerializer( GetType(), sNameSpace ) ;
         }
         MemoryStream stream = new MemoryStream();
         // OmitXmlDeclaration is the inverse of includeHeader: true writes the <?xml ...?> line
         // and false drops it.
         XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = ! includeHeader }) ;
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no prefix. Because a namespace set is supplied, the serializer adds no xsi or xsd
         // declarations of its own.
         ns.Add(String.Empty, sNameSpace);
         ser.Serialize(writer, this, ns);
         // The stream must be rewound before reading. Without the Seek, ReadToEnd would start
         // after the written data and return an empty string.
         stream.Seek(0, SeekOrigin.Begin) ;
         StreamReader sr = new StreamReader( stream) ;
         retString = sr.ReadToEnd() ;
         stream.Close();
         return retString;
      }

      /// <summary>
      /// Fills this instance from XML produced by ToXml. A blank or whitespace-only string leaves
      /// the object unchanged. The namespace is fixed to "jalnora.security" whatever the name
      /// argument says. Malformed XML throws from Deserialize.
      /// </summary>
      public override void FromXml( string s ,
                                   string name )
      {
         // s must not be null, because Trim is called on it before any check.
         if ( s.Trim().Length == 0 )
            return ;
         SdtUserAppPrm deserialized;
         // A fresh serializer is built on every call with the fixed namespace. XML that ToXml
         // wrote under another sNameSpace therefore has a root the serializer does not expect, and
         // Deserialize rejects it.
         XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security") ;
         System.IO.StringReader stringReader = new System.IO.StringReader(s)  ;
         deserialized = (SdtUserAppPrm) ser.Deserialize(stringReader);
         stringReader.Close();

         // The parsed values are copied into this instance rather than replacing it, so existing
         // references to this object stay valid. The key properties go first through their
         // setters, which switch Mode to "INS" and blank the _Z fields when a key differs. Mode,
         // Initialized and every _Z and _N value are assigned afterwards, so the copied state
         // overwrites those side effects. Keep this order when adding fields.
         SdtUserAppPrm obj = this;
         obj.gxTpr_Repid = deserialized.gxTpr_Repid;
         obj.gxTpr_Userguid = deserialized.gxTpr_Userguid;
         obj.gxTpr_Appid = deserialized.gxTpr_Appid;
         obj.gxTpr_Appprmguid = deserialized.gxTpr_Appprmguid;
         obj.gxTpr_Appprmname = deserialized.gxTpr_Appprmname;
         // The AppPrmDsc setter clears the _N flag as a side effect; the later copy of
         // gxTpr_Appprmdsc_N restores the flag that was read.
         obj.gxTpr_Appprmdsc = deserialized.gxTpr_Appprmdsc;
         obj.gxTpr_Userappprmtoken = deserialized.gxTpr_Userappprmtoken;
         obj.gxTpr_Userappprmtype = deserialized.gxTpr_Userappprmtype;
         obj.gxTpr_Userappprminh = deserialized.gxTpr_Userappprminh;
         // Prop is taken by reference, so this object ends up sharing the collection built for the
         // deserialized instance, which is then dropped.
         obj.gxTpr_Prop = deserialized.gxTpr_Prop;
         // The DateTime properties are copied instead of the _Nullable strings, so a MinValue date
         // stays MinValue and is not parsed again.
         obj.gxTpr_Userappprmcredate = deserialized.gxTpr_Userappprmcredate;
         obj.gxTpr_Userappprmcreuser = deserialized.gxTpr_Userappprmcreuser;
         obj.gxTpr_Userappprmupddate = deserialized.gxTpr_Userappprmupddate;
         obj.gxTpr_Userappprmupduser = deserialized.gxTpr_Userappprmupduser;
         obj.gxTpr_Mode = deserialized.gxTpr_Mode;
         obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         obj.gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
         obj.gxTpr_Userguid_Z = deserialized.gxTpr_Userguid_Z;
         obj.gxTpr_Appid_Z = deserialized.gxTpr_Appid_Z;
         obj.gxTpr_Appprmguid_Z = deserialized.gxTpr_Appprmguid_Z;
         obj.gxTpr_Appprmname_Z = deserialized.gxTpr_Appprmname_Z;
         obj.gxTpr_Appprmdsc_Z = deserialized.gxTpr_Appprmdsc_Z;
         obj.gxTpr_Userappprmtoken_Z = deserialized.gxTpr_Userappprmtoken_Z;
         obj.gxTpr_Userappprmtype_Z = deserialized.gxTpr_Userappprmtype_Z;
         obj.gxTpr_Userappprminh_Z = deserialized.gxTpr_Userappprminh_Z;
         obj.gxTpr_Userappprmcredate_Z = deserialized.gxTpr_Userappprmcredate_Z;
         obj.gxTpr_Userappprmcreuser_Z = deserialized.gxTpr_Userappprmcreuser_Z;
         obj.gxTpr_Userappprmupddate_Z = deserialized.gxTpr_Userappprmupddate_Z;
         obj.gxTpr_Userappprmupduser_Z = deserialized.gxTpr_Userappprmupduser_Z;
         obj.gxTpr_Appprmdsc_N = deserialized.gxTpr_Appprmdsc_N;
         obj.gxTpr_Userappprmcredate_N = deserialized.gxTpr_Userappprmcredate_N;
         obj.gxTpr_Userappprmcreuser_N = deserialized.gxTpr_Userappprmcreuser_N;
         obj.gxTpr_Userappprmupddate_N = deserialized.gxTpr_Userappprmupddate_N;
         obj.gxTpr_Userappprmupduser_N = deserialized.gxTpr_Userappprmupduser_N;
      }

      /// <summary>
      /// Reads the element form from oReader, starting at this record's element, and returns a
      /// count: positive while reading succeeds, or the negated number of passes once an element is
      /// not recognised. When IsSimple is not 0, nothing is read and 1 is returned. Otherwise the
      /// loop runs until the reader is back at a node named like the opening tag whose NodeType is
      /// not 1, or until a Read returns 0 or less.
      /// </summary>
      public override Int16 readxml( GXXMLReader oReader ,
                                    string sName )
      {
         Int16 gxTv_ParmCount = 1 ;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            gxTv_ParmCount = oReader.Read();
            nOutParmCount = 0 ;
            // gxTv_ParmCount also guards the loop. Each Read stores its result here, so a result
            // of 0 or a negative error count stops the loop.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTv_ParmCount > 0 ) )
            {
               // readOk is cleared at the start of each pass and set by any branch that consumes
               // an element. The branches are separate if statements, not else-if, so after one
               // element is read the next branch is tested against the element that follows.
               // Elements arriving in the order below can therefore all be consumed in a single
               // pass.
               readOk = (short)(0);
               // Fields are assigned directly here, not through the properties, so the "INS" reset
               // in the key setters does not run while reading.
               if ( ( StringUtil.StrCmp(oReader.LocalName, "RepId") == 0 ) )
               {
                  // Numbers are parsed with NumberUtil.Val using "." as the decimal separator and
                  // then cast to the field's type. AppId, Initialized and every numeric _Z and _N
                  // element follow the same pattern.
                  gxTv_SdtUserAppPrm_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  // The test uses the count returned by the previous Read, so a branch counts as
                  // successful only while the reader was still reporting a positive result.
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserGUID") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userguid = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppId") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmGUID") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmguid = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmName") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmname = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmDsc") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmdsc = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmToken") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmtoken = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmType") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmtype = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmInh") == 0 ) )
               {
                  // Only "true" and "1" give true; any other text, such as "false", "0" or an
                  // empty value, gives false.
                  gxTv_SdtUserAppPrm_Userappprminh = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "Prop") == 0 ) )
               {
                  // The collection is created on demand, so a Prop element can be read into a
                  // record that had none. The constructor arguments name the item type and
                  // namespace the collection works with.
                  if ( gxTv_SdtUserAppPrm_Prop == null )
                  {
                     gxTv_SdtUserAppPrm_Prop = new GxSilentTrnGridCollection( context, "UserAppPrm.Property", "jalnora.security", "SdtUserAppPrm_Property", "Jalnora.Security.API.MySQL" );
                  }
                  // The collection parses its own children only when the element is not simple or
                  // has attributes, so an empty Prop element leaves it empty. The collection's
                  // return value replaces gxTv_ParmCount, so a failure inside it also ends this
                  // loop.
                  if ( (oReader.IsSimple == 0) || (oReader.AttributeCount > 0) )
                  {
                     gxTv_ParmCount = ((GxSilentTrnGridCollection) gxTv_SdtUserAppPrm_Prop).readxml(oReader, "Prop");
                  }
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreDate") == 0 ) )
               {
                  // An all-zero date text and an xsi:nil attribute both map to DateTime.MinValue,
                  // which matches the nil element that writexml emits for an empty date.
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUserAppPrm_Userappprmcredate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // The text is cut by 1-based position in the form yyyy-MM-ddTHH:mm:ss: year
                     // from position 1 for 4 characters, then month from 6, day from 9, hour from
                     // 12, minute from 15 and second from 18, each 2 characters. The separators
                     // are skipped, not checked, and YMDHMSToT builds the DateTime from the six
                     // numbers.
                     gxTv_SdtUserAppPrm_Userappprmcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreUser") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmcreuser = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdDate") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUserAppPrm_Userappprmupddate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // Uses the same position-based parse as the creation date above.
                     gxTv_SdtUserAppPrm_Userappprmupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdUser") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmupduser = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Mode = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "RepId_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserGUID_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userguid_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppId_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmGUID_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmguid_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmName_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmname_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmDsc_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmdsc_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmToken_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmtoken_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmType_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmtype_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmInh_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprminh_Z = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreDate_Z") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUserAppPrm_Userappprmcredate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // The _Z creation date uses the same zero-or-nil test and position-based
                     // parse as the data field.
                     gxTv_SdtUserAppPrm_Userappprmcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreUser_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmcreuser_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdDate_Z") == 0 ) )
               {
                  if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUserAppPrm_Userappprmupddate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // Uses the same position-based parse as the other three date elements.
                     gxTv_SdtUserAppPrm_Userappprmupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdUser_Z") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmupduser_Z = oReader.Value;
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "AppPrmDsc_N") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Appprmdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreDate_N") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmCreUser_N") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdDate_N") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               if ( ( StringUtil.StrCmp(oReader.LocalName, "UserAppPrmUpdUser_N") == 0 ) )
               {
                  gxTv_SdtUserAppPrm_Userappprmupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTv_ParmCount >= 1 )
                  {
                     readOk = (short)(1);
                  }
                  gxTv_ParmCount = oReader.Read();
               }
               // nOutParmCount counts passes through the loop, not elements read; a single pass
               // can consume several elements.
               nOutParmCount = (short)(nOutParmCount+1) ;
               // A pass that matched nothing appends the tag name and the raw XML to the context's
               // SOAP error text, then stores the negated pass count, which ends the loop. For
               // example, an unrecognised element met on the third pass returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  gxTv_ParmCount = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return gxTv_ParmCount ;
      }

      /// <summary>
      /// Defaults to including state, so the Prop, Mode, Initialized, _Z and _N elements are
      /// written.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the GeneXus XML form. A blank name becomes "UserAppPrm" and a blank namespace
      /// becomes "jalnora.security". When the element's namespace differs from that one, every
      /// child element gets its own xmlns attribute.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace ,
                                    bool sIncludeState )
      {
         // gxTv_ns holds the namespace handed to the Prop collection further down.
         string gxTv_ns;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "UserAppPrm" ;
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security" ;
         }
         // The record element is opened before the namespace is decided, so the xmlns attribute
         // written next attaches to it.
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the 10-character marker "[*:nosend]" means the parent has
         // already declared it. No xmlns is written, and the marker is stripped before the
         // comparisons below. For example, "[*:nosend]jalnora.security" becomes
         // "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Str formats to a width of 9 digits with no decimals, and Trim removes the padding, so a
         // RepId of 42 is written as "42". AppId uses a width of 12.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Repid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Strings are right-trimmed before writing, so trailing spaces in a stored value do not
         // reach the XML.
         oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Appid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmGUID", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmName", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmDsc", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmdsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAppPrmToken", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmtoken));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAppPrmType", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmtype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // readxml treats only "true" or "1" as true, so a true flag reads back only if BoolToStr
         // writes one of those texts.
         oWriter.WriteElement("UserAppPrmInh", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserAppPrm_Userappprminh)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // An empty date becomes an element with xsi:nil="true" and its own xsi prefix
         // declaration. Unlike the filled branch, it gets no extra xmlns attribute for the fixed
         // namespace.
         if ( (DateTime.MinValue==gxTv_SdtUserAppPrm_Userappprmcredate) )
         {
            oWriter.WriteStartElement("UserAppPrmCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // sDateCnv is built piece by piece: each part is formatted, trimmed and left-padded
            // with as many characters of "0000" or "00" as it lacks. A year of 987 gives "987", so
            // one "0" is prepended to make "0987", and a month of 3 becomes "03". The result has
            // the form yyyy-MM-ddTHH:mm:ss, with no fraction and no zone.
            sDateCnv = "" ;
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Userappprmcredate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("UserAppPrmCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserAppPrmCreUser", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( (DateTime.MinValue==gxTv_SdtUserAppPrm_Userappprmupddate) )
         {
            oWriter.WriteStartElement("UserAppPrmUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Uses the same padded layout as the creation date above.
            sDateCnv = "" ;
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Userappprmupddate)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("UserAppPrmUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserAppPrmUpdUser", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Everything from here to the end is state: Prop, Mode, Initialized, the _Z companions
         // and the _N flags. Passing false writes only the data fields.
         if ( sIncludeState )
         {
            if ( gxTv_SdtUserAppPrm_Prop != null )
            {
               // The collection receives the fixed namespace, prefixed with the "[*:nosend]"
               // marker when this record's namespace differs and plain when the two match. This
               // follows the marker rule described at the top of this method.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  gxTv_ns = "[*:nosend]jalnora.security";
               }
               else
               {
                  gxTv_ns = "jalnora.security";
               }
               ((GxSilentTrnGridCollection) gxTv_SdtUserAppPrm_Prop).writexml(oWriter, "Prop", gxTv_ns);
            }
            // Mode is written right-trimmed and unchecked, and readxml stores it back into the
            // field directly.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserAppPrm_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Initialized uses a width of 4. The _N flags below use a width of 1, which fits the 0
            // and 1 that SetNull and the setters store.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserGUID_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Appid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmGUID_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmName_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmDsc_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Appprmdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmToken_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmtoken_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmType_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmtype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmInh_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserAppPrm_Userappprminh_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtUserAppPrm_Userappprmcredate_Z) )
            {
               oWriter.WriteStartElement("UserAppPrmCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               // The _Z dates use the same nil-or-padded choice and the same layout as the data
               // dates.
               sDateCnv = "" ;
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Userappprmcredate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("UserAppPrmCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("UserAppPrmCreUser_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtUserAppPrm_Userappprmupddate_Z) )
            {
               oWriter.WriteStartElement("UserAppPrmUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "" ;
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserAppPrm_Userappprmupddate_Z)), 10, 0));
               sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("UserAppPrmUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("UserAppPrmUpdUser_Z", StringUtil.RTrim( gxTv_SdtUserAppPrm_Userappprmupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Each _N flag is written as one digit, and readxml parses it back with
            // NumberUtil.Val.
            oWriter.WriteElement("AppPrmDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Appprmdsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Userappprmcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Userappprmcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Userappprmupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAppPrmUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserAppPrm_Userappprmupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened with WriteStartElement(sName) at the top. Every child above
         // is written as a complete element, so this is the only end tag needed.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Includes state by default, matching the default of the three-argument writexml.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to the JSON object through AddObjectProperty. The last argument is false
      /// for every field except Prop, which receives includeState so the collection gets the same
      /// choice. Prop is added whenever it is not null, even when includeState is false. State
      /// fields come last and only when includeState is true.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtUserAppPrm_Repid, false);
         AddObjectProperty("UserGUID", gxTv_SdtUserAppPrm_Userguid, false);
         AddObjectProperty("AppId", gxTv_SdtUserAppPrm_Appid, false);
         AddObjectProperty("AppPrmGUID", gxTv_SdtUserAppPrm_Appprmguid, false);
         AddObjectProperty("AppPrmName", gxTv_SdtUserAppPrm_Appprmname, false);
         AddObjectProperty("AppPrmDsc", gxTv_SdtUserAppPrm_Appprmdsc, false);
         AddObjectProperty("UserAppPrmToken", gxTv_SdtUserAppPrm_Userappprmtoken, false);
         AddObjectProperty("UserAppPrmType", gxTv_SdtUserAppPrm_Userappprmtype, false);
         AddObjectProperty("UserAppPrmInh", gxTv_SdtUserAppPrm_Userappprminh, false);
         if ( gxTv_SdtUserAppPrm_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtUserAppPrm_Prop, includeState);
         }
         // Dates use the same padded layout as writexml, but an empty date is not special-cased
         // here. DateTime.MinValue comes out as "0001-01-01T00:00:00", where the XML path writes
         // xsi:nil.
         datetime_STZ = gxTv_SdtUserAppPrm_Userappprmcredate;
         sDateCnv = "" ;
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("UserAppPrmCreDate", sDateCnv, false);
         AddObjectProperty("UserAppPrmCreUser", gxTv_SdtUserAppPrm_Userappprmcreuser, false);
         datetime_STZ = gxTv_SdtUserAppPrm_Userappprmupddate;
         sDateCnv = "" ;
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("UserAppPrmUpdDate", sDateCnv, false);
         AddObjectProperty("UserAppPrmUpdUser", gxTv_SdtUserAppPrm_Userappprmupduser, false);
         // The state block mirrors writexml's. Its two _Z dates are formatted the same way, so a
         // MinValue companion again gives "0001-01-01T00:00:00".
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtUserAppPrm_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtUserAppPrm_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtUserAppPrm_Repid_Z, false);
            AddObjectProperty("UserGUID_Z", gxTv_SdtUserAppPrm_Userguid_Z, false);
            AddObjectProperty("AppId_Z", gxTv_SdtUserAppPrm_Appid_Z, false);
            AddObjectProperty("AppPrmGUID_Z", gxTv_SdtUserAppPrm_Appprmguid_Z, false);
            AddObjectProperty("AppPrmName_Z", gxTv_SdtUserAppPrm_Appprmname_Z, false);
            AddObjectProperty("AppPrmDsc_Z", gxTv_SdtUserAppPrm_Appprmdsc_Z, false);
            AddObjectProperty("UserAppPrmToken_Z", gxTv_SdtUserAppPrm_Userappprmtoken_Z, false);
            AddObjectProperty("UserAppPrmType_Z", gxTv_SdtUserAppPrm_Userappprmtype_Z, false);
            AddObjectProperty("UserAppPrmInh_Z", gxTv_SdtUserAppPrm_Userappprminh_Z, false);
            datetime_STZ = gxTv_SdtUserAppPrm_Userappprmcredate_Z;
            sDateCnv = "" ;
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("UserAppPrmCreDate_Z", sDateCnv, false);
            AddObjectProperty("UserAppPrmCreUser_Z", gxTv_SdtUserAppPrm_Userappprmcreuser_Z, false);
            datetime_STZ = gxTv_SdtUserAppPrm_Userappprmupddate_Z;
            sDateCnv = "" ;
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("UserAppPrmUpdDate_Z", sDateCnv, false);
            AddObjectProperty("UserAppPrmUpdUser_Z", gxTv_SdtUserAppPrm_Userappprmupduser_Z, false);
            AddObjectProperty("AppPrmDsc_N", gxTv_SdtUserAppPrm_Appprmdsc_N, false);
            AddObjectProperty("UserAppPrmCreDate_N", gxTv_SdtUserAppPrm_Userappprmcredate_N, false);
            AddObjectProperty("UserAppPrmCreUser_N", gxTv_SdtUserAppPrm_Userappprmcreuser_N, false);
            AddObjectProperty("UserAppPrmUpdDate_N", gxTv_SdtUserAppPrm_Userappprmupddate_N, false);
            AddObjectProperty("UserAppPrmUpdUser_N", gxTv_SdtUserAppPrm_Userappprmupduser_N, false);
         }
      }

		#endregion

		#region Properties

		/// <summary>
		/// RepId is a key part. When the value changes, the record is reset toward insertion: Mode
		/// becomes "INS", all thirteen _Z companions are blanked through their SetNull methods, and
		/// every Property item gets Mode "INS" and Modified 1. Assigning the current value skips
		/// all of that and only stores it. UserGUID, AppId, AppPrmGUID and UserAppPrmToken use the
		/// same logic.
		/// </summary>
		[  SoapElement( ElementName = "RepId" )]
	    [XmlElement( ElementName = "RepId"   )]
		public int gxTpr_Repid
		{
			get {
				return gxTv_SdtUserAppPrm_Repid ;
			}

			set {
				if ( gxTv_SdtUserAppPrm_Repid != value )
				{
					gxTv_SdtUserAppPrm_Mode = "INS";
					this.gxTv_SdtUserAppPrm_Repid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( );
					if ( gxTv_SdtUserAppPrm_Prop != null )
					{
						// Items are visited with 1-based indexes up to Count, so an empty
						// collection is left as it is. A null collection is skipped by the test
						// above rather than created.
						GxSilentTrnGridCollection collection = gxTv_SdtUserAppPrm_Prop;
						SdtUserAppPrm_Property currItem ;
						short idx = 1;
						while ( idx <= collection.Count )
						{
							currItem = ((SdtUserAppPrm_Property)((GxSilentTrnSdt)collection.Item(idx)));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				// The store happens whether or not the value changed, and only after the reset, so
				// the reset code still sees the old key.
				gxTv_SdtUserAppPrm_Repid = value;
			}
		}

		[  SoapElement( ElementName = "UserGUID" )]
	    [XmlElement( ElementName = "UserGUID"   )]
		public string gxTpr_Userguid
		{
			get {
				return gxTv_SdtUserAppPrm_Userguid ;
			}

			set {
				// String keys are compared with StringUtil.StrCmp rather than ==, and the reset
				// runs only when it reports a difference.
				if ( StringUtil.StrCmp(gxTv_SdtUserAppPrm_Userguid, value) != 0 )
				{
					gxTv_SdtUserAppPrm_Mode = "INS";
					this.gxTv_SdtUserAppPrm_Repid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( );
					if ( gxTv_SdtUserAppPrm_Prop != null )
					{
						GxSilentTrnGridCollection collection = gxTv_SdtUserAppPrm_Prop;
						SdtUserAppPrm_Property currItem ;
						short idx = 1;
						while ( idx <= collection.Count )
						{
							currItem = ((SdtUserAppPrm_Property)((GxSilentTrnSdt)collection.Item(idx)));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtUserAppPrm_Userguid = value;
			}
		}

		[  SoapElement( ElementName = "AppId" )]
	    [XmlElement( ElementName = "AppId"   )]
		public long gxTpr_Appid
		{
			get {
				return gxTv_SdtUserAppPrm_Appid ;
			}

			set {
				if ( gxTv_SdtUserAppPrm_Appid != value )
				{
					gxTv_SdtUserAppPrm_Mode = "INS";
					this.gxTv_SdtUserAppPrm_Repid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( );
					if ( gxTv_SdtUserAppPrm_Prop != null )
					{
						GxSilentTrnGridCollection collection = gxTv_SdtUserAppPrm_Prop;
						SdtUserAppPrm_Property currItem ;
						short idx = 1;
						while ( idx <= collection.Count )
						{
							currItem = ((SdtUserAppPrm_Property)((GxSilentTrnSdt)collection.Item(idx)));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtUserAppPrm_Appid = value;
			}
		}

		[  SoapElement( ElementName = "AppPrmGUID" )]
	    [XmlElement( ElementName = "AppPrmGUID"   )]
		public string gxTpr_Appprmguid
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmguid ;
			}

			set {
				if ( StringUtil.StrCmp(gxTv_SdtUserAppPrm_Appprmguid, value) != 0 )
				{
					gxTv_SdtUserAppPrm_Mode = "INS";
					this.gxTv_SdtUserAppPrm_Repid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( );
					if ( gxTv_SdtUserAppPrm_Prop != null )
					{
						GxSilentTrnGridCollection collection = gxTv_SdtUserAppPrm_Prop;
						SdtUserAppPrm_Property currItem ;
						short idx = 1;
						while ( idx <= collection.Count )
						{
							currItem = ((SdtUserAppPrm_Property)((GxSilentTrnSdt)collection.Item(idx)));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtUserAppPrm_Appprmguid = value;
			}
		}

		/// <summary>
		/// AppPrmName is not a key part, so assigning it never changes Mode, the _Z companions or
		/// the Property items. UserAppPrmType and UserAppPrmInh behave the same way.
		/// </summary>
		[  SoapElement( ElementName = "AppPrmName" )]
	    [XmlElement( ElementName = "AppPrmName"   )]
		public string gxTpr_Appprmname
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmname ;
			}

			set {
				gxTv_SdtUserAppPrm_Appprmname = value;
			}
		}

		[  SoapElement( ElementName = "AppPrmDsc" )]
	    [XmlElement( ElementName = "AppPrmDsc"   )]
		public string gxTpr_Appprmdsc
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmdsc ;
			}

			// Any assignment, even of "", marks the description as not null by clearing the _N
			// flag.
			set {
				gxTv_SdtUserAppPrm_Appprmdsc_N = 0;
				gxTv_SdtUserAppPrm_Appprmdsc = value;
			}

		}

		/// <summary>
		/// Null is recorded in two places: the _N flag becomes 1 and the text becomes "". Code that
		/// reads only the text therefore cannot tell null from an empty description.
		/// </summary>
		public void gxTv_SdtUserAppPrm_Appprmdsc_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appprmdsc_N = 1;
			gxTv_SdtUserAppPrm_Appprmdsc = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appprmdsc_IsNull( )
		{
			return (gxTv_SdtUserAppPrm_Appprmdsc_N==1) ;
		}
		[  SoapElement( ElementName = "UserAppPrmToken" )]
	    [XmlElement( ElementName = "UserAppPrmToken"   )]
		public string gxTpr_Userappprmtoken
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmtoken ;
			}

			set {
				if ( StringUtil.StrCmp(gxTv_SdtUserAppPrm_Userappprmtoken, value) != 0 )
				{
					gxTv_SdtUserAppPrm_Mode = "INS";
					this.gxTv_SdtUserAppPrm_Repid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( );
					this.gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( );
					if ( gxTv_SdtUserAppPrm_Prop != null )
					{
						GxSilentTrnGridCollection collection = gxTv_SdtUserAppPrm_Prop;
						SdtUserAppPrm_Property currItem ;
						short idx = 1;
						while ( idx <= collection.Count )
						{
							currItem = ((SdtUserAppPrm_Property)((GxSilentTrnSdt)collection.Item(idx)));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtUserAppPrm_Userappprmtoken = value;
			}
		}

		[  SoapElement( ElementName = "UserAppPrmType" )]
	    [XmlElement( ElementName = "UserAppPrmType"   )]
		public string gxTpr_Userappprmtype
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmtype ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmtype = value;
			}
		}

		[  SoapElement( ElementName = "UserAppPrmInh" )]
	    [XmlElement( ElementName = "UserAppPrmInh"   )]
		public bool gxTpr_Userappprminh
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprminh ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprminh = value;
			}
		}

		/// <summary>
		/// This is the member XmlSerializer writes for Prop, as an array of UserAppPrm.Property
		/// elements. The getter creates an empty collection on first access, so serialization never
		/// meets null. The setter stores value as given, so a null value leaves the field null
		/// until the next get creates a new empty collection.
		/// </summary>
		[  SoapElement( ElementName = "Prop" )]
		[  XmlArray( ElementName = "Prop"  )]
		[  XmlArrayItemAttribute( Type= typeof( SdtUserAppPrm_Property ), ElementName= "UserAppPrm.Property"  , IsNullable=false)]
		public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtUserAppPrm_Prop == null )
				{
					gxTv_SdtUserAppPrm_Prop = new GxSilentTrnGridCollection( context, "UserAppPrm.Property", "jalnora.security", "SdtUserAppPrm_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserAppPrm_Prop ;
			}

			set {
				if ( gxTv_SdtUserAppPrm_Prop == null )
				{
					gxTv_SdtUserAppPrm_Prop = new GxSilentTrnGridCollection( context, "UserAppPrm.Property", "jalnora.security", "SdtUserAppPrm_Property", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtUserAppPrm_Prop = value;
			}
		}

		/// <summary>
		/// This is the code-facing accessor for the same field. It is hidden from both serializers
		/// so Prop is not written twice. Unlike the XML member, its setter stores value without
		/// creating a collection first.
		/// </summary>
		[  SoapIgnore]
		[  XmlIgnore]
		public GxSilentTrnGridCollection gxTpr_Prop
		{
			get {
				if ( gxTv_SdtUserAppPrm_Prop == null )
				{
					gxTv_SdtUserAppPrm_Prop = new GxSilentTrnGridCollection( context, "UserAppPrm.Property", "jalnora.security", "SdtUserAppPrm_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserAppPrm_Prop ;
			}

			set {
				gxTv_SdtUserAppPrm_Prop = value;
			}
		}

		/// <summary>
		/// After this call, the getters create a fresh empty collection on the next access.
		/// writexml and ToJSON read the field directly, so they skip Prop while it is null.
		/// </summary>
		public void gxTv_SdtUserAppPrm_Prop_SetNull( )
		{
			gxTv_SdtUserAppPrm_Prop = null;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Prop_IsNull( )
		{
			if ( gxTv_SdtUserAppPrm_Prop == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// This is the string view of the creation date for XmlSerializer. DateTime.MinValue reads
		/// as null, which IsNullable turns into xsi:nil; any other value gets its text from
		/// GxDatetimeString. The setter clears the _N flag, maps null or GxDatetimeString.NullValue
		/// to MinValue, and parses anything else with DateTime.Parse, which follows the current
		/// culture and throws FormatException on text it cannot read.
		/// </summary>
		[SoapElement(ElementName="UserAppPrmCreDate")]
		[XmlElement(ElementName="UserAppPrmCreDate" , IsNullable=true )]
		public string gxTpr_Userappprmcredate_Nullable
		{
			get {
				if ( gxTv_SdtUserAppPrm_Userappprmcredate == DateTime.MinValue )
					return null ;
				return new GxDatetimeString( gxTv_SdtUserAppPrm_Userappprmcredate).value ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcredate_N = 0;
				if ( ( value == null ) || ( value == GxDatetimeString.NullValue ) )
					gxTv_SdtUserAppPrm_Userappprmcredate = DateTime.MinValue;
				else
					gxTv_SdtUserAppPrm_Userappprmcredate = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// This typed accessor is used by code and by FromXml. Both serializers ignore it in favour
		/// of the _Nullable string, and any assignment clears the null flag.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Userappprmcredate
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcredate ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcredate_N = 0;
				gxTv_SdtUserAppPrm_Userappprmcredate = value;
			}

		}

		/// <summary>
		/// Null for a date means flag 1 plus DateTime.MinValue, so the DateTime value alone cannot
		/// tell null from empty.
		/// </summary>
		public void gxTv_SdtUserAppPrm_Userappprmcredate_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcredate_N = 1;
			gxTv_SdtUserAppPrm_Userappprmcredate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		/// <summary>
		/// Reports only the flag. A MinValue date assigned through the typed setter has flag 0, so
		/// it does not count as null here.
		/// </summary>
		public bool gxTv_SdtUserAppPrm_Userappprmcredate_IsNull( )
		{
			return (gxTv_SdtUserAppPrm_Userappprmcredate_N==1) ;
		}
		[  SoapElement( ElementName = "UserAppPrmCreUser" )]
	    [XmlElement( ElementName = "UserAppPrmCreUser"   )]
		public string gxTpr_Userappprmcreuser
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcreuser ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcreuser_N = 0;
				gxTv_SdtUserAppPrm_Userappprmcreuser = value;
			}

		}

		/// <summary>
		/// SetNull sets the flag to 1 and blanks the text, and any assignment through the property
		/// clears the flag again.
		/// </summary>
		public void gxTv_SdtUserAppPrm_Userappprmcreuser_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcreuser_N = 1;
			gxTv_SdtUserAppPrm_Userappprmcreuser = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmcreuser_IsNull( )
		{
			return (gxTv_SdtUserAppPrm_Userappprmcreuser_N==1) ;
		}

		/// <summary>
		/// Uses the same mapping as the creation date's string property, including clearing the _N
		/// flag on every assignment.
		/// </summary>
		[SoapElement(ElementName="UserAppPrmUpdDate")]
		[XmlElement(ElementName="UserAppPrmUpdDate" , IsNullable=true )]
		public string gxTpr_Userappprmupddate_Nullable
		{
			get {
				if ( gxTv_SdtUserAppPrm_Userappprmupddate == DateTime.MinValue )
					return null ;
				return new GxDatetimeString( gxTv_SdtUserAppPrm_Userappprmupddate).value ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupddate_N = 0;
				if ( ( value == null ) || ( value == GxDatetimeString.NullValue ) )
					gxTv_SdtUserAppPrm_Userappprmupddate = DateTime.MinValue;
				else
					gxTv_SdtUserAppPrm_Userappprmupddate = DateTime.Parse( value);
			}

		}

		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Userappprmupddate
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupddate ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupddate_N = 0;
				gxTv_SdtUserAppPrm_Userappprmupddate = value;
			}

		}

		/// <summary>
		/// The update date uses the same two-part null as the creation date: flag 1 plus
		/// DateTime.MinValue.
		/// </summary>
		public void gxTv_SdtUserAppPrm_Userappprmupddate_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupddate_N = 1;
			gxTv_SdtUserAppPrm_Userappprmupddate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupddate_IsNull( )
		{
			return (gxTv_SdtUserAppPrm_Userappprmupddate_N==1) ;
		}
		[  SoapElement( ElementName = "UserAppPrmUpdUser" )]
	    [XmlElement( ElementName = "UserAppPrmUpdUser"   )]
		public string gxTpr_Userappprmupduser
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupduser ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupduser_N = 0;
				gxTv_SdtUserAppPrm_Userappprmupduser = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmupduser_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupduser_N = 1;
			gxTv_SdtUserAppPrm_Userappprmupduser = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupduser_IsNull( )
		{
			return (gxTv_SdtUserAppPrm_Userappprmupduser_N==1) ;
		}
		/// <summary>
		/// The key setters write "INS" here directly, while this setter stores any text unchecked.
		/// Mode has no null flag, so its IsNull always returns false and its SetNull only blanks
		/// the text.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
	    [XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUserAppPrm_Mode ;
			}

			set {
				gxTv_SdtUserAppPrm_Mode = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Mode_SetNull( )
		{
			gxTv_SdtUserAppPrm_Mode = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Mode_IsNull( )
		{
			return false ;
		}
		/// <summary>
		/// Initialized is a short that is written and read as a number. SetNull resets it to 0, and
		/// IsNull always returns false.
		/// </summary>
		[  SoapElement( ElementName = "Initialized" )]
	    [XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUserAppPrm_Initialized ;
			}

			set {
				gxTv_SdtUserAppPrm_Initialized = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Initialized_SetNull( )
		{
			gxTv_SdtUserAppPrm_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Initialized_IsNull( )
		{
			return false ;
		}
		/// <summary>
		/// The _Z companions are plain storage: their setters have no side effects. Their SetNull
		/// methods, which the key setters call, reset them to 0, "", false or DateTime.MinValue,
		/// and their IsNull methods always return false.
		/// </summary>
		[  SoapElement( ElementName = "RepId_Z" )]
	    [XmlElement( ElementName = "RepId_Z"   )]
		public int gxTpr_Repid_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Repid_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Repid_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Repid_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Repid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Repid_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserGUID_Z" )]
	    [XmlElement( ElementName = "UserGUID_Z"   )]
		public string gxTpr_Userguid_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userguid_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userguid_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userguid_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userguid_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "AppId_Z" )]
	    [XmlElement( ElementName = "AppId_Z"   )]
		public long gxTpr_Appid_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Appid_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Appid_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Appid_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appid_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "AppPrmGUID_Z" )]
	    [XmlElement( ElementName = "AppPrmGUID_Z"   )]
		public string gxTpr_Appprmguid_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmguid_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Appprmguid_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Appprmguid_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appprmguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appprmguid_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "AppPrmName_Z" )]
	    [XmlElement( ElementName = "AppPrmName_Z"   )]
		public string gxTpr_Appprmname_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmname_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Appprmname_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Appprmname_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appprmname_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appprmname_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "AppPrmDsc_Z" )]
	    [XmlElement( ElementName = "AppPrmDsc_Z"   )]
		public string gxTpr_Appprmdsc_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmdsc_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Appprmdsc_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Appprmdsc_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appprmdsc_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appprmdsc_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmToken_Z" )]
	    [XmlElement( ElementName = "UserAppPrmToken_Z"   )]
		public string gxTpr_Userappprmtoken_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmtoken_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmtoken_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmtoken_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmtoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmtoken_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmType_Z" )]
	    [XmlElement( ElementName = "UserAppPrmType_Z"   )]
		public string gxTpr_Userappprmtype_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmtype_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmtype_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmtype_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmtype_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmtype_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmInh_Z" )]
	    [XmlElement( ElementName = "UserAppPrmInh_Z"   )]
		public bool gxTpr_Userappprminh_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprminh_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprminh_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprminh_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprminh_Z = false;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprminh_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Uses the same string mapping as the creation date's _Nullable property. A _Z value has
		/// no _N flag, so nothing is cleared before the assignment.
		/// </summary>
		[SoapElement(ElementName="UserAppPrmCreDate_Z")]
		[XmlElement(ElementName="UserAppPrmCreDate_Z" , IsNullable=true )]
		public string gxTpr_Userappprmcredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserAppPrm_Userappprmcredate_Z == DateTime.MinValue )
					return null ;
				return new GxDatetimeString( gxTv_SdtUserAppPrm_Userappprmcredate_Z).value ;
			}

			set {
				if ( ( value == null ) || ( value == GxDatetimeString.NullValue ) )
					gxTv_SdtUserAppPrm_Userappprmcredate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserAppPrm_Userappprmcredate_Z = DateTime.Parse( value);
			}

		}

		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Userappprmcredate_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcredate_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcredate_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmcredate_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcredate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmcredate_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmCreUser_Z" )]
	    [XmlElement( ElementName = "UserAppPrmCreUser_Z"   )]
		public string gxTpr_Userappprmcreuser_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcreuser_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcreuser_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmcreuser_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmcreuser_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="UserAppPrmUpdDate_Z")]
		[XmlElement(ElementName="UserAppPrmUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Userappprmupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserAppPrm_Userappprmupddate_Z == DateTime.MinValue )
					return null ;
				return new GxDatetimeString( gxTv_SdtUserAppPrm_Userappprmupddate_Z).value ;
			}

			set {
				if ( ( value == null ) || ( value == GxDatetimeString.NullValue ) )
					gxTv_SdtUserAppPrm_Userappprmupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserAppPrm_Userappprmupddate_Z = DateTime.Parse( value);
			}

		}

		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Userappprmupddate_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupddate_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupddate_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmupddate_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupddate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupddate_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmUpdUser_Z" )]
	    [XmlElement( ElementName = "UserAppPrmUpdUser_Z"   )]
		public string gxTpr_Userappprmupduser_Z
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupduser_Z ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupduser_Z = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmupduser_Z_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupduser_Z_IsNull( )
		{
			return false ;
		}
		/// <summary>
		/// These five properties give direct access to the null flags, so readxml, FromXml and
		/// XmlSerializer can carry null across. Their SetNull methods reset a flag to 0, meaning
		/// not null; they do not mark the field itself as null.
		/// </summary>
		[  SoapElement( ElementName = "AppPrmDsc_N" )]
	    [XmlElement( ElementName = "AppPrmDsc_N"   )]
		public short gxTpr_Appprmdsc_N
		{
			get {
				return gxTv_SdtUserAppPrm_Appprmdsc_N ;
			}

			set {
				gxTv_SdtUserAppPrm_Appprmdsc_N = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Appprmdsc_N_SetNull( )
		{
			gxTv_SdtUserAppPrm_Appprmdsc_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Appprmdsc_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmCreDate_N" )]
	    [XmlElement( ElementName = "UserAppPrmCreDate_N"   )]
		public short gxTpr_Userappprmcredate_N
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcredate_N ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcredate_N = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmcredate_N_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmcredate_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmCreUser_N" )]
	    [XmlElement( ElementName = "UserAppPrmCreUser_N"   )]
		public short gxTpr_Userappprmcreuser_N
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmcreuser_N ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmcreuser_N = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmcreuser_N_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmcreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmcreuser_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmUpdDate_N" )]
	    [XmlElement( ElementName = "UserAppPrmUpdDate_N"   )]
		public short gxTpr_Userappprmupddate_N
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupddate_N ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupddate_N = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmupddate_N_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupddate_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "UserAppPrmUpdUser_N" )]
	    [XmlElement( ElementName = "UserAppPrmUpdUser_N"   )]
		public short gxTpr_Userappprmupduser_N
		{
			get {
				return gxTv_SdtUserAppPrm_Userappprmupduser_N ;
			}

			set {
				gxTv_SdtUserAppPrm_Userappprmupduser_N = value;
			}

		}

		public void gxTv_SdtUserAppPrm_Userappprmupduser_N_SetNull( )
		{
			gxTv_SdtUserAppPrm_Userappprmupduser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserAppPrm_Userappprmupduser_N_IsNull( )
		{
			return false ;
		}

		#endregion

		/// <summary>
		/// Resets the reference-type and date fields to their defaults and attaches a new
		/// transaction object. The order matters: the object from ClassLoader.FindInstance, located
		/// by the "userappprm" name and the userappprm_bc class name and built with this context,
		/// is initialized first. It then receives this instance through SetSDT, is stored with
		/// setTransaction so getTransaction can return it, and is put into "INS" mode. Numeric
		/// fields, bool fields and Prop are not touched here and keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserAppPrm_Userguid = "";
			gxTv_SdtUserAppPrm_Appprmguid = "";
			gxTv_SdtUserAppPrm_Appprmname = "";
			gxTv_SdtUserAppPrm_Appprmdsc = "";
			// The token defaults to "*" here, while the parameterless constructor leaves it as "".
			// A record built with a context therefore starts with "*" as its fifth key part.
			gxTv_SdtUserAppPrm_Userappprmtoken = "*";
			gxTv_SdtUserAppPrm_Userappprmtype = "";
			gxTv_SdtUserAppPrm_Userappprmcredate = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserAppPrm_Userappprmcreuser = "";
			gxTv_SdtUserAppPrm_Userappprmupddate = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserAppPrm_Userappprmupduser = "";
			// This record's Mode text starts blank, even though the transaction is put into "INS"
			// mode at the end of this method.
			gxTv_SdtUserAppPrm_Mode = "";
			gxTv_SdtUserAppPrm_Userguid_Z = "";
			gxTv_SdtUserAppPrm_Appprmguid_Z = "";
			gxTv_SdtUserAppPrm_Appprmname_Z = "";
			gxTv_SdtUserAppPrm_Appprmdsc_Z = "";
			gxTv_SdtUserAppPrm_Userappprmtoken_Z = "";
			gxTv_SdtUserAppPrm_Userappprmtype_Z = "";
			gxTv_SdtUserAppPrm_Userappprmcredate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserAppPrm_Userappprmcreuser_Z = "";
			gxTv_SdtUserAppPrm_Userappprmupddate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserAppPrm_Userappprmupduser_Z = "";
			// The scratch fields used by readxml, writexml and ToJSON start empty.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj;
			// FindInstance returns object, so the cast requires the loaded class to implement
			// IGxSilentTrn. If null came back, obj.initialize would throw NullReferenceException.
			obj = (IGxSilentTrn)ClassLoader.FindInstance( "userappprm",  "Jalnora.Security.API.MySQL.userappprm_bc", new Object[] { context} , constructorCallingAssembly);;
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode( "INS");
		}

		#region Class Members
		/// <summary>
		/// The field is static, so one table serves every instance; JsonMap creates it on first
		/// use.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Caches XmlSerializer objects under a key of assembly-qualified type name and namespace,
		/// and is also the lock object for that cache. Being readonly, the lock target never
		/// changes.
		/// </summary>
		private static readonly Hashtable stateFreeSerializers = new Hashtable();
		private short gxTv_SdtUserAppPrm_Initialized ;
		/// <summary>
		/// The _N fields are null flags: 1 means null and 0 means a value is present. SetNull sets
		/// 1, and the matching property setters set 0.
		/// </summary>
		private short gxTv_SdtUserAppPrm_Appprmdsc_N ;
		private short gxTv_SdtUserAppPrm_Userappprmcredate_N ;
		private short gxTv_SdtUserAppPrm_Userappprmcreuser_N ;
		private short gxTv_SdtUserAppPrm_Userappprmupddate_N ;
		private short gxTv_SdtUserAppPrm_Userappprmupduser_N ;
		/// <summary>
		/// readOk and nOutParmCount are scratch values for a single readxml call, kept as fields.
		/// </summary>
		private short readOk;
		private short nOutParmCount;
		private int gxTv_SdtUserAppPrm_Repid ;
		private int gxTv_SdtUserAppPrm_Repid_Z ;
		private long gxTv_SdtUserAppPrm_Appid ;
		private long gxTv_SdtUserAppPrm_Appid_Z ;
		private String gxTv_SdtUserAppPrm_Userguid ;
		private String gxTv_SdtUserAppPrm_Appprmguid ;
		private String gxTv_SdtUserAppPrm_Appprmname ;
		private String gxTv_SdtUserAppPrm_Appprmdsc ;
		private String gxTv_SdtUserAppPrm_Userappprmtoken ;
		private String gxTv_SdtUserAppPrm_Userappprmtype ;
		private String gxTv_SdtUserAppPrm_Mode ;
		private String gxTv_SdtUserAppPrm_Userguid_Z ;
		private String gxTv_SdtUserAppPrm_Appprmguid_Z ;
		private String gxTv_SdtUserAppPrm_Appprmname_Z ;
		private String gxTv_SdtUserAppPrm_Appprmdsc_Z ;
		private String gxTv_SdtUserAppPrm_Userappprmtoken_Z ;
		private String gxTv_SdtUserAppPrm_Userappprmtype_Z ;
		/// <summary>
		/// sDateCnv and sNumToPad are scratch text for date formatting in writexml and ToJSON.
		/// Because they are instance fields, one instance should not be formatted on two threads at
		/// once.
		/// </summary>
		private String sTagName ;
		private String sDateCnv ;
		private String sNumToPad ;
		private DateTime gxTv_SdtUserAppPrm_Userappprmcredate ;
		private DateTime gxTv_SdtUserAppPrm_Userappprmupddate ;
		private DateTime gxTv_SdtUserAppPrm_Userappprmcredate_Z ;
		private DateTime gxTv_SdtUserAppPrm_Userappprmupddate_Z ;
		/// <summary>
		/// This scratch copy of a date is used only while ToJSON formats it.
		/// </summary>
		private DateTime datetime_STZ ;
		private bool gxTv_SdtUserAppPrm_Userappprminh ;
		private bool gxTv_SdtUserAppPrm_Userappprminh_Z ;
		private String gxTv_SdtUserAppPrm_Userappprmcreuser ;
		private String gxTv_SdtUserAppPrm_Userappprmupduser ;
		private String gxTv_SdtUserAppPrm_Userappprmcreuser_Z ;
		private String gxTv_SdtUserAppPrm_Userappprmupduser_Z ;
      /// <summary>
      /// Holds the assembly that called the context constructor; initialize passes it to
      /// ClassLoader.FindInstance.
      /// </summary>
      private Assembly constructorCallingAssembly;
		/// <summary>
		/// ObjectCollection names SdtUserAppPrm_Property as the item type. The field starts null
		/// and is created on demand by the Prop getters and by readxml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtUserAppPrm_Property ))]
		private GxSilentTrnGridCollection gxTv_SdtUserAppPrm_Prop=null ;
		#endregion

	#region GX compatibility members
	/// <summary>
	/// This nested class adds nothing to SdtUserAppPrm_Property: its only constructor calls the
	/// base one, so its instances behave exactly like the base type under another name.
	/// </summary>
	public class gxTv_SdtUserAppPrm_Prop_SdtUserAppPrm_Property_80compatibility: SdtUserAppPrm_Property
	{
		public gxTv_SdtUserAppPrm_Prop_SdtUserAppPrm_Property_80compatibility( ) : base()
		{
		}
	}
	#endregion
   }
}
