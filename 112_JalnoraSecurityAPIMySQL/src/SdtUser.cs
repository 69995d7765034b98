/*
 * Holds one User record as a business-component object in the GeneXus data layer, keyed by
 * UserGUID and carrying a child level of SdtUser_Attribute items. Each user column has a value
 * field; most also have a _Z twin, and some have a _N short. Load hands the key to the transaction
 * returned by getTransaction, and GetMessages copies that transaction's message list into a
 * Messages.Message collection. ToXml serializes the object, and when state is not wanted it drops
 * Mode, Initialized, the _Z and _N members and the Attribute grid. GetMetadata describes the key,
 * the child level and the foreign key.
 */
using System ;
using System.Collections ;
using System.IO ;
using System.Xml ;
using System.ServiceModel ;
using System.Xml.Serialization ;
using System.Reflection;
using GeneXus.Application ;
using GeneXus.Utils ;
using GeneXus.Resources ;
using GeneXus.Data ;
using GeneXus.Data.NTier ;
using GeneXus.Data.NTier.ADO ;
using GeneXus.Procedure ;
using Jalnora.Security.API.ExtensionMethods ;
using Jalnora.Security.API.Common.Utils ;
using Jalnora.Security.API.Cache.Memory.Base ;
using Jalnora.Security.API.Cache.Memory.Utils ;
using Jalnora.Security.API.Cache ;
using Jalnora.Security.API.Auth ;
using Jalnora.Security.API.AccessProvider ;
using Jalnora.Security.API.ClientIPProvider ;
using Jalnora.Security.API.InstanceId ;
using Jalnora.Security.API.Cryptography ;
using Jalnora.Security.API.OAuthLib ;
using Jalnora.Security.API.UserImage ;
using Jalnora.Security.API.Log ;
using Jalnora.Security.API.Model ;
using Jalnora.Security.API.Model.OAuth ;
using System.Web.SessionState ;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="User")]
   [XmlInclude(typeof(SdtUser_Attribute))]
   [XmlType(TypeName="User" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public partial class SdtUser : GxSilentTrnSdt , IRequiresSessionState
   {
      /// <summary>
      /// Current values, one per user column. The parameterless constructor sets the strings to ""
      /// and the dates to DateTime.MinValue, so an instance built that way has no null string or
      /// date column field. The bool columns are declared further down next to their _Z twins.
      /// </summary>
      private string gxTv_SdtUser_Userguid ;
      private string gxTv_SdtUser_Usernamespace ;
      private string gxTv_SdtUser_Userauttypename ;
      private string gxTv_SdtUser_Username ;
      private string gxTv_SdtUser_Userlogin ;
      private string gxTv_SdtUser_Userextid ;
      private string gxTv_SdtUser_Useremail ;
      private string gxTv_SdtUser_Userpwd ;
      private string gxTv_SdtUser_Userfirstname ;
      private string gxTv_SdtUser_Userlastname ;
      private DateTime gxTv_SdtUser_Userbirthday;
      private string gxTv_SdtUser_Usergender ;
      private string gxTv_SdtUser_Userphoto ;
      private string gxTv_SdtUser_Userurlimage ;
      private string gxTv_SdtUser_Userurlprof ;
      private string gxTv_SdtUser_Userphone ;
      private string gxTv_SdtUser_Useraddress ;
      private string gxTv_SdtUser_Useraddress2 ;
      private string gxTv_SdtUser_Usercity ;
      private string gxTv_SdtUser_Userstate ;
      private string gxTv_SdtUser_Countryid ;
      private string gxTv_SdtUser_Userpostcode ;
      private string gxTv_SdtUser_Userlng ;
      private string gxTv_SdtUser_Usertimezone ;
      private DateTime gxTv_SdtUser_Userblklastdate;
      private string gxTv_SdtUser_Useractkey ;
      private DateTime gxTv_SdtUser_Useractdate;
      private string gxTv_SdtUser_Userrecpwdkey ;
      private DateTime gxTv_SdtUser_Userrecpwdkeyexp;
      private DateTime gxTv_SdtUser_Userdatelastchgpwd;
      private DateTime gxTv_SdtUser_Userdatelastauth;
      private string gxTv_SdtUser_Userdatareqcompletekey ;
      private DateTime gxTv_SdtUser_Usercredate;
      private string gxTv_SdtUser_Usercreuser ;
      private DateTime gxTv_SdtUser_Userupddate;
      private string gxTv_SdtUser_Userupduser ;
      private DateTime datetime_STZ ;
      /// <summary>
      /// Mode is not a column. ToXml drops its property when includeState is false, together with
      /// Initialized and every _Z and _N property.
      /// </summary>
      private string gxTv_SdtUser_Mode ;
      /// <summary>
      /// These are the _Z counterparts of the value fields, and ToXml treats all of them as state.
      /// Userphoto has no _Z field, so no _Z override for it appears in ToXml's list.
      /// </summary>
      private string gxTv_SdtUser_Userguid_Z ;
      private string gxTv_SdtUser_Usernamespace_Z ;
      private string gxTv_SdtUser_Userauttypename_Z ;
      private string gxTv_SdtUser_Username_Z ;
      private string gxTv_SdtUser_Userlogin_Z ;
      private string gxTv_SdtUser_Userextid_Z ;
      private string gxTv_SdtUser_Useremail_Z ;
      private string gxTv_SdtUser_Userpwd_Z ;
      private string gxTv_SdtUser_Userfirstname_Z ;
      private string gxTv_SdtUser_Userlastname_Z ;
      private DateTime gxTv_SdtUser_Userbirthday_Z;
      private string gxTv_SdtUser_Usergender_Z ;
      private string gxTv_SdtUser_Userurlimage_Z ;
      private string gxTv_SdtUser_Userurlprof_Z ;
      private string gxTv_SdtUser_Userphone_Z ;
      private string gxTv_SdtUser_Useraddress_Z ;
      private string gxTv_SdtUser_Useraddress2_Z ;
      private string gxTv_SdtUser_Usercity_Z ;
      private string gxTv_SdtUser_Userstate_Z ;
      private string gxTv_SdtUser_Countryid_Z ;
      private string gxTv_SdtUser_Userpostcode_Z ;
      private string gxTv_SdtUser_Userlng_Z ;
      private string gxTv_SdtUser_Usertimezone_Z ;
      /// <summary>
      /// The bool columns and their _Z twins are declared in pairs. The parameterless constructor
      /// does not touch them, so they start false.
      /// </summary>
      private bool gxTv_SdtUser_Usernotrcvinf ;
      private bool gxTv_SdtUser_Usernotrcvinf_Z ;
      private bool gxTv_SdtUser_Userisblk ;
      private bool gxTv_SdtUser_Userisblk_Z ;
      private DateTime gxTv_SdtUser_Userblklastdate_Z;
      private bool gxTv_SdtUser_Userisact ;
      private bool gxTv_SdtUser_Userisact_Z ;
      private string gxTv_SdtUser_Useractkey_Z ;
      private DateTime gxTv_SdtUser_Useractdate_Z;
      private bool gxTv_SdtUser_Usernotchgpwd ;
      private bool gxTv_SdtUser_Usernotchgpwd_Z ;
      private bool gxTv_SdtUser_Userchgpwdnexlog ;
      private bool gxTv_SdtUser_Userchgpwdnexlog_Z ;
      private bool gxTv_SdtUser_Userpwdnevexp ;
      private bool gxTv_SdtUser_Userpwdnevexp_Z ;
      private string gxTv_SdtUser_Userrecpwdkey_Z ;
      private DateTime gxTv_SdtUser_Userrecpwdkeyexp_Z;
      private DateTime gxTv_SdtUser_Userdatelastchgpwd_Z;
      private DateTime gxTv_SdtUser_Userdatelastauth_Z;
      private bool gxTv_SdtUser_Userdatareqcomplete ;
      private bool gxTv_SdtUser_Userdatareqcomplete_Z ;
      private string gxTv_SdtUser_Userdatareqcompletekey_Z ;
      private bool gxTv_SdtUser_Userisdevice ;
      private bool gxTv_SdtUser_Userisdevice_Z ;
      private bool gxTv_SdtUser_Userisdlt ;
      private bool gxTv_SdtUser_Userisdlt_Z ;
      private DateTime gxTv_SdtUser_Usercredate_Z;
      private string gxTv_SdtUser_Usercreuser_Z ;
      private DateTime gxTv_SdtUser_Userupddate_Z;
      private string gxTv_SdtUser_Userupduser_Z ;
      /// <summary>
      /// Initialized and the _N shorts below are also state, and ToXml ignores their properties
      /// when includeState is false. Only some columns have a _N field: Userextid and Userbirthday
      /// do, for example, but Userguid and Userlogin do not.
      /// </summary>
      private short gxTv_SdtUser_Initialized ;
      private short gxTv_SdtUser_Userextid_N ;
      private short gxTv_SdtUser_Userfirstname_N ;
      private short gxTv_SdtUser_Userlastname_N ;
      private short gxTv_SdtUser_Userbirthday_N ;
      private short gxTv_SdtUser_Userphoto_N ;
      private short gxTv_SdtUser_Userurlimage_N ;
      private short gxTv_SdtUser_Userurlprof_N ;
      private short gxTv_SdtUser_Userphone_N ;
      private short gxTv_SdtUser_Useraddress_N ;
      private short gxTv_SdtUser_Useraddress2_N ;
      private short gxTv_SdtUser_Usercity_N ;
      private short gxTv_SdtUser_Userstate_N ;
      private short gxTv_SdtUser_Countryid_N ;
      private short gxTv_SdtUser_Userpostcode_N ;
      private short gxTv_SdtUser_Userlng_N ;
      private short gxTv_SdtUser_Usertimezone_N ;
      private short gxTv_SdtUser_Userblklastdate_N ;
      private short gxTv_SdtUser_Useractkey_N ;
      private short gxTv_SdtUser_Useractdate_N ;
      private short gxTv_SdtUser_Userrecpwdkey_N ;
      private short gxTv_SdtUser_Userrecpwdkeyexp_N ;
      private short gxTv_SdtUser_Userdatelastchgpwd_N ;
      private short gxTv_SdtUser_Userdatelastauth_N ;
      private short gxTv_SdtUser_Userdatareqcompletekey_N ;
      private short gxTv_SdtUser_Usercredate_N ;
      private short gxTv_SdtUser_Usercreuser_N ;
      private short gxTv_SdtUser_Userupddate_N ;
      private short gxTv_SdtUser_Userupduser_N ;
      private short readOk ;
      private short nOutParmCount ;
      private string sTagName ;
      private string sDateCnv ;
      private string sNumToPad ;
      /// <summary>
      /// This is set from Assembly.GetCallingAssembly in the context constructor; the parameterless
      /// constructor leaves it null.
      /// </summary>
      System.Reflection.Assembly constructorCallingAssembly;

      /// <summary>
      /// This is the child level that GetMetadata calls Attribute, holding SdtUser_Attribute items,
      /// and it starts null here. ToXml without state ignores the
      /// gxTpr_Attribute_GxSilentTrnGridCollection property.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtUser_Attribute ))]
      private GxSilentTrnGridCollection gxTv_SdtUser_Attribute=null ;
      /// <summary>
      /// Gives each column's string field "" and each date field DateTime.MinValue, and does the
      /// same for Mode and the _Z fields. Bools stay false, _N shorts stay zero and the Attribute
      /// collection stays null.
      /// </summary>
      public SdtUser( )
      {
         gxTv_SdtUser_Userguid = "";
         gxTv_SdtUser_Usernamespace = "";
         gxTv_SdtUser_Userauttypename = "";
         gxTv_SdtUser_Username = "";
         gxTv_SdtUser_Userlogin = "";
         gxTv_SdtUser_Userextid = "";
         gxTv_SdtUser_Useremail = "";
         gxTv_SdtUser_Userpwd = "";
         gxTv_SdtUser_Userfirstname = "";
         gxTv_SdtUser_Userlastname = "";
         gxTv_SdtUser_Userbirthday = DateTime.MinValue;
         gxTv_SdtUser_Usergender = "";
         gxTv_SdtUser_Userphoto = "";
         gxTv_SdtUser_Userurlimage = "";
         gxTv_SdtUser_Userurlprof = "";
         gxTv_SdtUser_Userphone = "";
         gxTv_SdtUser_Useraddress = "";
         gxTv_SdtUser_Useraddress2 = "";
         gxTv_SdtUser_Usercity = "";
         gxTv_SdtUser_Userstate = "";
         gxTv_SdtUser_Countryid = "";
         gxTv_SdtUser_Userpostcode = "";
         gxTv_SdtUser_Userlng = "";
         gxTv_SdtUser_Usertimezone = "";
         gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
         gxTv_SdtUser_Useractkey = "";
         gxTv_SdtUser_Useractdate = DateTime.MinValue;
         gxTv_SdtUser_Userrecpwdkey = "";
         gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
         gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
         gxTv_SdtUser_Userdatelastauth = DateTime.MinValue;
         gxTv_SdtUser_Userdatareqcompletekey = "";
         gxTv_SdtUser_Usercredate = DateTime.MinValue;
         gxTv_SdtUser_Usercreuser = "";
         gxTv_SdtUser_Userupddate = DateTime.MinValue;
         gxTv_SdtUser_Userupduser = "";
         gxTv_SdtUser_Mode = "";
         gxTv_SdtUser_Userguid_Z = "";
         gxTv_SdtUser_Usernamespace_Z = "";
         gxTv_SdtUser_Userauttypename_Z = "";
         gxTv_SdtUser_Username_Z = "";
         gxTv_SdtUser_Userlogin_Z = "";
         gxTv_SdtUser_Userextid_Z = "";
         gxTv_SdtUser_Useremail_Z = "";
         gxTv_SdtUser_Userpwd_Z = "";
         gxTv_SdtUser_Userfirstname_Z = "";
         gxTv_SdtUser_Userlastname_Z = "";
         gxTv_SdtUser_Userbirthday_Z = DateTime.MinValue;
         gxTv_SdtUser_Usergender_Z = "";
         gxTv_SdtUser_Userurlimage_Z = "";
         gxTv_SdtUser_Userurlprof_Z = "";
         gxTv_SdtUser_Userphone_Z = "";
         gxTv_SdtUser_Useraddress_Z = "";
         gxTv_SdtUser_Useraddress2_Z = "";
         gxTv_SdtUser_Usercity_Z = "";
         gxTv_SdtUser_Userstate_Z = "";
         gxTv_SdtUser_Countryid_Z = "";
         gxTv_SdtUser_Userpostcode_Z = "";
         gxTv_SdtUser_Userlng_Z = "";
         gxTv_SdtUser_Usertimezone_Z = "";
         gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;
         gxTv_SdtUser_Useractkey_Z = "";
         gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userrecpwdkey_Z = "";
         gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
         gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
         gxTv_SdtUser_Userdatelastauth_Z = DateTime.MinValue;
         gxTv_SdtUser_Userdatareqcompletekey_Z = "";
         gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
         gxTv_SdtUser_Usercreuser_Z = "";
         gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userupduser_Z = "";
      }

      /// <summary>
      /// Stores the context first and captures the calling assembly before initialize runs. It does
      /// not chain to the parameterless constructor, so field setup on this path comes only from
      /// initialize and the field declarations.
      /// </summary>
      public SdtUser(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// This table is shared by every instance and is created on the first JsonMap call.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Looks the name up in the shared table and returns the mapped name, or null when the key is
      /// absent, as Hashtable does for a missing key. A null value makes the Hashtable indexer
      /// throw ArgumentNullException. Because mapper is created empty here, a lookup returns null
      /// unless an entry has been added to it.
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
      /// Passes the GUID as the single key value. The one-element array matches the single UserGUID
      /// entry of GetBCKey, so the two shapes must change together.
      /// </summary>
      public void Load( string AV286UserGUID )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {AV286UserGUID});
         return  ;
      }

      /// <summary>
      /// There is one key column, named UserGUID and typed string, in the same position Load
      /// supplies its value.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"UserGUID", typeof(string)}});
      }

      /// <summary>
      /// Copies the transaction's message list into a new Messages.Message collection, keeping the
      /// id, the text and the type of each entry.
      /// </summary>
      public override GeneXus.Utils.IGxCollection GetMessages( )
      {
         short GXPar1 ;
         GeneXus.Utils.IGxCollection msgs ;
         SdtMessages_Message m1 ;
         IGxSilentTrn obj;
         obj = getTransaction();
         // The message list is read 1-based. With ItemCount 3 the loop reads items 1, 2 and 3,
         // then stops when GXPar1 reaches 4. With ItemCount 0 the body never runs and an empty
         // collection is returned.
         GXPar1 = 1;
         msgs = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         GeneXus.Application.msglist msgLst ;
         msgLst = obj.GetMessages();
         while ( ( GXPar1 <= msgLst.ItemCount ) )
         {
            m1 = new SdtMessages_Message(context);
            // The item getters take an int index, so the short counter is widened for each call.
            m1.gxTpr_Id = msgLst.getItemValue((int)GXPar1);
            m1.gxTpr_Description = msgLst.getItemText((int)GXPar1);
            m1.gxTpr_Type = msgLst.getItemType((int)GXPar1);
            msgs.Add(m1, 0);
            GXPar1 = (short)(GXPar1+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Caches serializers for the stateless form, keyed by a (Type, namespace) tuple. Tuples
      /// compare by value, so calls with the same type and namespace find the same entry.
      /// Hashtable.Synchronized makes each single read or write on the table thread-safe.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Returns the object as an XML string. includeHeader controls the XML declaration,
      /// includeState chooses whether the state members and the Attribute grid are written, and
      /// sNameSpace becomes the default namespace of the output.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string doc ;
         XmlSerializer serializer;
         XmlAttributeOverrides overrides;
         XmlAttributes attributes;
         if (!includeState)
         {
            // One shared XmlAttributes with XmlIgnore set is attached to each listed property, so
            // each listed member is left out of the output. Date _Z members are listed under their
            // _Nullable property names, so these strings have to follow the property names
            // whenever either changes.
            overrides = new XmlAttributeOverrides() ;
            attributes = new XmlAttributes() ;
            attributes.XmlIgnore = true;
            overrides.Add(GetType(),"gxTpr_Attribute_GxSilentTrnGridCollection", attributes);
            overrides.Add(GetType(),"gxTpr_Mode", attributes);
            overrides.Add(GetType(),"gxTpr_Initialized", attributes);
            overrides.Add(GetType(),"gxTpr_Userguid_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Usernamespace_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userauttypename_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Username_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userlogin_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userextid_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Useremail_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userpwd_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userfirstname_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userlastname_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userbirthday_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Usergender_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userurlimage_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userurlprof_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userphone_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Useraddress_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Useraddress2_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Usercity_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userstate_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Countryid_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userpostcode_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userlng_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Usertimezone_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Usernotrcvinf_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userisblk_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userblklastdate_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Userisact_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Useractkey_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Useractdate_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Usernotchgpwd_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userchgpwdnexlog_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userpwdnevexp_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userrecpwdkey_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userrecpwdkeyexp_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatelastchgpwd_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatelastauth_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatareqcomplete_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatareqcompletekey_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userisdevice_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userisdlt_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Usercredate_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Usercreuser_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userupddate_Z_Nullable", attributes);
            overrides.Add(GetType(),"gxTpr_Userupduser_Z", attributes);
            overrides.Add(GetType(),"gxTpr_Userextid_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userfirstname_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userlastname_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userbirthday_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userphoto_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userurlimage_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userurlprof_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userphone_N", attributes);
            overrides.Add(GetType(),"gxTpr_Useraddress_N", attributes);
            overrides.Add(GetType(),"gxTpr_Useraddress2_N", attributes);
            overrides.Add(GetType(),"gxTpr_Usercity_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userstate_N", attributes);
            overrides.Add(GetType(),"gxTpr_Countryid_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userpostcode_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userlng_N", attributes);
            overrides.Add(GetType(),"gxTpr_Usertimezone_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userblklastdate_N", attributes);
            overrides.Add(GetType(),"gxTpr_Useractkey_N", attributes);
            overrides.Add(GetType(),"gxTpr_Useractdate_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userrecpwdkey_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userrecpwdkeyexp_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatelastchgpwd_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatelastauth_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userdatareqcompletekey_N", attributes);
            overrides.Add(GetType(),"gxTpr_Usercredate_N", attributes);
            overrides.Add(GetType(),"gxTpr_Usercreuser_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userupddate_N", attributes);
            overrides.Add(GetType(),"gxTpr_Userupduser_N", attributes);
            // This serializer is built with overrides, so it is kept per type and namespace. The
            // state-including branch uses the simpler constructor.
            serializer = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            // The check and the store are separate steps, so concurrent first calls for one key
            // may each build a serializer; the later store is the one kept.
            if (serializer == null)
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = serializer = new XmlSerializer(GetType(), overrides, new Type[0], null, sNameSpace);
         }
         else
         {
            // A new serializer is built on every call that includes state, because this branch
            // does not look in statelessSerializers.
            serializer = new XmlSerializer(GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream() ;
         // With includeHeader false the writer omits the XML declaration, so the result starts
         // directly at the root element.
         XmlWriter writer = XmlWriter.Create( stream, new XmlWriterSettings {OmitXmlDeclaration = !includeHeader});
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize( writer, this, ns);
         // Serializing leaves the stream position after the written bytes. Rewinding to 0 lets
         // ReadToEnd return the whole document instead of an empty string.
         stream.Seek(0,SeekOrigin.Begin);
         StreamReader sr = new StreamReader( stream );
         doc = sr.ReadToEnd();
         stream.Close();
         return doc ;
      }

      /// <summary>
      /// Describes the business component as name/value pairs whose values are JSON-style text.
      /// UserGUID is both the key and the assigned key, there is one child level, Attribute, and
      /// one foreign key on CountryId with an empty FKMap. Insert, update and delete are all
      /// allowed.
      /// </summary>
      public override GeneXus.Utils.GXProperties GetMetadata( )
      {
         GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
         metadata.Set("Name", "User");
         metadata.Set("BT", "User");
         metadata.Set("PK", "[ \"UserGUID\" ]");
         metadata.Set("PKAssigned", "[ \"UserGUID\" ]");
         metadata.Set("Levels", "[ \"Attribute\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"CountryId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

   }

}
