/*
 * Holds one record keyed by the integer RepId and moves it between this object, a silent
 * transaction and XML. The record has identity strings, short timeout and attempt counters, a run
 * of boolean requirement flags, long role ids, audit dates and users, and three child grid
 * collections. Most value fields have a twin ending in _Z, and seven also have one ending in _N.
 * Load and GetMessages both work on the object returned by getTransaction, so messages read after
 * Load describe that load. ToXml drops the twins, the mode, the initialized flag and the
 * grid-collection members unless includeState is true, and FromXml copies a deserialized instance
 * back member by member.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Utils;
using System.Xml;
using GeneXus.Encryption;
using GeneXus.WrapperWebStream;
namespace Jalnora.Security.API.MySQL
{
   [XmlInclude(typeof(SdtRepository_Numerator))]
   [XmlRoot(ElementName="Repository" )]
   [XmlInclude(typeof(SdtRepository_Language))]
   [XmlInclude(typeof(SdtRepository_Property))]
   [Serializable]
   [XmlType(TypeName="Repository", Namespace="jalnora.security")]
   [XmlSerializerFormat]
   public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
   {
      /// <summary>
      /// Shared by all instances and created empty on the first JsonMap call; lookups of keys it
      /// does not hold return null.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Cache of XmlSerializer objects built with attribute overrides, keyed by a (type,
      /// namespace) tuple; ToXml reads and writes it only inside a lock on the table itself.
      /// </summary>
      private static Hashtable statelessSerializers = new Hashtable();
      /// <summary>
      /// Short-typed counters and timeouts; they keep the default 0 in the parameterless
      /// constructor because it resets only strings and dates.
      /// </summary>
      private short gxTv_SdtRepository_Repuseracttimeout;
      private short gxTv_SdtRepository_Repuserremmetimeout;
      private short gxTv_SdtRepository_Repuserrecpwdkeytimeout;
      private short gxTv_SdtRepository_Repuserchrminlog;
      private short gxTv_SdtRepository_Repuserattloglockuser;
      private short gxTv_SdtRepository_Repuserattloglocksession;
      private short gxTv_SdtRepository_Repusersessioncachetimeout;
      private short gxTv_SdtRepository_Repusertimetounblock;
      /// <summary>
      /// Copied by FromXml like any value, but ToXml leaves it out of the XML when includeState is
      /// false.
      /// </summary>
      private short gxTv_SdtRepository_Initialized;
      /// <summary>
      /// Second copy of each value under the _Z suffix; ToXml hides every one of these when
      /// includeState is false, so they appear only in XML that carries state.
      /// </summary>
      private short gxTv_SdtRepository_Repuseracttimeout_Z;
      private short gxTv_SdtRepository_Repuserremmetimeout_Z;
      private short gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z;
      private short gxTv_SdtRepository_Repuserchrminlog_Z;
      private short gxTv_SdtRepository_Repuserattloglockuser_Z;
      private short gxTv_SdtRepository_Repuserattloglocksession_Z;
      private short gxTv_SdtRepository_Repusersessioncachetimeout_Z;
      private short gxTv_SdtRepository_Repusertimetounblock_Z;
      /// <summary>
      /// _N companions exist only for Repdsc, Repdefauttypename, Repuseremailsecadm,
      /// Repanouserguid, Repanousersdroleid, Repdefroleid and Repdefsecpolid; the last four are
      /// fields that GetMetadata's FKList maps to key columns.
      /// </summary>
      private short gxTv_SdtRepository_Repdsc_N;
      private short gxTv_SdtRepository_Repdefauttypename_N;
      private short gxTv_SdtRepository_Repuseremailsecadm_N;
      private short gxTv_SdtRepository_Repanouserguid_N;
      private short gxTv_SdtRepository_Repanousersdroleid_N;
      private short gxTv_SdtRepository_Repdefroleid_N;
      private short gxTv_SdtRepository_Repdefsecpolid_N;
      private short readOk;
      private short nOutParmCount;
      /// <summary>
      /// Key value: Load passes it to LoadKey, and GetBCKey declares it as the one key column,
      /// typed int.
      /// </summary>
      private int gxTv_SdtRepository_Repid;
      private int gxTv_SdtRepository_Repdefsecpolid;
      private int gxTv_SdtRepository_Repid_Z;
      private int gxTv_SdtRepository_Repdefsecpolid_Z;
      /// <summary>
      /// Role ids are long while Repdefsecpolid is int; FKList pairs each of these with RepId when
      /// mapping it to the role or security policy key.
      /// </summary>
      private long gxTv_SdtRepository_Repanousersdroleid;
      private long gxTv_SdtRepository_Repdefroleid;
      private long gxTv_SdtRepository_Repanousersdroleid_Z;
      private long gxTv_SdtRepository_Repdefroleid_Z;
      private String gxTv_SdtRepository_Repguid;
      private String gxTv_SdtRepository_Repver;
      private String gxTv_SdtRepository_Repupg;
      private String gxTv_SdtRepository_Repnamespace;
      private String gxTv_SdtRepository_Repname;
      private String gxTv_SdtRepository_Repdsc;
      private String gxTv_SdtRepository_Repdefauttypename;
      private String gxTv_SdtRepository_Repuseridentification;
      private String gxTv_SdtRepository_Repgenaud;
      private String gxTv_SdtRepository_Repgensessta;
      private String gxTv_SdtRepository_Repuseracttype;
      private String gxTv_SdtRepository_Repuserremmetype;
      private String gxTv_SdtRepository_Repuseremailsecadm;
      private String gxTv_SdtRepository_Repanouserguid;
      /// <summary>
      /// Starts as "" in the parameterless constructor; it is carried in XML only when includeState
      /// is true.
      /// </summary>
      private String gxTv_SdtRepository_Mode;
      private String gxTv_SdtRepository_Repguid_Z;
      private String gxTv_SdtRepository_Repver_Z;
      private String gxTv_SdtRepository_Repupg_Z;
      private String gxTv_SdtRepository_Repnamespace_Z;
      private String gxTv_SdtRepository_Repname_Z;
      private String gxTv_SdtRepository_Repdsc_Z;
      private String gxTv_SdtRepository_Repdefauttypename_Z;
      private String gxTv_SdtRepository_Repuseridentification_Z;
      private String gxTv_SdtRepository_Repgenaud_Z;
      private String gxTv_SdtRepository_Repgensessta_Z;
      private String gxTv_SdtRepository_Repuseracttype_Z;
      private String gxTv_SdtRepository_Repuserremmetype_Z;
      private String gxTv_SdtRepository_Repuseremailsecadm_Z;
      private String gxTv_SdtRepository_Repanouserguid_Z;
      private String sTagName;
      private String sDateCnv;
      private String sNumToPad;
      /// <summary>
      /// Both dates and their _Z copies start at DateTime.MinValue; in ToXml the _Z dates appear
      /// under member names ending in _Nullable.
      /// </summary>
      private DateTime gxTv_SdtRepository_Repcredate;
      private DateTime gxTv_SdtRepository_Repupddate;
      private DateTime gxTv_SdtRepository_Repcredate_Z;
      private DateTime gxTv_SdtRepository_Repupddate_Z;
      private DateTime datetime_STZ;
      private bool gxTv_SdtRepository_Repallowoauthaccess;
      private bool gxTv_SdtRepository_Repuseremailunique;
      private bool gxTv_SdtRepository_Repkeepsesonlyoriip;
      private bool gxTv_SdtRepository_Repcanreguser;
      private bool gxTv_SdtRepository_Repgiveanoses;
      private bool gxTv_SdtRepository_Repuserreqpwd;
      private bool gxTv_SdtRepository_Repuserreqemail;
      private bool gxTv_SdtRepository_Repuserreqfirstname;
      private bool gxTv_SdtRepository_Repuserreqlastname;
      private bool gxTv_SdtRepository_Repuserreqbir;
      private bool gxTv_SdtRepository_Repuserreqgen;
      private bool gxTv_SdtRepository_Repuserreqphone;
      private bool gxTv_SdtRepository_Repuserreqaddress;
      private bool gxTv_SdtRepository_Repuserreqcity;
      private bool gxTv_SdtRepository_Repuserreqstate;
      private bool gxTv_SdtRepository_Repuserreqcountry;
      private bool gxTv_SdtRepository_Repuserreqpostcode;
      private bool gxTv_SdtRepository_Repuserreqlng;
      private bool gxTv_SdtRepository_Repuserreqtimezone;
      private bool gxTv_SdtRepository_Repuserreqphoto;
      private bool gxTv_SdtRepository_Repallowoauthaccess_Z;
      private bool gxTv_SdtRepository_Repuseremailunique_Z;
      private bool gxTv_SdtRepository_Repkeepsesonlyoriip_Z;
      private bool gxTv_SdtRepository_Repcanreguser_Z;
      private bool gxTv_SdtRepository_Repgiveanoses_Z;
      private bool gxTv_SdtRepository_Repuserreqpwd_Z;
      private bool gxTv_SdtRepository_Repuserreqemail_Z;
      private bool gxTv_SdtRepository_Repuserreqfirstname_Z;
      private bool gxTv_SdtRepository_Repuserreqlastname_Z;
      private bool gxTv_SdtRepository_Repuserreqbir_Z;
      private bool gxTv_SdtRepository_Repuserreqgen_Z;
      private bool gxTv_SdtRepository_Repuserreqphone_Z;
      private bool gxTv_SdtRepository_Repuserreqaddress_Z;
      private bool gxTv_SdtRepository_Repuserreqcity_Z;
      private bool gxTv_SdtRepository_Repuserreqstate_Z;
      private bool gxTv_SdtRepository_Repuserreqcountry_Z;
      private bool gxTv_SdtRepository_Repuserreqpostcode_Z;
      private bool gxTv_SdtRepository_Repuserreqlng_Z;
      private bool gxTv_SdtRepository_Repuserreqtimezone_Z;
      private bool gxTv_SdtRepository_Repuserreqphoto_Z;
      private String gxTv_SdtRepository_Repcreuser;
      private String gxTv_SdtRepository_Repupduser;
      private String gxTv_SdtRepository_Repcreuser_Z;
      private String gxTv_SdtRepository_Repupduser_Z;
      /// <summary>
      /// Set only by the context constructor, to the assembly that contains the method that called
      /// it.
      /// </summary>
      private Assembly constructorCallingAssembly;
      /// <summary>
      /// Each child collection starts null; the ObjectCollection attribute names the item type it
      /// holds, matching one of the XmlInclude types on the class.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtRepository_Language ))]
      private GxSilentTrnGridCollection gxTv_SdtRepository_Lng=null ;
      [ObjectCollection(ItemType=typeof( SdtRepository_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtRepository_Prop=null ;
      [ObjectCollection(ItemType=typeof( SdtRepository_Numerator ))]
      private GxSilentTrnGridCollection gxTv_SdtRepository_Num=null ;
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml's Deserialize builds
      /// its temporary instance through this one. It sets every string field, current and _Z, to ""
      /// and both date pairs to DateTime.MinValue; it does not store a context or call initialize.
      /// </summary>
      public SdtRepository( ) : base()
      {
         gxTv_SdtRepository_Repguid = "";
         gxTv_SdtRepository_Repver = "";
         gxTv_SdtRepository_Repupg = "";
         gxTv_SdtRepository_Repnamespace = "";
         gxTv_SdtRepository_Repname = "";
         gxTv_SdtRepository_Repdsc = "";
         gxTv_SdtRepository_Repdefauttypename = "";
         gxTv_SdtRepository_Repuseridentification = "";
         gxTv_SdtRepository_Repgenaud = "";
         gxTv_SdtRepository_Repgensessta = "";
         gxTv_SdtRepository_Repuseracttype = "";
         gxTv_SdtRepository_Repuserremmetype = "";
         gxTv_SdtRepository_Repuseremailsecadm = "";
         gxTv_SdtRepository_Repanouserguid = "";
         gxTv_SdtRepository_Repcredate = DateTime.MinValue;
         gxTv_SdtRepository_Repcreuser = "";
         gxTv_SdtRepository_Repupddate = DateTime.MinValue;
         gxTv_SdtRepository_Repupduser = "";
         gxTv_SdtRepository_Mode = "";
         gxTv_SdtRepository_Repguid_Z = "";
         gxTv_SdtRepository_Repver_Z = "";
         gxTv_SdtRepository_Repupg_Z = "";
         gxTv_SdtRepository_Repnamespace_Z = "";
         gxTv_SdtRepository_Repname_Z = "";
         gxTv_SdtRepository_Repdsc_Z = "";
         gxTv_SdtRepository_Repdefauttypename_Z = "";
         gxTv_SdtRepository_Repuseridentification_Z = "";
         gxTv_SdtRepository_Repgenaud_Z = "";
         gxTv_SdtRepository_Repgensessta_Z = "";
         gxTv_SdtRepository_Repuseracttype_Z = "";
         gxTv_SdtRepository_Repuserremmetype_Z = "";
         gxTv_SdtRepository_Repuseremailsecadm_Z = "";
         gxTv_SdtRepository_Repanouserguid_Z = "";
         gxTv_SdtRepository_Repcredate_Z = DateTime.MinValue;
         gxTv_SdtRepository_Repcreuser_Z = "";
         gxTv_SdtRepository_Repupddate_Z = DateTime.MinValue;
         gxTv_SdtRepository_Repupduser_Z = "";
      }

      /// <summary>
      /// Stores the context before initialize runs, and records the calling assembly between the
      /// two steps.
      /// </summary>
      public SdtRepository(IGxContext context)
      {
         this.context = context;		
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Returns the entry stored under value in the shared mapper table, casting it to String; a
      /// key that is absent yields null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value];
      }

      /// <summary>
      /// Wraps the id in a one-element object array whose order matches the single column declared
      /// by GetBCKey. The call returns nothing, so success or failure has to be read afterwards
      /// through GetMessages.
      /// </summary>
      public void Load( int AV1RepId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId});
         return  ;
      }

      /// <summary>
      /// One inner array per key column, each holding the column name and its CLR type; here there
      /// is exactly one, RepId as int.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}}) ;
      }

      /// <summary>
      /// Converts the transaction's message list into a collection of SdtMessages_Message. The list
      /// is 1-based and read up to ItemCount inclusive: with ItemCount 2 the loop reads items 1 and
      /// 2 and stops when sIdx reaches 3. An empty list gives an empty collection.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short sIdx = 1;
         IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         SdtMessages_Message m1;
         IGxSilentTrn obj;
         msglist msgList;
         obj = getTransaction();
         msgList = obj.GetMessages();
         while ( ( sIdx <= msgList.ItemCount ) )
         {
            // A new message object per entry, so the returned collection shares no items with the
            // transaction's list.
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msgList.getItemValue(sIdx);
            m1.gxTpr_Description = msgList.getItemText(sIdx);
            m1.gxTpr_Type = msgList.getItemType(sIdx);
            msgs.Add(m1, 0);
            sIdx = (short)(sIdx+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Returns a fixed descriptor with no instance data. The list-valued entries are JSON arrays
      /// written as strings, and the Allow flags are the strings "True", not booleans.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Repository");
         metadata.Set("BT", "Repository");
         metadata.Set("PK", "[ \"RepId\" ]");
         metadata.Set("PKAssigned", "[ \"RepId\" ]");
         // Three child levels, matching the three XmlInclude types and the three grid collections.
         metadata.Set("Levels", "[ \"Language\",\"Numerator\",\"Property\" ]");
         // Five foreign keys: the first is RepId alone with an empty map; each of the others pairs
         // RepId with one column and maps a Rep field onto it, for example RepDefSecPolId onto
         // SecPolId.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AutTypeName\" ],\"FKMap\":[ \"RepDefAutTypeName-AutTypeName\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"RepAnoUserSDRoleId-RoleId\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"RepDefRoleId-RoleId\" ] },{ \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[ \"RepDefSecPolId-SecPolId\" ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Serializes this object to a string. With includeState false it uses a cached serializer
      /// that ignores state members; with it true it builds a plain serializer on each call.
      /// includeHeader decides whether the XML declaration is written.
      /// </summary>
      public override String ToXml( bool includeHeader ,  bool includeState ,  String name ,  String sNameSpace )
      {
         String sXMLValues;
         XmlSerializer ser;
         if ( ! includeState )
         {
            // One XmlAttributes with XmlIgnore set is reused for every member name below, so each
            // listed member is skipped during serialization.
            XmlAttributeOverrides xattrs = new XmlAttributeOverrides();
            XmlAttributes xAttrs = new XmlAttributes();
            xAttrs.XmlIgnore = true;
            // The grid-collection members are ignored here while the collections still serialize
            // under their own names, so the children are written once without the transaction
            // wrapper.
            xattrs.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Num_GxSilentTrnGridCollection", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Mode", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Initialized", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repguid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repver_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repupg_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repnamespace_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repname_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdsc_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefauttypename_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseridentification_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repallowoauthaccess_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repgenaud_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repgensessta_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseremailunique_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repkeepsesonlyoriip_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseracttype_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseracttimeout_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserremmetype_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserremmetimeout_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserrecpwdkeytimeout_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserchrminlog_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserattloglockuser_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserattloglocksession_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repusersessioncachetimeout_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseremailsecadm_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repusertimetounblock_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repcanreguser_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repgiveanoses_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repanouserguid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repanousersdroleid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefroleid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefsecpolid_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqpwd_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqemail_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqfirstname_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqlastname_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqbir_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqgen_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqphone_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqaddress_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqcity_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqstate_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqcountry_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqpostcode_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqlng_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqtimezone_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuserreqphoto_Z", xAttrs);
            // The dates are named by their _Nullable members, so those are the members dropped for
            // the date twins.
            xattrs.Add(this.GetType(), "gxTpr_Repcredate_Z_Nullable", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repcreuser_Z", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repupddate_Z_Nullable", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repupduser_Z", xAttrs);
            // The _N companions are dropped too, leaving only current values and child collections
            // in stateless XML.
            xattrs.Add(this.GetType(), "gxTpr_Repdsc_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefauttypename_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repuseremailsecadm_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repanouserguid_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repanousersdroleid_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefroleid_N", xAttrs);
            xattrs.Add(this.GetType(), "gxTpr_Repdefsecpolid_N", xAttrs);
            // A serializer built with overrides is kept per type and namespace, so each one is
            // constructed only once.
            lock (statelessSerializers)
            {
               Object serKey = Tuple.Create(this.GetType(), sNameSpace);
               ser = (XmlSerializer)statelessSerializers[serKey];
               if ( ser == null )
               {
                  // The framework does not reuse serializers built from attribute overrides, so
                  // each construction generates new serialization code; the cache is what keeps
                  // that to one build per key.
                  ser = new XmlSerializer(this.GetType(), xattrs, new Type[]{}, null, sNameSpace);
                  statelessSerializers[serKey] = ser;
               }
            }
         }
         else
         {
            // The (Type, string) constructor is cached by the framework itself, so a new object on
            // each call does not rebuild the serialization code.
            ser = new XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream() ;
         XmlWriter xmlWriter;
         XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
         // Declaration is written only when includeHeader is true.
         xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = XmlWriter.Create(stream, xmlWriterSettings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // An empty prefix makes sNameSpace the default namespace, so elements are written without
         // a prefix.
         ns.Add("", sNameSpace);
         ser.Serialize(xmlWriter, this, ns);
         // Writing leaves the stream positioned at its end; rewinding lets the reader return the
         // whole document.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         sXMLValues = sr.ReadToEnd();
         stream.Close();
         return sXMLValues ;
      }

      /// <summary>
      /// Input that is empty or only whitespace returns at once and leaves every member unchanged;
      /// a null s throws NullReferenceException at Trim.
      /// </summary>
      public override void FromXml( String s ,  String name )
      {
         if (s.Trim().Length == 0) return;
         SdtRepository sdt;
         // The namespace is fixed to jalnora.security, the one the XmlType attribute declares,
         // whatever name is passed.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         TextReader reader = new StringReader(s);
         // Deserialization builds a separate instance through the parameterless constructor, so it
         // skips the context constructor and initialize; values are then copied into this
         // instance, which keeps its own context.
         sdt = (SdtRepository) deserializer.Deserialize(reader);
         reader.Close();
         // Copying through properties, rather than replacing the object, keeps existing references
         // to this instance valid.
         this.gxTpr_Repid = sdt.gxTpr_Repid;
         this.gxTpr_Repguid = sdt.gxTpr_Repguid;
         this.gxTpr_Repver = sdt.gxTpr_Repver;
         this.gxTpr_Repupg = sdt.gxTpr_Repupg;
         this.gxTpr_Repnamespace = sdt.gxTpr_Repnamespace;
         this.gxTpr_Repname = sdt.gxTpr_Repname;
         this.gxTpr_Repdsc = sdt.gxTpr_Repdsc;
         this.gxTpr_Repdefauttypename = sdt.gxTpr_Repdefauttypename;
         this.gxTpr_Repuseridentification = sdt.gxTpr_Repuseridentification;
         this.gxTpr_Repallowoauthaccess = sdt.gxTpr_Repallowoauthaccess;
         this.gxTpr_Repgenaud = sdt.gxTpr_Repgenaud;
         this.gxTpr_Repgensessta = sdt.gxTpr_Repgensessta;
         this.gxTpr_Repuseremailunique = sdt.gxTpr_Repuseremailunique;
         this.gxTpr_Repkeepsesonlyoriip = sdt.gxTpr_Repkeepsesonlyoriip;
         this.gxTpr_Repuseracttype = sdt.gxTpr_Repuseracttype;
         this.gxTpr_Repuseracttimeout = sdt.gxTpr_Repuseracttimeout;
         this.gxTpr_Repuserremmetype = sdt.gxTpr_Repuserremmetype;
         this.gxTpr_Repuserremmetimeout = sdt.gxTpr_Repuserremmetimeout;
         this.gxTpr_Repuserrecpwdkeytimeout = sdt.gxTpr_Repuserrecpwdkeytimeout;
         this.gxTpr_Repuserchrminlog = sdt.gxTpr_Repuserchrminlog;
         this.gxTpr_Repuserattloglockuser = sdt.gxTpr_Repuserattloglockuser;
         this.gxTpr_Repuserattloglocksession = sdt.gxTpr_Repuserattloglocksession;
         this.gxTpr_Repusersessioncachetimeout = sdt.gxTpr_Repusersessioncachetimeout;
         this.gxTpr_Repuseremailsecadm = sdt.gxTpr_Repuseremailsecadm;
         this.gxTpr_Repusertimetounblock = sdt.gxTpr_Repusertimetounblock;
         this.gxTpr_Repcanreguser = sdt.gxTpr_Repcanreguser;
         this.gxTpr_Repgiveanoses = sdt.gxTpr_Repgiveanoses;
         this.gxTpr_Repanouserguid = sdt.gxTpr_Repanouserguid;
         this.gxTpr_Repanousersdroleid = sdt.gxTpr_Repanousersdroleid;
         this.gxTpr_Repdefroleid = sdt.gxTpr_Repdefroleid;
         this.gxTpr_Repdefsecpolid = sdt.gxTpr_Repdefsecpolid;
         this.gxTpr_Repuserreqpwd = sdt.gxTpr_Repuserreqpwd;
         this.gxTpr_Repuserreqemail = sdt.gxTpr_Repuserreqemail;
         this.gxTpr_Repuserreqfirstname = sdt.gxTpr_Repuserreqfirstname;
         this.gxTpr_Repuserreqlastname = sdt.gxTpr_Repuserreqlastname;
         this.gxTpr_Repuserreqbir = sdt.gxTpr_Repuserreqbir;
         this.gxTpr_Repuserreqgen = sdt.gxTpr_Repuserreqgen;
         this.gxTpr_Repuserreqphone = sdt.gxTpr_Repuserreqphone;
         this.gxTpr_Repuserreqaddress = sdt.gxTpr_Repuserreqaddress;
         this.gxTpr_Repuserreqcity = sdt.gxTpr_Repuserreqcity;
         this.gxTpr_Repuserreqstate = sdt.gxTpr_Repuserreqstate;
         this.gxTpr_Repuserreqcountry = sdt.gxTpr_Repuserreqcountry;
         this.gxTpr_Repuserreqpostcode = sdt.gxTpr_Repuserreqpostcode;
         this.gxTpr_Repuserreqlng = sdt.gxTpr_Repuserreqlng;
         this.gxTpr_Repuserreqtimezone = sdt.gxTpr_Repuserreqtimezone;
         this.gxTpr_Repuserreqphoto = sdt.gxTpr_Repuserreqphoto;
         // Each child collection is taken from the deserialized instance, which builds the
         // collections from the XML.
         this.gxTpr_Lng = sdt.gxTpr_Lng;
         this.gxTpr_Prop = sdt.gxTpr_Prop;
         this.gxTpr_Num = sdt.gxTpr_Num;
         this.gxTpr_Repcredate = sdt.gxTpr_Repcredate;
         this.gxTpr_Repcreuser = sdt.gxTpr_Repcreuser;
         this.gxTpr_Repupddate = sdt.gxTpr_Repupddate;
         this.gxTpr_Repupduser = sdt.gxTpr_Repupduser;
         // Mode and Initialized are read from the new instance even when the XML lacks them, as in
         // output of ToXml with includeState false; they then take whatever values that instance
         // holds.
         this.gxTpr_Mode = sdt.gxTpr_Mode;
         this.gxTpr_Initialized = sdt.gxTpr_Initialized;
         this.gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         this.gxTpr_Repguid_Z = sdt.gxTpr_Repguid_Z;
         this.gxTpr_Repver_Z = sdt.gxTpr_Repver_Z;
         this.gxTpr_Repupg_Z = sdt.gxTpr_Repupg_Z;
         this.gxTpr_Repnamespace_Z = sdt.gxTpr_Repnamespace_Z;
         this.gxTpr_Repname_Z = sdt.gxTpr_Repname_Z;
         this.gxTpr_Repdsc_Z = sdt.gxTpr_Repdsc_Z;
         this.gxTpr_Repdefauttypename_Z = sdt.gxTpr_Repdefauttypename_Z;
         this.gxTpr_Repuseridentification_Z = sdt.gxTpr_Repuseridentification_Z;
         this.gxTpr_Repallowoauthaccess_Z = sdt.gxTpr_Repallowoauthaccess_Z;
         this.gxTpr_Repgenaud_Z = sdt.gxTpr_Repgenaud_Z;
         this.gxTpr_Repgensessta_Z = sdt.gxTpr_Repgensessta_Z;
         this.gxTpr_Repuseremailunique_Z = sdt.gxTpr_Repuseremailunique_Z;
         this.gxTpr_Repkeepsesonlyoriip_Z = sdt.gxTpr_Repkeepsesonlyoriip_Z;
         this.gxTpr_Repuseracttype_Z = sdt.gxTpr_Repuseracttype_Z;
         this.gxTpr_Repuseracttimeout_Z = sdt.gxTpr_Repuseracttimeout_Z;
         this.gxTpr_Repuserremmetype_Z = sdt.gxTpr_Repuserremmetype_Z;
         this.gxTpr_Repuserremmetimeout_Z = sdt.gxTpr_Repuserremmetimeout_Z;
         this.gxTpr_Repuserrecpwdkeytimeout_Z = sdt.gxTpr_Repuserrecpwdkeytimeout_Z;
         this.gxTpr_Repuserchrminlog_Z = sdt.gxTpr_Repuserchrminlog_Z;
         this.gxTpr_Repuserattloglockuser_Z = sdt.gxTpr_Repuserattloglockuser_Z;
         this.gxTpr_Repuserattloglocksession_Z = sdt.gxTpr_Repuserattloglocksession_Z;
         this.gxTpr_Repusersessioncachetimeout_Z = sdt.gxTpr_Repusersessioncachetimeout_Z;
         this.gxTpr_Repuseremailsecadm_Z = sdt.gxTpr_Repuseremailsecadm_Z;
         this.gxTpr_Repusertimetounblock_Z = sdt.gxTpr_Repusertimetounblock_Z;
         this.gxTpr_Repcanreguser_Z = sdt.gxTpr_Repcanreguser_Z;
         this.gxTpr_Repgiveanoses_Z = sdt.gxTpr_Repgiveanoses_Z;
         this.gxTpr_Repanouserguid_Z = sdt.gxTpr_Repanouserguid_Z;
         this.gxTpr_Repanousersdroleid_Z = sdt.gxTpr_Repanousersdroleid_Z;
         this.gxTpr_Repdefroleid_Z = sdt.gxTpr_Repdefroleid_Z;
         this.gxTpr_Repdefsecpolid_Z = sdt.gxTpr_Repdefsecpolid_Z;
         this.gxTpr_Repuserreqpwd_Z = sdt.gxTpr_Repuserreqpwd_Z;
         this.gxTpr_Repuserreqemail_Z = sdt.gxTpr_Repuserreqemail_Z;
         this.gxTpr_Repuserreqfirstname_Z = sdt.gxTpr_Repuserreqfirstname_Z;
         this.gxTpr_Repuserreqlastname_Z = sdt.gxTpr_Repuserreqlastname_Z;
         this.gxTpr_Repuserreqbir_Z = sdt.gxTpr_Repuserreqbir_Z;
         this.gxTpr_Repuserreqgen_Z = sdt.gxTpr_Repuserreqgen_Z;
         this.gxTpr_Repuserreqphone_Z = sdt.gxTpr_Repuserreqphone_Z;
         this.gxTpr_Repuserreqaddress_Z = sdt.gxTpr_Repuserreqaddress_Z;
         this.gxTpr_Repuserreqcity_Z = sdt.gxTpr_Repuserreqcity_Z;
         this.gxTpr_Repuserreqstate_Z = sdt.gxTpr_Repuserreqstate_Z;
         this.gxTpr_Repuserreqcountry_Z = sdt.gxTpr_Repuserreqcountry_Z;
         this.gxTpr_Repuserreqpostcode_Z = sdt.gxTpr_Repuserreqpostcode_Z;
         this.gxTpr_Repuserreqlng_Z = sdt.gxTpr_Repuserreqlng_Z;
         this.gxTpr_Repuserreqtimezone_Z = sdt.gxTpr_Repuserreqtimezone_Z;
         this.gxTpr_Repuserreqphoto_Z = sdt.gxTpr_Repuserreqphoto_Z;
         this.gxTpr_Repcredate_Z = sdt.gxTpr_Repcredate_Z;
         this.gxTpr_Repcreuser_Z = sdt.gxTpr_Repcreuser_Z;
         this.gxTpr_Repupddate_Z = sdt.gxTpr_Repupddate_Z;
         this.gxTpr_Repupduser_Z = sdt.gxTpr_Repupduser_Z;
         // The _N companions are copied last, after all current and _Z values.
         this.gxTpr_Repdsc_N = sdt.gxTpr_Repdsc_N;
         this.gxTpr_Repdefauttypename_N = sdt.gxTpr_Repdefauttypename_N;
         this.gxTpr_Repuseremailsecadm_N = sdt.gxTpr_Repuseremailsecadm_N;
         this.gxTpr_Repanouserguid_N = sdt.gxTpr_Repanouserguid_N;
         this.gxTpr_Repanousersdroleid_N = sdt.gxTpr_Repanousersdroleid_N;
         this.gxTpr_Repdefroleid_N = sdt.gxTpr_Repdefroleid_N;
         this.gxTpr_Repdefsecpolid_N = sdt.gxTpr_Repdefsecpolid_N;
      }
   }
}
