/*
 * Holds one menu-option record and converts it to and from JSON and XML. The record has four key
 * fields, its attributes, two child line collections and edit state made of Mode, Initialized, the
 * _Z copies and the _N null flags. XML goes either through XmlSerializer (ToXml and FromXml,
 * driven by the attributes on the gxTpr_ properties) or through the hand-written readxml and
 * writexml, which walk a GeneXus reader and writer one element at a time. Persistence is
 * delegated: initialize, run by the context constructor, loads the business-component transaction
 * by name, binds this object to it and sets insert mode. Load and GetMessages then go through that
 * transaction. Changing a key property through its setter puts the record and every line back into
 * insert mode and clears the _Z values, so the order in which properties are assigned matters.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Record for one menu option, serialized as AppMenuOption in the jalnora.security namespace.
   /// The four keys identify it; _Z members travel with the edit state, and _N members are null
   /// flags. The XmlInclude entries let XmlSerializer handle the Language and Property line types.
   /// </summary>
   [XmlRoot(ElementName = "AppMenuOption")]
   [XmlType(TypeName = "AppMenuOption" , Namespace = "jalnora.security" )]
   [XmlInclude(typeof(SdtAppMenuOption_Language))]
   [XmlInclude(typeof(SdtAppMenuOption_Property))]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtAppMenuOption : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Lookup table shared by every instance and created lazily by JsonMap. The shown code adds
      /// no entries to it.
      /// </summary>
      private static System.Collections.Hashtable mapper;

      /// <summary>
      /// Parameterless constructor, which XmlSerializer needs to create instances while
      /// deserializing. It only gives the string and date fields empty defaults. It does not call
      /// initialize, so no context, transaction or calling assembly is set, and AppMnuOptType stays
      /// "" rather than the "S" that initialize assigns. FromXml deserializes into such an instance
      /// and then copies its values onto an instance built with the context constructor.
      /// </summary>
      public SdtAppMenuOption()
      {
         gxTv_SdtAppMenuOption_Appmnuoptguid = "";
         gxTv_SdtAppMenuOption_Appmnuoptname = "";
         gxTv_SdtAppMenuOption_Appmnuoptdsc = "";
         gxTv_SdtAppMenuOption_Appmnuopttype = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar = "";
         gxTv_SdtAppMenuOption_Appmnuoptcredate = DateTime.MinValue;
         gxTv_SdtAppMenuOption_Appmnuoptcreuser = "";
         gxTv_SdtAppMenuOption_Appmnuoptupddate = DateTime.MinValue;
         gxTv_SdtAppMenuOption_Appmnuoptupduser = "";
         gxTv_SdtAppMenuOption_Mode = "";
         gxTv_SdtAppMenuOption_Appmnuoptguid_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptname_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptdsc_Z = "";
         gxTv_SdtAppMenuOption_Appmnuopttype_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = DateTime.MinValue;
         gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = DateTime.MinValue;
         gxTv_SdtAppMenuOption_Appmnuoptupduser_Z = "";
      }

      /// <summary>
      /// Constructor for working instances. It stores the context and then runs initialize, which
      /// creates and binds the business-component transaction. Load, GetMessages and the Lng/Prop
      /// collection factories all rely on the context or transaction set here.
      /// </summary>
      public SdtAppMenuOption(IGxContext context)
      {
         this.context = context;	
         // Must run before initialize, because initialize passes this assembly to
         // ClassLoader.FindInstance when it looks up the transaction class.
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Creates the shared table on first call and returns the entry for the given name. With no
      /// entries added, any lookup yields null, because a Hashtable indexer returns null for a
      /// missing key.
      /// </summary>
      public override String JsonMap( String value )
      {
         if (mapper == null)
         {
            mapper = new System.Collections.Hashtable();
         }
         return (String)mapper[value];;
      }

      /// <summary>
      /// Fetches a stored record by its four-part key. The values go to the bound transaction's
      /// LoadKey, which fills this object through the SDT binding set up in initialize. It
      /// therefore requires an instance built with the context constructor.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV131AppId ,
                        long AV604AppMnuId ,
                        long AV614AppMnuOptId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         // The casts fix each element's runtime type. The order must match GetBCKey: RepId as int,
         // then AppId, AppMnuId and AppMnuOptId as long.
         obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV131AppId,(long)AV604AppMnuId,(long)AV614AppMnuOptId});
         return  ;
      }

      /// <summary>
      /// Describes the primary key as name/type pairs, in the same order Load passes the values. A
      /// change to the key's shape must be made here, in Load and in GetMetadata's PK entry
      /// together.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AppId", typeof(long)}, new Object[]{"AppMnuId", typeof(long)}, new Object[]{"AppMnuOptId", typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the bound transaction's message list into a new Messages.Message collection. For
      /// each entry the item value becomes Id, the text becomes Description and the type becomes
      /// Type. An empty list yields an empty collection.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short idx = 1;
         IGxCollection oTrnMsgs = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         SdtMessages_Message sdt;
         IGxSilentTrn obj;
         msglist tr_msg_list;
         obj = getTransaction();
         tr_msg_list = obj.GetMessages();
         // The message list is indexed from 1, so idx runs from 1 through ItemCount inclusive.
         while ( ( idx <= tr_msg_list.ItemCount ) )
         {
            sdt = new SdtMessages_Message(context);
            sdt.gxTpr_Id = tr_msg_list.getItemValue(idx);
            sdt.gxTpr_Description = tr_msg_list.getItemText(idx);
            sdt.gxTpr_Type = tr_msg_list.getItemType(idx);
            oTrnMsgs.Add(sdt, 0);
            idx = (short)(idx+1);
         }
         return oTrnMsgs ;
      }

      /// <summary>
      /// Returns a fixed description of the record: its name, primary key, child level names,
      /// foreign-key groups and the permission to insert, update and delete. Nothing here depends
      /// on the instance's field values.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "AppMenuOption");
         metadata.Set("BT", "AppMenuOption");
         metadata.Set("PK", "[ \"RepId\",\"AppId\",\"AppMnuId\",\"AppMnuOptId\" ]");
         metadata.Set("Levels", "[ \"Language\",\"Property\" ]");
         // Each group lists the attributes of a foreign key. FKMap pairs a local attribute with
         // the one it stands for in the referenced key; for example, "AppMnuOptRelAppId-AppId"
         // means AppMnuOptRelAppId plays the role of AppId. An empty FKMap means the names already
         // match.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\" ],\"FKMap\":[ \"AppMnuOptRelAppId-AppId\",\"AppMnuOptRelMnuId-AppMnuId\" ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppPrmGUID\" ],\"FKMap\":[ \"AppMnuOptRelAppId-AppId\",\"AppMnuOptRelPrmGUID-AppPrmGUID\" ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Shorthand that always includes the edit state.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
      }

      /// <summary>
      /// Writes the record through AddObjectProperty under fixed JSON names. Scalars use the
      /// current field values, and strings are written without the trimming that writexml applies.
      /// The two line collections are written only when their fields are non-null, and only they
      /// receive includeState, so their own state follows the caller's choice. Dates are turned
      /// into text before they are added.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTpr_Repid, false);
         AddObjectProperty("AppId", gxTpr_Appid, false);
         AddObjectProperty("AppMnuId", gxTpr_Appmnuid, false);
         AddObjectProperty("AppMnuOptId", gxTpr_Appmnuoptid, false);
         AddObjectProperty("AppMnuOptGUID", gxTpr_Appmnuoptguid, false);
         AddObjectProperty("AppMnuOptName", gxTpr_Appmnuoptname, false);
         AddObjectProperty("AppMnuOptDsc", gxTpr_Appmnuoptdsc, false);
         AddObjectProperty("AppMnuOptType", gxTpr_Appmnuopttype, false);
         AddObjectProperty("AppMnuOptRelAppId", gxTpr_Appmnuoptrelappid, false);
         AddObjectProperty("AppMnuOptRelMnuId", gxTpr_Appmnuoptrelmnuid, false);
         AddObjectProperty("AppMnuOptRelPrmGUID", gxTpr_Appmnuoptrelprmguid, false);
         AddObjectProperty("AppMnuOptRelPrmPar", gxTpr_Appmnuoptrelprmpar, false);
         AddObjectProperty("AppMnuOptOrder", gxTpr_Appmnuoptorder, false);
         // Tests the backing field rather than the property, because the gxTpr_Lng getter would
         // create an empty collection and the JSON would then always carry an empty Lng.
         if ( gxTv_SdtAppMenuOption_Lng != null )
         {
            AddObjectProperty("Lng", gxTv_SdtAppMenuOption_Lng, includeState);
         }
         if ( gxTv_SdtAppMenuOption_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtAppMenuOption_Prop, includeState);
         }
         // Builds the date as yyyy-MM-ddTHH:mm:ss by hand. Each part is trimmed and left-padded
         // with zeros. DateTime.MinValue is not treated specially here, unlike writexml: it comes
         // out as year 0001 with month and day 01 and a zero time.
         datetime_STZ = gxTpr_Appmnuoptcredate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         // Substring takes the first 4-minus-length characters of "0000" as padding. For example,
         // year 987 gives "987" of length 3, so one "0" is taken and the result is "0987". A year
         // already four digits long takes zero characters.
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv = sDateCnv + "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         // Two-digit padding works the same way: month 7 is "7", one "0" is taken from "00", and
         // the result is "07". Month 12 takes no padding.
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
         // The text is added as a plain string, so JSON readers receive the local-time parts
         // exactly as stored, with no zone suffix.
         AddObjectProperty("AppMnuOptCreDate", sDateCnv, false);
         AddObjectProperty("AppMnuOptCreUser", gxTpr_Appmnuoptcreuser, false);
         // Same formatting for the last-update date. datetime_STZ, sDateCnv and sNumToPad are
         // instance fields reused as scratch by each conversion.
         datetime_STZ = gxTpr_Appmnuoptupddate;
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
         AddObjectProperty("AppMnuOptUpdDate", sDateCnv, false);
         AddObjectProperty("AppMnuOptUpdUser", gxTpr_Appmnuoptupduser, false);
         // Edit state is only added on request. It holds Mode, Initialized, every _Z copy and the
         // _N null flags, in the same names readxml and writexml use.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppMenuOption_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtAppMenuOption_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtAppMenuOption_Repid_Z, false);
            AddObjectProperty("AppId_Z", gxTv_SdtAppMenuOption_Appid_Z, false);
            AddObjectProperty("AppMnuId_Z", gxTv_SdtAppMenuOption_Appmnuid_Z, false);
            AddObjectProperty("AppMnuOptId_Z", gxTv_SdtAppMenuOption_Appmnuoptid_Z, false);
            AddObjectProperty("AppMnuOptGUID_Z", gxTv_SdtAppMenuOption_Appmnuoptguid_Z, false);
            AddObjectProperty("AppMnuOptName_Z", gxTv_SdtAppMenuOption_Appmnuoptname_Z, false);
            AddObjectProperty("AppMnuOptDsc_Z", gxTv_SdtAppMenuOption_Appmnuoptdsc_Z, false);
            AddObjectProperty("AppMnuOptType_Z", gxTv_SdtAppMenuOption_Appmnuopttype_Z, false);
            AddObjectProperty("AppMnuOptRelAppId_Z", gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z, false);
            AddObjectProperty("AppMnuOptRelMnuId_Z", gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z, false);
            AddObjectProperty("AppMnuOptRelPrmGUID_Z", gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z, false);
            AddObjectProperty("AppMnuOptRelPrmPar_Z", gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z, false);
            AddObjectProperty("AppMnuOptOrder_Z", gxTv_SdtAppMenuOption_Appmnuoptorder_Z, false);
            // The _Z dates use the same hand-built format as the current dates, so a MinValue _Z
            // also comes out as year 0001 rather than as an empty value.
            datetime_STZ = gxTpr_Appmnuoptcredate_Z;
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
            AddObjectProperty("AppMnuOptCreDate_Z", sDateCnv, false);
            AddObjectProperty("AppMnuOptCreUser_Z", gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z, false);
            datetime_STZ = gxTpr_Appmnuoptupddate_Z;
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
            AddObjectProperty("AppMnuOptUpdDate_Z", sDateCnv, false);
            AddObjectProperty("AppMnuOptUpdUser_Z", gxTv_SdtAppMenuOption_Appmnuoptupduser_Z, false);
            // _N values are plain shorts. The setters in this class use 1 for null and 0 for set.
            AddObjectProperty("AppMnuOptName_N", gxTv_SdtAppMenuOption_Appmnuoptname_N, false);
            AddObjectProperty("AppMnuOptDsc_N", gxTv_SdtAppMenuOption_Appmnuoptdsc_N, false);
            AddObjectProperty("AppMnuOptRelAppId_N", gxTv_SdtAppMenuOption_Appmnuoptrelappid_N, false);
            AddObjectProperty("AppMnuOptRelMnuId_N", gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N, false);
            AddObjectProperty("AppMnuOptRelPrmGUID_N", gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N, false);
            AddObjectProperty("AppMnuOptRelPrmPar_N", gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N, false);
            AddObjectProperty("AppMnuOptCreDate_N", gxTv_SdtAppMenuOption_Appmnuoptcredate_N, false);
            AddObjectProperty("AppMnuOptCreUser_N", gxTv_SdtAppMenuOption_Appmnuoptcreuser_N, false);
            AddObjectProperty("AppMnuOptUpdDate_N", gxTv_SdtAppMenuOption_Appmnuoptupddate_N, false);
            AddObjectProperty("AppMnuOptUpdUser_N", gxTv_SdtAppMenuOption_Appmnuoptupduser_N, false);
         }
         return  ;
      }

      /// <summary>
      /// Shared across all instances and threads. Hashtable.Synchronized makes concurrent writes to
      /// the cache safe. Serializers built with XmlAttributeOverrides are not cached by the
      /// framework and each one generates a new assembly, so the stateless serializer is kept here
      /// per type and namespace.
      /// </summary>
      private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
      /// <summary>
      /// Serializes this object with XmlSerializer into a string. includeHeader decides whether the
      /// XML declaration is written. includeState decides whether state members appear. sNameSpace
      /// becomes both the serializer's default namespace and the unprefixed namespace of the
      /// output.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                   bool includeState ,
                                   string name ,
                                   string sNameSpace )
      {
         System.Xml.Serialization.XmlSerializer stateSerializer;
         System.Xml.Serialization.XmlAttributeOverrides xOver;
         System.Xml.Serialization.XmlAttributes xAtts;
         // Without state, an override set marks each state member XmlIgnore, so only the record's
         // own data is written.
         if ( ! includeState )
         {
            xOver = new System.Xml.Serialization.XmlAttributeOverrides();
            xAtts = new System.Xml.Serialization.XmlAttributes();
            xAtts.XmlIgnore = true;
            // The line collections count as state here. A stateless ToXml therefore omits the
            // Language and Property lines entirely, while ToJSON(false) still writes them.
            xOver.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Mode", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Initialized", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Repid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptguid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptname_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptdsc_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuopttype_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelappid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelmnuid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelprmguid_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelprmpar_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptorder_Z", xAtts);
            // The date _Z members are ignored through their string _Nullable properties, because
            // those, not the DateTime ones, carry the XML mapping.
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptcredate_Z_Nullable", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptcreuser_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptupddate_Z_Nullable", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptupduser_Z", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptname_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptdsc_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelappid_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelmnuid_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelprmguid_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptrelprmpar_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptcredate_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptcreuser_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptupddate_N", xAtts);
            xOver.Add(this.GetType(), "gxTpr_Appmnuoptupduser_N", xAtts);
            // The cache key pairs the runtime type with the namespace, so a subclass or another
            // namespace gets its own serializer. The override set built above is only used when
            // the key is not yet cached.
            stateSerializer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( stateSerializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = stateSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), xOver, new Type[]{}, null, sNameSpace);
         }
         else
         {
            // The (Type, String) constructor is one XmlSerializer caches internally, so a fresh
            // instance per call is used here instead of the local cache.
            stateSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),sNameSpace);
         }
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.IO.MemoryStream ms = stream;
         System.Xml.XmlWriter writer;
         // OmitXmlDeclaration is the inverse of includeHeader. With false, the output starts with
         // the XML declaration.
         writer = System.Xml.XmlWriter.Create(ms, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         System.Xml.Serialization.XmlSerializerNamespaces ns;
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         ns.Add("", sNameSpace);
         stateSerializer.Serialize(writer, this, ns);
         // The stream must be rewound before reading, because serialization leaves the position at
         // the end and ReadToEnd would then return an empty string.
         stream.Seek(0,System.IO.SeekOrigin.Begin);
         System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
         string xmlString;
         xmlString = streamReader.ReadToEnd();
         stream.Close();
         return xmlString ;
      }

      /// <summary>
      /// Replaces this object's contents with those in an XML string produced by ToXml or an
      /// equivalent. Blank or whitespace-only input leaves the object unchanged. Malformed XML
      /// throws from Deserialize before any field is touched.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
            return ;
         SdtAppMenuOption deserialized;
         // The deserializer expects the root in the jalnora.security namespace. XmlSerializer
         // rejects a root element in any other namespace.
         System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),"jalnora.security");
         System.IO.StringReader reader = new System.IO.StringReader(s);
         // The deserialized copy is built with the parameterless constructor, so it has no
         // transaction. Its values are copied onto this instance, which keeps its own context and
         // transaction.
         deserialized = (SdtAppMenuOption)(deserializer.Deserialize(reader));
         reader.Close();
         SdtAppMenuOption obj = this;
         // Keys are copied first through their setters. A key that differs from the current one
         // switches Mode to "INS", clears every _Z value and marks every existing line as
         // inserted. Later assignments in this method then overwrite those resets.
         obj.gxTpr_Repid = deserialized.gxTpr_Repid;
         obj.gxTpr_Appid = deserialized.gxTpr_Appid;
         obj.gxTpr_Appmnuid = deserialized.gxTpr_Appmnuid;
         obj.gxTpr_Appmnuoptid = deserialized.gxTpr_Appmnuoptid;
         obj.gxTpr_Appmnuoptguid = deserialized.gxTpr_Appmnuoptguid;
         obj.gxTpr_Appmnuoptname = deserialized.gxTpr_Appmnuoptname;
         obj.gxTpr_Appmnuoptdsc = deserialized.gxTpr_Appmnuoptdsc;
         obj.gxTpr_Appmnuopttype = deserialized.gxTpr_Appmnuopttype;
         obj.gxTpr_Appmnuoptrelappid = deserialized.gxTpr_Appmnuoptrelappid;
         obj.gxTpr_Appmnuoptrelmnuid = deserialized.gxTpr_Appmnuoptrelmnuid;
         obj.gxTpr_Appmnuoptrelprmguid = deserialized.gxTpr_Appmnuoptrelprmguid;
         obj.gxTpr_Appmnuoptrelprmpar = deserialized.gxTpr_Appmnuoptrelprmpar;
         obj.gxTpr_Appmnuoptorder = deserialized.gxTpr_Appmnuoptorder;
         // The line collections are replaced by the deserialized ones after the key setters ran,
         // so the insert marking only touched the old lines.
         obj.gxTpr_Lng = deserialized.gxTpr_Lng;
         obj.gxTpr_Prop = deserialized.gxTpr_Prop;
         // The date setters reset the _N flag to 0. The _N values copied at the end restore the
         // flags from the input.
         obj.gxTpr_Appmnuoptcredate = deserialized.gxTpr_Appmnuoptcredate;
         obj.gxTpr_Appmnuoptcreuser = deserialized.gxTpr_Appmnuoptcreuser;
         obj.gxTpr_Appmnuoptupddate = deserialized.gxTpr_Appmnuoptupddate;
         obj.gxTpr_Appmnuoptupduser = deserialized.gxTpr_Appmnuoptupduser;
         // Mode, Initialized and the _Z values are assigned after the keys, so the state carried
         // in the XML wins over the reset a key change triggers. Moving these lines above the key
         // assignments would lose it.
         obj.gxTpr_Mode = deserialized.gxTpr_Mode;
         obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         obj.gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
         obj.gxTpr_Appid_Z = deserialized.gxTpr_Appid_Z;
         obj.gxTpr_Appmnuid_Z = deserialized.gxTpr_Appmnuid_Z;
         obj.gxTpr_Appmnuoptid_Z = deserialized.gxTpr_Appmnuoptid_Z;
         obj.gxTpr_Appmnuoptguid_Z = deserialized.gxTpr_Appmnuoptguid_Z;
         obj.gxTpr_Appmnuoptname_Z = deserialized.gxTpr_Appmnuoptname_Z;
         obj.gxTpr_Appmnuoptdsc_Z = deserialized.gxTpr_Appmnuoptdsc_Z;
         obj.gxTpr_Appmnuopttype_Z = deserialized.gxTpr_Appmnuopttype_Z;
         obj.gxTpr_Appmnuoptrelappid_Z = deserialized.gxTpr_Appmnuoptrelappid_Z;
         obj.gxTpr_Appmnuoptrelmnuid_Z = deserialized.gxTpr_Appmnuoptrelmnuid_Z;
         obj.gxTpr_Appmnuoptrelprmguid_Z = deserialized.gxTpr_Appmnuoptrelprmguid_Z;
         obj.gxTpr_Appmnuoptrelprmpar_Z = deserialized.gxTpr_Appmnuoptrelprmpar_Z;
         obj.gxTpr_Appmnuoptorder_Z = deserialized.gxTpr_Appmnuoptorder_Z;
         obj.gxTpr_Appmnuoptcredate_Z = deserialized.gxTpr_Appmnuoptcredate_Z;
         obj.gxTpr_Appmnuoptcreuser_Z = deserialized.gxTpr_Appmnuoptcreuser_Z;
         obj.gxTpr_Appmnuoptupddate_Z = deserialized.gxTpr_Appmnuoptupddate_Z;
         obj.gxTpr_Appmnuoptupduser_Z = deserialized.gxTpr_Appmnuoptupduser_Z;
         // _N flags come last because the name, description, relation and audit setters above each
         // set their flag to 0. Copying the flags afterwards keeps null markers from the input.
         obj.gxTpr_Appmnuoptname_N = deserialized.gxTpr_Appmnuoptname_N;
         obj.gxTpr_Appmnuoptdsc_N = deserialized.gxTpr_Appmnuoptdsc_N;
         obj.gxTpr_Appmnuoptrelappid_N = deserialized.gxTpr_Appmnuoptrelappid_N;
         obj.gxTpr_Appmnuoptrelmnuid_N = deserialized.gxTpr_Appmnuoptrelmnuid_N;
         obj.gxTpr_Appmnuoptrelprmguid_N = deserialized.gxTpr_Appmnuoptrelprmguid_N;
         obj.gxTpr_Appmnuoptrelprmpar_N = deserialized.gxTpr_Appmnuoptrelprmpar_N;
         obj.gxTpr_Appmnuoptcredate_N = deserialized.gxTpr_Appmnuoptcredate_N;
         obj.gxTpr_Appmnuoptcreuser_N = deserialized.gxTpr_Appmnuoptcreuser_N;
         obj.gxTpr_Appmnuoptupddate_N = deserialized.gxTpr_Appmnuoptupddate_N;
         obj.gxTpr_Appmnuoptupduser_N = deserialized.gxTpr_Appmnuoptupduser_N;
         return  ;
      }

      /// <summary>
      /// Reads this record from a GeneXus XML reader positioned on its start element. Each
      /// recognised child element is matched by local name and its text is stored straight into the
      /// backing field. The result is positive when reading can go on; zero or less ends reading,
      /// and a negative count marks an unrecognised element.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         // sTagName keeps the start element's name so the loop can tell when it reaches the
         // matching end element.
         short RcdFound = 1;
         sTagName = oReader.Name;
         // When the start element is simple, nothing inside it is read and 1 is returned with all
         // fields untouched.
         if ( oReader.IsSimple == 0 )
         {
            RcdFound = (short)(oReader.Read());
            nOutParmCount = 0;
            // The loop runs while the reader is on a node whose name differs from the start tag,
            // or on a node of type 1, and the last read gave a positive result. It ends at this
            // record's closing tag or on a failed read.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RcdFound > 0 ) )
            {
               // readOk records whether any branch matched during this pass, and decides whether
               // the pass counts as an error.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId") )
               {
                  // NumberUtil.Val parses with "." as the decimal separator and the result is cast
                  // to the field's type. Fields are set directly, bypassing the key setters, so
                  // reading a key does not reset Mode, the _Z values or the lines as FromXml's
                  // copying does.
                  gxTv_SdtAppMenuOption_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  // After storing a value the reader advances. Because the branches are separate
                  // ifs, not else-ifs, the next branch can match the following element in the same
                  // pass. Elements in the written order are consumed several per pass, and
                  // out-of-order ones wait for a later pass.
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppId") )
               {
                  gxTv_SdtAppMenuOption_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuId") )
               {
                  gxTv_SdtAppMenuOption_Appmnuid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptId") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptGUID") )
               {
                  // String values are stored as read, with no trimming.
                  gxTv_SdtAppMenuOption_Appmnuoptguid = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptName") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptname = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDsc") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptdsc = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptType") )
               {
                  gxTv_SdtAppMenuOption_Appmnuopttype = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelAppId") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelappid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelMnuId") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelmnuid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmGUID") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmguid = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmPar") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmpar = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptOrder") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptorder = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // The collection is created on demand with the item type and namespace the property
               // getters use, so a Lng element seen first still has somewhere to go.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Lng") )
               {
                  if ( gxTv_SdtAppMenuOption_Lng == null )
                  {
                     gxTv_SdtAppMenuOption_Lng = new GxSilentTrnGridCollection( context, "AppMenuOption.Language", "jalnora.security", "SdtAppMenuOption_Language", "Jalnora.Security.API.MySQL");
                  }
                  // The collection's own readxml runs only when the element is not simple or
                  // carries attributes. An empty <Lng/> leaves an existing or newly created
                  // collection empty. RcdFound then takes the collection's result, so a failure
                  // inside the lines decides whether readOk is set.
                  if ( (oReader.IsSimple == 0) || ( oReader.AttributeCount > 0 ) )
                  {
                     RcdFound = ((GxSilentTrnGridCollection)gxTv_SdtAppMenuOption_Lng).readxml(oReader, "Lng");
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // Same handling for the Property lines, whose items are SdtAppMenuOption_Property.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Prop") )
               {
                  if ( gxTv_SdtAppMenuOption_Prop == null )
                  {
                     gxTv_SdtAppMenuOption_Prop = new GxSilentTrnGridCollection( context, "AppMenuOption.Property", "jalnora.security", "SdtAppMenuOption_Property", "Jalnora.Security.API.MySQL");
                  }
                  if ( (oReader.IsSimple == 0) || ( oReader.AttributeCount > 0 ) )
                  {
                     RcdFound = ((GxSilentTrnGridCollection)gxTv_SdtAppMenuOption_Prop).readxml(oReader, "Prop");
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreDate") )
               {
                  // The all-zero text and an xsi:nil attribute both stand for an empty date and
                  // become DateTime.MinValue, matching the nil element writexml produces for
                  // MinValue.
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptcredate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     // The parts are taken by fixed 1-based positions: year at 1 for 4 characters,
                     // month at 6, day at 9, hour at 12, minute at 15 and second at 18, each 2
                     // long. The value must follow the padded layout writexml and ToJSON produce.
                     // Separators and any trailing fraction or zone are ignored.
                     gxTv_SdtAppMenuOption_Appmnuoptcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreUser") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptcreuser = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdDate") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptupddate = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdUser") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptupduser = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // State elements are accepted whatever the includeState used when writing, so a
               // document without them simply leaves Mode and the _Z fields as they were.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppMenuOption_Mode = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  // Initialized is read as a short.
                  gxTv_SdtAppMenuOption_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtAppMenuOption_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppId_Z") )
               {
                  gxTv_SdtAppMenuOption_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuId_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptId_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptGUID_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptguid_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptName_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptname_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDsc_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptdsc_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptType_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuopttype_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelAppId_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelMnuId_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmGUID_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmPar_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptOrder_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptorder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreUser_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdDate_Z") )
               {
                  if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = (DateTime)(DateTime.MinValue);
                  }
                  else
                  {
                     gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdUser_Z") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptupduser_Z = oReader.Value;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptName_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptname_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDsc_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelAppId_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelappid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelMnuId_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmGUID_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptRelPrmPar_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreDate_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptCreUser_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdDate_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptUpdUser_N") )
               {
                  gxTv_SdtAppMenuOption_Appmnuoptupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // nOutParmCount counts passes through the loop, not elements, since one pass can
               // consume several elements.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched nothing appends the tag name and the raw XML of the offending
               // node to context.sSOAPErrMsg and ends the loop with the negated pass count. For
               // example, an unknown element met on the third pass makes the method return -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  RcdFound = (short)(nOutParmCount*-1);
               }
            }
         }
         return RcdFound ;
      }

      /// <summary>
      /// Shorthand that always writes the edit state.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as an element named sName in namespace sNameSpace, using the GeneXus
      /// writer directly. Children follow a fixed order that readxml can consume in a few passes.
      /// Numbers are trimmed, strings right-trimmed and empty dates written as nil. The line
      /// collections and edit state are added only when sIncludeState is true.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A blank or all-space name falls back to the record's own element name.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppMenuOption";
         }
         // An empty or all-space namespace falls back to jalnora.security.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the 10-character marker [*:nosend] means the enclosing
         // element already declares it. In that case no xmlns attribute is written and the marker
         // is stripped. For example, [*:nosend]jalnora.security becomes jalnora.security, so the
         // per-element checks below add nothing.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, (int)(10)), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         // Str formats with the given width and no decimals, and Trim drops any padding. For
         // example, RepId 42 is written as 42. Widths are 9 for the int fields, 12 for the long
         // ones, 4 for Initialized and 1 for the _N flags.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Repid), 9, 0)));
         // When the outer namespace is a different one, an xmlns attribute for jalnora.security
         // is written right after each child element, so the children stay in this type's
         // namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // RTrim removes trailing spaces, so a GUID or name stored with trailing blanks is written
         // without them. The JSON output keeps them.
         oWriter.WriteElement("AppMnuOptGUID", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptName", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptDsc", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptdsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptType", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuopttype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptRelAppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelappid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptRelMnuId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelmnuid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptRelPrmGUID", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptrelprmguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptRelPrmPar", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptrelprmpar));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptorder), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // DateTime.MinValue stands for an empty date. It is written as an empty element carrying
         // xsi:nil and its own xsi namespace declaration, and no jalnora.security xmlns is added
         // to it.
         if ( (DateTime.MinValue==gxTv_SdtAppMenuOption_Appmnuoptcredate) )
         {
            oWriter.WriteStartElement("AppMnuOptCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Same hand-built yyyy-MM-ddTHH:mm:ss text as ToJSON. readxml reads it back by fixed
            // positions, so the zero padding must not be removed.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenuOption_Appmnuoptcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppMnuOptCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppMnuOptCreUser", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( (DateTime.MinValue==gxTv_SdtAppMenuOption_Appmnuoptupddate) )
         {
            oWriter.WriteStartElement("AppMnuOptUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenuOption_Appmnuoptupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppMnuOptUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppMnuOptUpdUser", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Without state, neither the line collections nor Mode, Initialized, _Z and _N are
         // written, matching what ToXml leaves out in its stateless form.
         if ( sIncludeState )
         {
            // A null collection writes no element at all, while an empty one writes an empty Lng
            // element.
            if ( gxTv_SdtAppMenuOption_Lng != null )
            {
               String sNameSpace1 ;
               // If this element already declared jalnora.security, the collection is told so
               // through the [*:nosend] marker and does not repeat the declaration.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppMenuOption_Lng).writexml(oWriter, "Lng", sNameSpace1);
            }
            if ( gxTv_SdtAppMenuOption_Prop != null )
            {
               String sNameSpace1 ;
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               ((GxSilentTrnGridCollection)gxTv_SdtAppMenuOption_Prop).writexml(oWriter, "Prop", sNameSpace1);
            }
            // Mode is written right-trimmed like the other strings, so readxml gets back the same
            // short code.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenuOption_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptGUID_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptName_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptDsc_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptType_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuopttype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelAppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelMnuId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelPrmGUID_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelPrmPar_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptorder_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtAppMenuOption_Appmnuoptcredate_Z) )
            {
               oWriter.WriteStartElement("AppMnuOptCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppMnuOptCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppMnuOptCreUser_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( (DateTime.MinValue==gxTv_SdtAppMenuOption_Appmnuoptupddate_Z) )
            {
               oWriter.WriteStartElement("AppMnuOptUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppMnuOptUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppMnuOptUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Appmnuoptupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Width 1 fits the flag values 0 and 1 the setters and SetNull methods use.
            oWriter.WriteElement("AppMnuOptName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptdsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelAppId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelappid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelMnuId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelPrmGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptRelPrmPar_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Appmnuoptupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened for sName. Every child above was written as a complete
         // element, so the writer is back at the caller's level.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// RepId, the first key part. A change of value through this setter resets the edit state as
      /// described below. readxml and the constructors bypass it by writing the field directly.
      /// </summary>
      [  SoapElement( ElementName = "RepId" )]
      [  XmlElement( ElementName = "RepId"   )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtAppMenuOption_Repid ;
         }

         set {
            // Only a real change triggers the reset. Assigning the current value again leaves
            // Mode, the _Z copies and the lines alone. For example, with RepId 3, setting 3 does
            // nothing extra, while setting 4 puts the record into "INS" mode, sets every _Z field
            // to 0, "" or DateTime.MinValue and then stores 4.
            if ( gxTv_SdtAppMenuOption_Repid != value )
            {
               gxTv_SdtAppMenuOption_Mode = "INS";
               this.gxTv_SdtAppMenuOption_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptname_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuopttype_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptorder_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_SetNull( );
               // Each existing Language line is marked as an insert and as modified, because under
               // a new key the lines have no stored counterparts. Items are indexed from 1 through
               // Count inclusive. A null collection is skipped, not created.
               if ( gxTv_SdtAppMenuOption_Lng != null )
               {
                  GxSilentTrnGridCollection collectionLng = gxTv_SdtAppMenuOption_Lng;
                  SdtAppMenuOption_Language currItemLng;
                  short idxLng = 1;
                  while ( idxLng <= collectionLng.Count )
                  {
                     currItemLng = ((SdtAppMenuOption_Language)collectionLng.Item(idxLng));
                     currItemLng.gxTpr_Mode = "INS";
                     currItemLng.gxTpr_Modified = 1;
                     idxLng = (short)(idxLng+1);
                  }
               }
               // The Property lines get the same insert marking.
               if ( gxTv_SdtAppMenuOption_Prop != null )
               {
                  GxSilentTrnGridCollection collectionProp = gxTv_SdtAppMenuOption_Prop;
                  SdtAppMenuOption_Property currItemProp;
                  short idxProp = 1;
                  while ( idxProp <= collectionProp.Count )
                  {
                     currItemProp = ((SdtAppMenuOption_Property)collectionProp.Item(idxProp));
                     currItemProp.gxTpr_Mode = "INS";
                     currItemProp.gxTpr_Modified = 1;
                     idxProp = (short)(idxProp+1);
                  }
               }
            }
            // The value is stored after the reset, so nothing in the reset code sees the new key.
            gxTv_SdtAppMenuOption_Repid = value;
         }

      }

      /// <summary>
      /// Second key part, with the same reset-on-change behaviour as RepId.
      /// </summary>
      [  SoapElement( ElementName = "AppId" )]
      [  XmlElement( ElementName = "AppId"   )]
      public long gxTpr_Appid
      {
         get {
            return gxTv_SdtAppMenuOption_Appid ;
         }

         set {
            if ( gxTv_SdtAppMenuOption_Appid != value )
            {
               gxTv_SdtAppMenuOption_Mode = "INS";
               this.gxTv_SdtAppMenuOption_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptname_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuopttype_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptorder_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_SetNull( );
               if ( gxTv_SdtAppMenuOption_Lng != null )
               {
                  GxSilentTrnGridCollection collectionLng = gxTv_SdtAppMenuOption_Lng;
                  SdtAppMenuOption_Language currItemLng;
                  short idxLng = 1;
                  while ( idxLng <= collectionLng.Count )
                  {
                     currItemLng = ((SdtAppMenuOption_Language)collectionLng.Item(idxLng));
                     currItemLng.gxTpr_Mode = "INS";
                     currItemLng.gxTpr_Modified = 1;
                     idxLng = (short)(idxLng+1);
                  }
               }
               if ( gxTv_SdtAppMenuOption_Prop != null )
               {
                  GxSilentTrnGridCollection collectionProp = gxTv_SdtAppMenuOption_Prop;
                  SdtAppMenuOption_Property currItemProp;
                  short idxProp = 1;
                  while ( idxProp <= collectionProp.Count )
                  {
                     currItemProp = ((SdtAppMenuOption_Property)collectionProp.Item(idxProp));
                     currItemProp.gxTpr_Mode = "INS";
                     currItemProp.gxTpr_Modified = 1;
                     idxProp = (short)(idxProp+1);
                  }
               }
            }
            gxTv_SdtAppMenuOption_Appid = value;
         }

      }

      /// <summary>
      /// Third key part, with the same reset-on-change behaviour as RepId.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuId" )]
      [  XmlElement( ElementName = "AppMnuId"   )]
      public long gxTpr_Appmnuid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuid ;
         }

         set {
            if ( gxTv_SdtAppMenuOption_Appmnuid != value )
            {
               gxTv_SdtAppMenuOption_Mode = "INS";
               this.gxTv_SdtAppMenuOption_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptname_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuopttype_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptorder_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_SetNull( );
               if ( gxTv_SdtAppMenuOption_Lng != null )
               {
                  GxSilentTrnGridCollection collectionLng = gxTv_SdtAppMenuOption_Lng;
                  SdtAppMenuOption_Language currItemLng;
                  short idxLng = 1;
                  while ( idxLng <= collectionLng.Count )
                  {
                     currItemLng = ((SdtAppMenuOption_Language)collectionLng.Item(idxLng));
                     currItemLng.gxTpr_Mode = "INS";
                     currItemLng.gxTpr_Modified = 1;
                     idxLng = (short)(idxLng+1);
                  }
               }
               if ( gxTv_SdtAppMenuOption_Prop != null )
               {
                  GxSilentTrnGridCollection collectionProp = gxTv_SdtAppMenuOption_Prop;
                  SdtAppMenuOption_Property currItemProp;
                  short idxProp = 1;
                  while ( idxProp <= collectionProp.Count )
                  {
                     currItemProp = ((SdtAppMenuOption_Property)collectionProp.Item(idxProp));
                     currItemProp.gxTpr_Mode = "INS";
                     currItemProp.gxTpr_Modified = 1;
                     idxProp = (short)(idxProp+1);
                  }
               }
            }
            gxTv_SdtAppMenuOption_Appmnuid = value;
         }

      }

      /// <summary>
      /// Fourth key part, with the same reset-on-change behaviour as RepId.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptId" )]
      [  XmlElement( ElementName = "AppMnuOptId"   )]
      public long gxTpr_Appmnuoptid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptid ;
         }

         set {
            if ( gxTv_SdtAppMenuOption_Appmnuoptid != value )
            {
               gxTv_SdtAppMenuOption_Mode = "INS";
               this.gxTv_SdtAppMenuOption_Repid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptname_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuopttype_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptorder_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_SetNull( );
               this.gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_SetNull( );
               if ( gxTv_SdtAppMenuOption_Lng != null )
               {
                  GxSilentTrnGridCollection collectionLng = gxTv_SdtAppMenuOption_Lng;
                  SdtAppMenuOption_Language currItemLng;
                  short idxLng = 1;
                  while ( idxLng <= collectionLng.Count )
                  {
                     currItemLng = ((SdtAppMenuOption_Language)collectionLng.Item(idxLng));
                     currItemLng.gxTpr_Mode = "INS";
                     currItemLng.gxTpr_Modified = 1;
                     idxLng = (short)(idxLng+1);
                  }
               }
               if ( gxTv_SdtAppMenuOption_Prop != null )
               {
                  GxSilentTrnGridCollection collectionProp = gxTv_SdtAppMenuOption_Prop;
                  SdtAppMenuOption_Property currItemProp;
                  short idxProp = 1;
                  while ( idxProp <= collectionProp.Count )
                  {
                     currItemProp = ((SdtAppMenuOption_Property)collectionProp.Item(idxProp));
                     currItemProp.gxTpr_Mode = "INS";
                     currItemProp.gxTpr_Modified = 1;
                     idxProp = (short)(idxProp+1);
                  }
               }
            }
            gxTv_SdtAppMenuOption_Appmnuoptid = value;
         }

      }

      /// <summary>
      /// GUID is a plain string with no null flag; its setter changes nothing else.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptGUID" )]
      [  XmlElement( ElementName = "AppMnuOptGUID"   )]
      public string gxTpr_Appmnuoptguid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptguid ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptguid = (string)(value);
         }

      }

      /// <summary>
      /// Assigning a name, even an empty one, clears its null flag. Only SetNull marks it as null.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptName" )]
      [  XmlElement( ElementName = "AppMnuOptName"   )]
      public string gxTpr_Appmnuoptname
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptname ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptname_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptname = (string)(value);
         }

      }

      /// <summary>
      /// Marks the name as null by setting the flag to 1 and blanking the value. Reading the value
      /// afterwards gives "", so IsNull is the only way to tell a null from an empty string.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Appmnuoptname_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptname_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptname = "";
         return  ;
      }

      /// <summary>
      /// True only when the flag is exactly 1. Any other flag value read from XML counts as not
      /// null.
      /// </summary>
      public bool gxTv_SdtAppMenuOption_Appmnuoptname_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptname_N==1) ;
      }

      [  SoapElement( ElementName = "AppMnuOptDsc" )]
      [  XmlElement( ElementName = "AppMnuOptDsc"   )]
      public string gxTpr_Appmnuoptdsc
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptdsc ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptdsc_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptdsc = (string)(value);
         }

      }

      /// <summary>
      /// Same null handling as the name: flag 1 and an empty value.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Appmnuoptdsc_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptdsc_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptdsc = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptdsc_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptdsc_N==1) ;
      }

      /// <summary>
      /// Type has no null flag. initialize gives it "S", while the parameterless constructor leaves
      /// it "".
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptType" )]
      [  XmlElement( ElementName = "AppMnuOptType"   )]
      public string gxTpr_Appmnuopttype
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuopttype ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuopttype = (string)(value);
         }

      }

      /// <summary>
      /// Assigning the related application id clears its null flag. SetNull sets the id to 0 with
      /// flag 1, so a stored 0 is ambiguous without IsNull.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptRelAppId" )]
      [  XmlElement( ElementName = "AppMnuOptRelAppId"   )]
      public long gxTpr_Appmnuoptrelappid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelappid ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelappid_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptrelappid = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelappid_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelappid_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptrelappid = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelappid_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptrelappid_N==1) ;
      }

      /// <summary>
      /// Same null handling as the related application id: 0 with flag 1 means null.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptRelMnuId" )]
      [  XmlElement( ElementName = "AppMnuOptRelMnuId"   )]
      public long gxTpr_Appmnuoptrelmnuid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelmnuid ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptrelmnuid = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptrelmnuid = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N==1) ;
      }

      /// <summary>
      /// Assigning clears the null flag, and SetNull blanks the value with flag 1.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptRelPrmGUID" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmGUID"   )]
      public string gxTpr_Appmnuoptrelprmguid
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmguid ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptrelprmguid = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N==1) ;
      }

      /// <summary>
      /// Same null handling as the related GUID.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptRelPrmPar" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmPar"   )]
      public string gxTpr_Appmnuoptrelprmpar
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmpar ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptrelprmpar = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N==1) ;
      }

      /// <summary>
      /// Order is a plain int with no null flag, set to 0 by initialize.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptOrder" )]
      [  XmlElement( ElementName = "AppMnuOptOrder"   )]
      public int gxTpr_Appmnuoptorder
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptorder ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptorder = (int)(value);
         }

      }

      /// <summary>
      /// XML-facing view of the Language lines. XmlSerializer writes them as a Lng array of
      /// AppMenuOption.Language items. The getter creates an empty collection on first use, so
      /// serialization through this property sees a collection rather than null. The setter stores
      /// the given collection, which may be null.
      /// </summary>
      [  SoapElement( ElementName = "Lng" )]
      [  XmlArray( ElementName = "Lng"  )]
      [  XmlArrayItem( Type= typeof( SdtAppMenuOption_Language ) , ElementName = "AppMenuOption.Language"   , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtAppMenuOption_Lng == null )
            {
               gxTv_SdtAppMenuOption_Lng = new GxSilentTrnGridCollection( context, "AppMenuOption.Language", "jalnora.security", "SdtAppMenuOption_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenuOption_Lng ;
         }

         set {
            if ( gxTv_SdtAppMenuOption_Lng == null )
            {
               gxTv_SdtAppMenuOption_Lng = new GxSilentTrnGridCollection( context, "AppMenuOption.Language", "jalnora.security", "SdtAppMenuOption_Language", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppMenuOption_Lng = value;
         }

      }

      /// <summary>
      /// Code-facing view of the same field, hidden from XML and SOAP. Its getter creates an empty
      /// collection on demand; its setter replaces the field as is.
      /// </summary>
      [  XmlIgnore]
      [ SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Lng
      {
         get {
            if ( gxTv_SdtAppMenuOption_Lng == null )
            {
               gxTv_SdtAppMenuOption_Lng = new GxSilentTrnGridCollection( context, "AppMenuOption.Language", "jalnora.security", "SdtAppMenuOption_Language", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenuOption_Lng ;
         }

         set {
            gxTv_SdtAppMenuOption_Lng = value;
         }

      }

      /// <summary>
      /// Dropping the collection makes ToJSON and writexml omit Lng entirely. The next read through
      /// either getter creates a new empty one.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Lng_SetNull( )
      {
         gxTv_SdtAppMenuOption_Lng = null;
         return  ;
      }

      /// <summary>
      /// Looks at the backing field, so it returns true after SetNull until a getter recreates the
      /// collection.
      /// </summary>
      public bool gxTv_SdtAppMenuOption_Lng_IsNull( )
      {
         if ( gxTv_SdtAppMenuOption_Lng == null )
         {
         return true ;
         }
         return false ;
      }

      /// <summary>
      /// XML-facing view of the Property lines, with the same create-on-read getter as Lng.
      /// </summary>
      [  SoapElement( ElementName = "Prop" )]
      [  XmlArray( ElementName = "Prop"  )]
      [  XmlArrayItem( Type= typeof( SdtAppMenuOption_Property ) , ElementName = "AppMenuOption.Property"   , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtAppMenuOption_Prop == null )
            {
               gxTv_SdtAppMenuOption_Prop = new GxSilentTrnGridCollection( context, "AppMenuOption.Property", "jalnora.security", "SdtAppMenuOption_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenuOption_Prop ;
         }

         set {
            if ( gxTv_SdtAppMenuOption_Prop == null )
            {
               gxTv_SdtAppMenuOption_Prop = new GxSilentTrnGridCollection( context, "AppMenuOption.Property", "jalnora.security", "SdtAppMenuOption_Property", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtAppMenuOption_Prop = value;
         }

      }

      /// <summary>
      /// Code-facing view of the Property lines, hidden from XML and SOAP.
      /// </summary>
      [  XmlIgnore]
      [ SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Prop
      {
         get {
            if ( gxTv_SdtAppMenuOption_Prop == null )
            {
               gxTv_SdtAppMenuOption_Prop = new GxSilentTrnGridCollection( context, "AppMenuOption.Property", "jalnora.security", "SdtAppMenuOption_Property", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtAppMenuOption_Prop ;
         }

         set {
            gxTv_SdtAppMenuOption_Prop = value;
         }

      }

      /// <summary>
      /// Same effect as Lng_SetNull for the Property lines.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Prop_SetNull( )
      {
         gxTv_SdtAppMenuOption_Prop = null;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Prop_IsNull( )
      {
         if ( gxTv_SdtAppMenuOption_Prop == null )
         {
         return true ;
         }
         return false ;
      }

      /// <summary>
      /// String form of the creation date used by XmlSerializer. MinValue is returned as null, so
      /// the serializer writes an xsi:nil element. Otherwise GxDatetimeString supplies the text.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptCreDate" )]
      [  XmlElement( ElementName = "AppMnuOptCreDate"  , IsNullable=true )]
      public string gxTpr_Appmnuoptcredate_Nullable
      {
         get {
            if ( gxTv_SdtAppMenuOption_Appmnuoptcredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString( gxTv_SdtAppMenuOption_Appmnuoptcredate).value ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcredate_N = 0;
            // The setter first clears the null flag. A null or GxDatetimeString.NullValue input
            // becomes MinValue; anything else goes through DateTime.Parse, which uses the current
            // culture and throws on text it cannot parse.
            if ( value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenuOption_Appmnuoptcredate = DateTime.MinValue;
            else
               gxTv_SdtAppMenuOption_Appmnuoptcredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// Direct DateTime access for code, hidden from XML. Assigning any value, MinValue included,
      /// clears the null flag.
      /// </summary>
      [  XmlIgnore]
      [ SoapIgnore]
      public DateTime gxTpr_Appmnuoptcredate
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcredate ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcredate_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptcredate = value;
         }

      }

      /// <summary>
      /// Marks the creation date as null with flag 1 and MinValue, the same value the XML writers
      /// treat as empty.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Appmnuoptcredate_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcredate_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptcredate = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcredate_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptcredate_N==1) ;
      }

      [  SoapElement( ElementName = "AppMnuOptCreUser" )]
      [  XmlElement( ElementName = "AppMnuOptCreUser"   )]
      public string gxTpr_Appmnuoptcreuser
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcreuser ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcreuser_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptcreuser = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptcreuser_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcreuser_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptcreuser = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcreuser_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptcreuser_N==1) ;
      }

      /// <summary>
      /// String form of the last-update date, with the same null and parse rules as the
      /// creation-date pair.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptUpdDate" )]
      [  XmlElement( ElementName = "AppMnuOptUpdDate"  , IsNullable=true )]
      public string gxTpr_Appmnuoptupddate_Nullable
      {
         get {
            if ( gxTv_SdtAppMenuOption_Appmnuoptupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString( gxTv_SdtAppMenuOption_Appmnuoptupddate).value ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupddate_N = 0;
            if ( value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenuOption_Appmnuoptupddate = DateTime.MinValue;
            else
               gxTv_SdtAppMenuOption_Appmnuoptupddate = DateTime.Parse( value);
         }

      }

      [  XmlIgnore]
      [ SoapIgnore]
      public DateTime gxTpr_Appmnuoptupddate
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupddate ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupddate_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptupddate = value;
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupddate_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupddate_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptupddate = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupddate_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptupddate_N==1) ;
      }

      [  SoapElement( ElementName = "AppMnuOptUpdUser" )]
      [  XmlElement( ElementName = "AppMnuOptUpdUser"   )]
      public string gxTpr_Appmnuoptupduser
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupduser ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupduser_N = 0;
            gxTv_SdtAppMenuOption_Appmnuoptupduser = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupduser_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupduser_N = 1;
         gxTv_SdtAppMenuOption_Appmnuoptupduser = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupduser_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Appmnuoptupduser_N==1) ;
      }

      /// <summary>
      /// Edit mode carried with the record. The key setters and initialize set it to "INS";
      /// otherwise it only changes through this setter, FromXml or readxml.
      /// </summary>
      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppMenuOption_Mode ;
         }

         set {
            gxTv_SdtAppMenuOption_Mode = (string)(value);
         }

      }

      /// <summary>
      /// Mode has no null flag: SetNull blanks it and IsNull always returns false.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Mode_SetNull( )
      {
         gxTv_SdtAppMenuOption_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Carried through JSON, XML and FromXml but never changed by the shown logic apart from
      /// SetNull, which sets it to 0.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppMenuOption_Initialized ;
         }

         set {
            gxTv_SdtAppMenuOption_Initialized = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Initialized_SetNull( )
      {
         gxTv_SdtAppMenuOption_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// _Z members hold the edit-state copy of each attribute. They are plain values with no null
      /// flag: SetNull resets them to 0, "" or MinValue, which is what a key change applies to all
      /// of them.
      /// </summary>
      [  SoapElement( ElementName = "RepId_Z" )]
      [  XmlElement( ElementName = "RepId_Z"   )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Repid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Repid_Z = (int)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Repid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Repid_Z = 0;
         return  ;
      }

      /// <summary>
      /// Always false; _Z values cannot be marked null.
      /// </summary>
      public bool gxTv_SdtAppMenuOption_Repid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppId_Z" )]
      [  XmlElement( ElementName = "AppId_Z"   )]
      public long gxTpr_Appid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuId_Z" )]
      [  XmlElement( ElementName = "AppMnuId_Z"   )]
      public long gxTpr_Appmnuid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptId_Z" )]
      [  XmlElement( ElementName = "AppMnuOptId_Z"   )]
      public long gxTpr_Appmnuoptid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptGUID_Z" )]
      [  XmlElement( ElementName = "AppMnuOptGUID_Z"   )]
      public string gxTpr_Appmnuoptguid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptguid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptguid_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptguid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptguid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptName_Z" )]
      [  XmlElement( ElementName = "AppMnuOptName_Z"   )]
      public string gxTpr_Appmnuoptname_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptname_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptname_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptname_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptname_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptDsc_Z" )]
      [  XmlElement( ElementName = "AppMnuOptDsc_Z"   )]
      public string gxTpr_Appmnuoptdsc_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptdsc_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptdsc_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptdsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptdsc_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptType_Z" )]
      [  XmlElement( ElementName = "AppMnuOptType_Z"   )]
      public string gxTpr_Appmnuopttype_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuopttype_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuopttype_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuopttype_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuopttype_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuopttype_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelAppId_Z" )]
      [  XmlElement( ElementName = "AppMnuOptRelAppId_Z"   )]
      public long gxTpr_Appmnuoptrelappid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelMnuId_Z" )]
      [  XmlElement( ElementName = "AppMnuOptRelMnuId_Z"   )]
      public long gxTpr_Appmnuoptrelmnuid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelPrmGUID_Z" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmGUID_Z"   )]
      public string gxTpr_Appmnuoptrelprmguid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelPrmPar_Z" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmPar_Z"   )]
      public string gxTpr_Appmnuoptrelprmpar_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptOrder_Z" )]
      [  XmlElement( ElementName = "AppMnuOptOrder_Z"   )]
      public int gxTpr_Appmnuoptorder_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptorder_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptorder_Z = (int)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptorder_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptorder_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptorder_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of the creation-date copy for XmlSerializer. Unlike the current-date form, its
      /// setter has no null flag to clear.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptCreDate_Z" )]
      [  XmlElement( ElementName = "AppMnuOptCreDate_Z"  , IsNullable=true )]
      public string gxTpr_Appmnuoptcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString( gxTv_SdtAppMenuOption_Appmnuoptcredate_Z).value ;
         }

         set {
            if ( value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// Direct DateTime access to the creation-date copy, hidden from XML.
      /// </summary>
      [  XmlIgnore]
      [ SoapIgnore]
      public DateTime gxTpr_Appmnuoptcredate_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcredate_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcredate_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptCreUser_Z" )]
      [  XmlElement( ElementName = "AppMnuOptCreUser_Z"   )]
      public string gxTpr_Appmnuoptcreuser_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of the last-update copy, following the same rules as the creation-date copy.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptUpdDate_Z" )]
      [  XmlElement( ElementName = "AppMnuOptUpdDate_Z"  , IsNullable=true )]
      public string gxTpr_Appmnuoptupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString( gxTv_SdtAppMenuOption_Appmnuoptupddate_Z).value ;
         }

         set {
            if ( value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = DateTime.Parse( value);
         }

      }

      [  XmlIgnore]
      [ SoapIgnore]
      public DateTime gxTpr_Appmnuoptupddate_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupddate_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupddate_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptUpdUser_Z" )]
      [  XmlElement( ElementName = "AppMnuOptUpdUser_Z"   )]
      public string gxTpr_Appmnuoptupduser_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupduser_Z ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupduser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Exposes the name's null flag so serializers can carry it. Setting it directly changes only
      /// the flag, not the value, so setting 1 here does not blank the name as SetNull does.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptName_N" )]
      [  XmlElement( ElementName = "AppMnuOptName_N"   )]
      public short gxTpr_Appmnuoptname_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptname_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptname_N = (short)(value);
         }

      }

      /// <summary>
      /// Resets the flag to 0 (not null), the opposite of what the value's own SetNull does.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Appmnuoptname_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptname_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptname_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptDsc_N" )]
      [  XmlElement( ElementName = "AppMnuOptDsc_N"   )]
      public short gxTpr_Appmnuoptdsc_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptdsc_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptdsc_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptdsc_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptdsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptdsc_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelAppId_N" )]
      [  XmlElement( ElementName = "AppMnuOptRelAppId_N"   )]
      public short gxTpr_Appmnuoptrelappid_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelappid_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelappid_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelappid_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelappid_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelappid_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelMnuId_N" )]
      [  XmlElement( ElementName = "AppMnuOptRelMnuId_N"   )]
      public short gxTpr_Appmnuoptrelmnuid_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelPrmGUID_N" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmGUID_N"   )]
      public short gxTpr_Appmnuoptrelprmguid_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptRelPrmPar_N" )]
      [  XmlElement( ElementName = "AppMnuOptRelPrmPar_N"   )]
      public short gxTpr_Appmnuoptrelprmpar_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptCreDate_N" )]
      [  XmlElement( ElementName = "AppMnuOptCreDate_N"   )]
      public short gxTpr_Appmnuoptcredate_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcredate_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcredate_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptcredate_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcredate_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptCreUser_N" )]
      [  XmlElement( ElementName = "AppMnuOptCreUser_N"   )]
      public short gxTpr_Appmnuoptcreuser_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptcreuser_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptcreuser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptcreuser_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptcreuser_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptUpdDate_N" )]
      [  XmlElement( ElementName = "AppMnuOptUpdDate_N"   )]
      public short gxTpr_Appmnuoptupddate_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupddate_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupddate_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupddate_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupddate_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptUpdUser_N" )]
      [  XmlElement( ElementName = "AppMnuOptUpdUser_N"   )]
      public short gxTpr_Appmnuoptupduser_N
      {
         get {
            return gxTv_SdtAppMenuOption_Appmnuoptupduser_N ;
         }

         set {
            gxTv_SdtAppMenuOption_Appmnuoptupduser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppMenuOption_Appmnuoptupduser_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Appmnuoptupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Puts a context-built instance into a fresh insert state. It gives every attribute and _Z
      /// field its default, sets the type to "S" and the order to 0, and clears the scratch fields.
      /// It then creates the transaction and binds it. Re-running it replaces the transaction and
      /// resets all values, but keeps the line collections and keys.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppMenuOption_Appmnuoptguid = "";
         gxTv_SdtAppMenuOption_Appmnuoptname = "";
         gxTv_SdtAppMenuOption_Appmnuoptdsc = "";
         // Type starts as "S" here, unlike the parameterless constructor's "".
         gxTv_SdtAppMenuOption_Appmnuopttype = "S";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar = "";
         gxTv_SdtAppMenuOption_Appmnuoptcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenuOption_Appmnuoptcreuser = "";
         gxTv_SdtAppMenuOption_Appmnuoptupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenuOption_Appmnuoptupduser = "";
         gxTv_SdtAppMenuOption_Mode = "";
         gxTv_SdtAppMenuOption_Appmnuoptguid_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptname_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptdsc_Z = "";
         gxTv_SdtAppMenuOption_Appmnuopttype_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppMenuOption_Appmnuoptupduser_Z = "";
         gxTv_SdtAppMenuOption_Appmnuoptorder = 0;
         // Scratch values for readxml and the date formatting, reset so no text from a previous
         // use lingers.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj ;
         // The transaction class is found by name with the context as its constructor argument,
         // using the assembly captured in the constructor. If the lookup yields null, the call on
         // the next line throws.
         obj = (IGxSilentTrn)(ClassLoader.FindInstance( "appmenuoption",  "Jalnora.Security.API.MySQL.appmenuoption_bc", new Object[] {context}, constructorCallingAssembly));
         obj.initialize();
         // Binds this object as the transaction's data, so LoadKey and later operations read and
         // write these fields.
         obj.SetSDT(this, (short)(1));
         // Stored so that getTransaction, used by Load and GetMessages, returns this instance.
         setTransaction( obj) ;
         // The transaction starts in insert mode, matching a record that has not been loaded.
         obj.SetMode("INS");
      }

      /// <summary>
      /// Captured in the context constructor before initialize runs and passed to
      /// ClassLoader.FindInstance when the transaction class is looked up.
      /// </summary>
      private Assembly constructorCallingAssembly;

      /// <summary>
      /// Empty subclasses of the Language and Property line types; they declare no members of their
      /// own.
      /// </summary>
      public class gxTv_SdtAppMenuOption_Lng_SdtAppMenuOption_Language_80compatibility : SdtAppMenuOption_Language {}
      public class gxTv_SdtAppMenuOption_Prop_SdtAppMenuOption_Property_80compatibility : SdtAppMenuOption_Property {}
      /// <summary>
      /// Backing store for the Initialized value carried in JSON and XML.
      /// </summary>
      private short gxTv_SdtAppMenuOption_Initialized ;
      /// <summary>
      /// Null flags: 1 means the attribute is null and 0 means it holds a value. The value setters
      /// write 0 and SetNull writes 1.
      /// </summary>
      private short gxTv_SdtAppMenuOption_Appmnuoptname_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptdsc_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptrelappid_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptcredate_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptcreuser_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptupddate_N ;
      private short gxTv_SdtAppMenuOption_Appmnuoptupduser_N ;
      /// <summary>
      /// Per-pass match marker for readxml. Like nOutParmCount and sTagName it is an instance
      /// field, so a readxml call reuses whatever the previous call left until it resets them.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      /// <summary>
      /// Key fields: RepId is an int, and the other three key parts are longs.
      /// </summary>
      private int gxTv_SdtAppMenuOption_Repid ;
      private int gxTv_SdtAppMenuOption_Appmnuoptorder ;
      /// <summary>
      /// _Z copies of the attributes, kept with the edit state and cleared whenever a key setter
      /// sees a new value.
      /// </summary>
      private int gxTv_SdtAppMenuOption_Repid_Z ;
      private int gxTv_SdtAppMenuOption_Appmnuoptorder_Z ;
      private long gxTv_SdtAppMenuOption_Appid ;
      private long gxTv_SdtAppMenuOption_Appmnuid ;
      private long gxTv_SdtAppMenuOption_Appmnuoptid ;
      private long gxTv_SdtAppMenuOption_Appmnuoptrelappid ;
      private long gxTv_SdtAppMenuOption_Appmnuoptrelmnuid ;
      private long gxTv_SdtAppMenuOption_Appid_Z ;
      private long gxTv_SdtAppMenuOption_Appmnuid_Z ;
      private long gxTv_SdtAppMenuOption_Appmnuoptid_Z ;
      private long gxTv_SdtAppMenuOption_Appmnuoptrelappid_Z ;
      private long gxTv_SdtAppMenuOption_Appmnuoptrelmnuid_Z ;
      /// <summary>
      /// Current string attributes. Constructors and initialize set them to "", so they start
      /// non-null; a null can only come in through a setter.
      /// </summary>
      private string gxTv_SdtAppMenuOption_Appmnuoptguid ;
      private string gxTv_SdtAppMenuOption_Appmnuoptname ;
      private string gxTv_SdtAppMenuOption_Appmnuoptdsc ;
      private string gxTv_SdtAppMenuOption_Appmnuopttype ;
      private string gxTv_SdtAppMenuOption_Appmnuoptrelprmguid ;
      private string gxTv_SdtAppMenuOption_Appmnuoptrelprmpar ;
      private string gxTv_SdtAppMenuOption_Mode ;
      private string gxTv_SdtAppMenuOption_Appmnuoptguid_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuoptname_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuoptdsc_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuopttype_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuoptrelprmguid_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuoptrelprmpar_Z ;
      /// <summary>
      /// Scratch strings: sTagName for readxml, and sDateCnv and sNumToPad for building date text
      /// in ToJSON and writexml.
      /// </summary>
      private string sTagName ;
      private string sDateCnv ;
      private string sNumToPad ;
      /// <summary>
      /// DateTime.MinValue in these fields means an empty date to the XML writers and readers.
      /// datetime_STZ is scratch for ToJSON.
      /// </summary>
      private DateTime gxTv_SdtAppMenuOption_Appmnuoptcredate ;
      private DateTime gxTv_SdtAppMenuOption_Appmnuoptupddate ;
      private DateTime gxTv_SdtAppMenuOption_Appmnuoptcredate_Z ;
      private DateTime gxTv_SdtAppMenuOption_Appmnuoptupddate_Z ;
      private DateTime datetime_STZ ;
      private string gxTv_SdtAppMenuOption_Appmnuoptcreuser ;
      private string gxTv_SdtAppMenuOption_Appmnuoptupduser ;
      private string gxTv_SdtAppMenuOption_Appmnuoptcreuser_Z ;
      private string gxTv_SdtAppMenuOption_Appmnuoptupduser_Z ;
      /// <summary>
      /// Starts null, and ToJSON and writexml skip it while null. The property getters and readxml
      /// create it on demand with SdtAppMenuOption_Language items.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtAppMenuOption_Language ))]
      private GxSilentTrnGridCollection gxTv_SdtAppMenuOption_Lng=null ;
      /// <summary>
      /// Same lifecycle as the Language collection, holding SdtAppMenuOption_Property items.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtAppMenuOption_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtAppMenuOption_Prop=null ;
   }

}
