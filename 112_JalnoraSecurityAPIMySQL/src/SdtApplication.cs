/*
 * Holds one Application record keyed by RepId and AppId as a serializable data object: value
 * fields, their _Z and _N companions, a Mode string, an Initialized flag and three child
 * collections. Load, GetMessages and the key description work through the IGxSilentTrn object that
 * getTransaction returns. ToXml turns the object into an XML string, either with every member or,
 * for the stateless form, without the companion, mode and collection members; stateless
 * serializers are cached in a static table shared by all instances. FromXml reverses this by
 * deserializing into a temporary instance and copying each property back onto this one.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [XmlRoot(ElementName="Application")]
   [XmlType(TypeName="Application" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtApplication_Language))]
   [XmlInclude(typeof(SdtApplication_Property))]
   [XmlInclude(typeof(SdtApplication_Numerator))]
   [Serializable]
   public partial class SdtApplication : GxSilentTrnSdt, IRequiresSessionState
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml builds its temporary
      /// instance through it, so that instance has no context and no calling assembly. Strings
      /// start as "" and dates as DateTime.MinValue rather than null; numeric and bool fields keep
      /// their CLR defaults of 0 and false.
      /// </summary>
      public SdtApplication( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplication_Appguid = "";
         gxTv_SdtApplication_Appver = "";
         gxTv_SdtApplication_Appname = "";
         gxTv_SdtApplication_Appdsc = "";
         gxTv_SdtApplication_Appcomname = "";
         gxTv_SdtApplication_Appcopyright = "";
         gxTv_SdtApplication_Appcliid = "";
         gxTv_SdtApplication_Appclisecret = "";
         // DateTime.MinValue is the starting value for each of the three date fields and for their
         // _Z copies.
         gxTv_SdtApplication_Appclirevoked = DateTime.MinValue;
         gxTv_SdtApplication_Appclilocalloginurl = "";
         gxTv_SdtApplication_Appclisitedomain = "";
         gxTv_SdtApplication_Appclisiteurl = "";
         gxTv_SdtApplication_Appcliimageurl = "";
         gxTv_SdtApplication_Appclienckey = "";
         gxTv_SdtApplication_Appcliuserguid = "";
         gxTv_SdtApplication_Appclidefprmguid = "";
         gxTv_SdtApplication_Appcredate = DateTime.MinValue;
         gxTv_SdtApplication_Appcreuser = "";
         gxTv_SdtApplication_Appupddate = DateTime.MinValue;
         gxTv_SdtApplication_Appupduser = "";
         gxTv_SdtApplication_Mode = "";
         gxTv_SdtApplication_Appguid_Z = "";
         gxTv_SdtApplication_Appver_Z = "";
         gxTv_SdtApplication_Appname_Z = "";
         gxTv_SdtApplication_Appdsc_Z = "";
         gxTv_SdtApplication_Appcomname_Z = "";
         gxTv_SdtApplication_Appcopyright_Z = "";
         gxTv_SdtApplication_Appcliid_Z = "";
         gxTv_SdtApplication_Appclisecret_Z = "";
         gxTv_SdtApplication_Appclirevoked_Z = DateTime.MinValue;
         gxTv_SdtApplication_Appclilocalloginurl_Z = "";
         gxTv_SdtApplication_Appclisitedomain_Z = "";
         gxTv_SdtApplication_Appclisiteurl_Z = "";
         gxTv_SdtApplication_Appcliimageurl_Z = "";
         gxTv_SdtApplication_Appclienckey_Z = "";
         gxTv_SdtApplication_Appcliuserguid_Z = "";
         gxTv_SdtApplication_Appclidefprmguid_Z = "";
         gxTv_SdtApplication_Appcredate_Z = DateTime.MinValue;
         gxTv_SdtApplication_Appcreuser_Z = "";
         gxTv_SdtApplication_Appupddate_Z = DateTime.MinValue;
         gxTv_SdtApplication_Appupduser_Z = "";
      }

      /// <summary>
      /// The context is assigned before initialize runs, so it is already in place for that call.
      /// GetCallingAssembly reports the assembly of the method that called this constructor, which
      /// is not necessarily the one that declares this class.
      /// </summary>
      public SdtApplication(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Looks the name up in the static mapper table and creates the table on first use. A
      /// Hashtable indexer returns null for a missing key instead of throwing, so any name without
      /// an entry yields null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value] ;
      }

      /// <summary>
      /// The key values go into the array in the order RepId, AppId, with the same int and long
      /// types that GetBCKey declares. For example, Load(3, 42L) passes {3, 42L}. Nothing is
      /// returned here; the result is left in the transaction object.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV131AppId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV131AppId});
         return  ;
      }

      /// <summary>
      /// Each inner array pairs a key name with its CLR type, in the same order Load uses. A caller
      /// that builds a key from this list must follow that order.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AppId", typeof(long)}}) ;
      }

      /// <summary>
      /// Copies the transaction's messages into a new collection of SdtMessages_Message items.
      /// </summary>
      public override GeneXus.Utils.IGxCollection GetMessages( )
      {
         short gxIndex = 1 ;
         GxObjectCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL") ;
         SdtMessages_Message m1 ;
         IGxSilentTrn obj;
         GeneXus.Application.msglist msglist ;
         obj = getTransaction();
         msglist = obj.GetMessages();
         // The message list is read from index 1 through ItemCount inclusive, so a list with two
         // items is read at 1 and 2. An empty list gives back an empty collection.
         while ( ( gxIndex <= msglist.ItemCount ) )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msglist.getItemValue(gxIndex);
            m1.gxTpr_Description = msglist.getItemText(gxIndex);
            m1.gxTpr_Type = msglist.getItemType(gxIndex);
            // Each item is added with index 0. The collection returned here is new on every call.
            msgs.Add(m1, 0);
            gxIndex = (short)(gxIndex+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Builds the description anew on every call from fixed strings. PK names both key members,
      /// while PKAssigned names only AppId. Levels names three levels, which matches the three
      /// child item types listed in the class attributes.
      /// </summary>
      public override GeneXus.Utils.GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties() ;
         metadata.Set("Name", "Application");
         metadata.Set("BT", "Application");
         metadata.Set("PK", "[ \"RepId\",\"AppId\" ]");
         metadata.Set("PKAssigned", "[ \"AppId\" ]");
         metadata.Set("Levels", "[ \"Language\",\"Numerator\",\"Property\" ]");
         // FKList is a JSON string: a list of key sets, each with an FKMap list of name pairs,
         // some of them empty.
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[ \"AppBaseAppId-AppId\" ] },{ \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[ \"AppParAppId-AppId\" ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppEnvId\" ],\"FKMap\":[ \"AppCurEnvId-AppEnvId\" ] },{ \"FK\":[ \"RepId\",\"AppTypeId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Keyed by Tuple.Create(type, namespace). Tuple compares by value, so a later call with the
      /// same type and namespace finds the same entry. The cache matters because XmlSerializer
      /// instances built with attribute overrides are not cached by the framework, and each one
      /// generates a new serialization assembly. Hashtable.Synchronized wraps every single read and
      /// write in a lock.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// With includeState false, the cached serializer skips the members listed below. With
      /// includeState true, a plain serializer writes every public member. The includeHeader flag
      /// only controls the XML declaration, through the writer settings.
      /// </summary>
      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXml ;
         XmlSerializer oS ;
         XmlAttributeOverrides overrides ;
         XmlAttributes attrs ;
         if ( ! includeState )
         {
            // One XmlAttributes instance with XmlIgnore set is shared by every override entry.
            // Each entry names a public member; a name that no member of the type has would make
            // the XmlSerializer constructor throw.
            overrides = new XmlAttributeOverrides();
            attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            // The three child collection members are dropped in the stateless form, as are Mode
            // and Initialized.
            overrides.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", attrs);
            overrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", attrs);
            overrides.Add(this.GetType(), "gxTpr_Num_GxSilentTrnGridCollection", attrs);
            overrides.Add(this.GetType(), "gxTpr_Mode", attrs);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attrs);
            // Every _Z member is skipped from here on. The three dates use their _Nullable
            // members, which are the ones the serializer writes.
            overrides.Add(this.GetType(), "gxTpr_Repid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appguid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appver_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appname_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appdsc_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcurenvid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcurenvorder_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcomname_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcopyright_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appparappid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appbaseappid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appretmnuoptwithoutprm_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appaccessreqprm_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Apporder_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appisbaseapplication_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisecret_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliaccessuniquebyuser_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclirevoked_Z_Nullable", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowremoteauth_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowgetuserroles_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowgetuseradditionaldata_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclilocalloginurl_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisitedomain_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisiteurl_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliimageurl_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclienckey_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliuserguid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliautoreganomymoususer_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclidefprmguid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Apptype_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Apptypeid_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcredate_Z_Nullable", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcreuser_Z", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appupddate_Z_Nullable", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appupduser_Z", attrs);
            // Every _N flag is also skipped, so stateless XML carries only the value members.
            overrides.Add(this.GetType(), "gxTpr_Appname_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appdsc_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcurenvid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcurenvorder_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcomname_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcopyright_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appparappid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appbaseappid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisecret_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclirevoked_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowremoteauth_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowgetuserroles_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliallowgetuseradditionaldata_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclilocalloginurl_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisitedomain_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclisiteurl_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliimageurl_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcliuserguid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appclidefprmguid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Apptypeid_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcredate_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appcreuser_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appupddate_N", attrs);
            overrides.Add(this.GetType(), "gxTpr_Appupduser_N", attrs);
            // The override list built above is used only when the cache has no serializer for this
            // type and namespace yet. On later calls it is rebuilt and then thrown away.
            oS = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( oS == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = oS = new XmlSerializer( this.GetType(), overrides, new Type[] {}, null, sNameSpace);
         }
         else
         {
            // The (Type, string) constructor is one the framework caches by itself, so building it
            // on every call does not add assemblies.
            oS = new XmlSerializer( this.GetType(), sNameSpace);
         }
         MemoryStream oStream = new MemoryStream();
         // OmitXmlDeclaration is the negation of includeHeader, so passing false leaves out the
         // <?xml ...?> line.
         XmlWriter oWriter = XmlWriter.Create(oStream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration = !includeHeader});
         XmlSerializerNamespaces oSN = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes elements use that namespace as the
         // default, with no prefix written.
         oSN.Add("", sNameSpace);
         oS.Serialize( oWriter, this, oSN );
         // The stream must be rewound after writing. Otherwise the position sits at the end, and
         // ReadToEnd returns an empty string.
         oStream.Seek(0, SeekOrigin.Begin);
         StreamReader oReader = new StreamReader(oStream);
         sXml = oReader.ReadToEnd();
         oStream.Close() ;
         return sXml ;
      }

      /// <summary>
      /// A string that is empty or only whitespace leaves the object unchanged. A null s throws at
      /// Trim. The name argument is not read here.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( StringUtil.StrCmp(s.Trim(), "") == 0 )
         {
            return  ;
         }
         SdtApplication obj;
         // The namespace is fixed to "jalnora.security", the same namespace the class XmlType
         // declares. XML written by ToXml under a different sNameSpace will not match it.
         XmlSerializer oS = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader oStream = new StringReader( s );
         // Deserialize throws if the XML is malformed or its root is not an Application element in
         // this namespace. No property has been copied at that point, so this object stays as it
         // was.
         obj = (SdtApplication)(oS.Deserialize(oStream));
         oStream.Close();
         // Values are copied through the gxTpr_ properties rather than the fields, in this order:
         // keys first, then data, the child collections, the audit members, Mode and Initialized,
         // and finally the _Z and _N members.
         this.gxTpr_Repid = obj.gxTpr_Repid ;
         this.gxTpr_Appid = obj.gxTpr_Appid ;
         this.gxTpr_Appguid = obj.gxTpr_Appguid ;
         this.gxTpr_Appver = obj.gxTpr_Appver ;
         this.gxTpr_Appname = obj.gxTpr_Appname ;
         this.gxTpr_Appdsc = obj.gxTpr_Appdsc ;
         this.gxTpr_Appcurenvid = obj.gxTpr_Appcurenvid ;
         this.gxTpr_Appcurenvorder = obj.gxTpr_Appcurenvorder ;
         this.gxTpr_Appcomname = obj.gxTpr_Appcomname ;
         this.gxTpr_Appcopyright = obj.gxTpr_Appcopyright ;
         this.gxTpr_Appparappid = obj.gxTpr_Appparappid ;
         this.gxTpr_Appbaseappid = obj.gxTpr_Appbaseappid ;
         this.gxTpr_Appretmnuoptwithoutprm = obj.gxTpr_Appretmnuoptwithoutprm ;
         this.gxTpr_Appaccessreqprm = obj.gxTpr_Appaccessreqprm ;
         this.gxTpr_Apporder = obj.gxTpr_Apporder ;
         this.gxTpr_Appisbaseapplication = obj.gxTpr_Appisbaseapplication ;
         this.gxTpr_Appcliid = obj.gxTpr_Appcliid ;
         this.gxTpr_Appclisecret = obj.gxTpr_Appclisecret ;
         this.gxTpr_Appcliaccessuniquebyuser = obj.gxTpr_Appcliaccessuniquebyuser ;
         this.gxTpr_Appclirevoked = obj.gxTpr_Appclirevoked ;
         this.gxTpr_Appcliallowremoteauth = obj.gxTpr_Appcliallowremoteauth ;
         this.gxTpr_Appcliallowgetuserroles = obj.gxTpr_Appcliallowgetuserroles ;
         this.gxTpr_Appcliallowgetuseradditionaldata = obj.gxTpr_Appcliallowgetuseradditionaldata ;
         this.gxTpr_Appclilocalloginurl = obj.gxTpr_Appclilocalloginurl ;
         this.gxTpr_Appclisitedomain = obj.gxTpr_Appclisitedomain ;
         this.gxTpr_Appclisiteurl = obj.gxTpr_Appclisiteurl ;
         this.gxTpr_Appcliimageurl = obj.gxTpr_Appcliimageurl ;
         this.gxTpr_Appclienckey = obj.gxTpr_Appclienckey ;
         this.gxTpr_Appcliuserguid = obj.gxTpr_Appcliuserguid ;
         this.gxTpr_Appcliautoreganomymoususer = obj.gxTpr_Appcliautoreganomymoususer ;
         this.gxTpr_Appclidefprmguid = obj.gxTpr_Appclidefprmguid ;
         this.gxTpr_Apptype = obj.gxTpr_Apptype ;
         this.gxTpr_Apptypeid = obj.gxTpr_Apptypeid ;
         // The child collections are taken from the temporary instance just like the scalar
         // members.
         this.gxTpr_Lng = obj.gxTpr_Lng ;
         this.gxTpr_Prop = obj.gxTpr_Prop ;
         this.gxTpr_Num = obj.gxTpr_Num ;
         this.gxTpr_Appcredate = obj.gxTpr_Appcredate ;
         this.gxTpr_Appcreuser = obj.gxTpr_Appcreuser ;
         this.gxTpr_Appupddate = obj.gxTpr_Appupddate ;
         this.gxTpr_Appupduser = obj.gxTpr_Appupduser ;
         // Mode and Initialized are also restored. When the XML came from ToXml with includeState
         // false, these elements are missing, so they take the temporary instance's defaults.
         this.gxTpr_Mode = obj.gxTpr_Mode ;
         this.gxTpr_Initialized = obj.gxTpr_Initialized ;
         // Stateless XML has no _Z elements, so these copies take what the parameterless
         // constructor left in the temporary instance. That means "" for strings,
         // DateTime.MinValue for dates, 0 for numbers and false for bools, whatever values this
         // object held before.
         this.gxTpr_Repid_Z = obj.gxTpr_Repid_Z ;
         this.gxTpr_Appid_Z = obj.gxTpr_Appid_Z ;
         this.gxTpr_Appguid_Z = obj.gxTpr_Appguid_Z ;
         this.gxTpr_Appver_Z = obj.gxTpr_Appver_Z ;
         this.gxTpr_Appname_Z = obj.gxTpr_Appname_Z ;
         this.gxTpr_Appdsc_Z = obj.gxTpr_Appdsc_Z ;
         this.gxTpr_Appcurenvid_Z = obj.gxTpr_Appcurenvid_Z ;
         this.gxTpr_Appcurenvorder_Z = obj.gxTpr_Appcurenvorder_Z ;
         this.gxTpr_Appcomname_Z = obj.gxTpr_Appcomname_Z ;
         this.gxTpr_Appcopyright_Z = obj.gxTpr_Appcopyright_Z ;
         this.gxTpr_Appparappid_Z = obj.gxTpr_Appparappid_Z ;
         this.gxTpr_Appbaseappid_Z = obj.gxTpr_Appbaseappid_Z ;
         this.gxTpr_Appretmnuoptwithoutprm_Z = obj.gxTpr_Appretmnuoptwithoutprm_Z ;
         this.gxTpr_Appaccessreqprm_Z = obj.gxTpr_Appaccessreqprm_Z ;
         this.gxTpr_Apporder_Z = obj.gxTpr_Apporder_Z ;
         this.gxTpr_Appisbaseapplication_Z = obj.gxTpr_Appisbaseapplication_Z ;
         this.gxTpr_Appcliid_Z = obj.gxTpr_Appcliid_Z ;
         this.gxTpr_Appclisecret_Z = obj.gxTpr_Appclisecret_Z ;
         this.gxTpr_Appcliaccessuniquebyuser_Z = obj.gxTpr_Appcliaccessuniquebyuser_Z ;
         this.gxTpr_Appclirevoked_Z = obj.gxTpr_Appclirevoked_Z ;
         this.gxTpr_Appcliallowremoteauth_Z = obj.gxTpr_Appcliallowremoteauth_Z ;
         this.gxTpr_Appcliallowgetuserroles_Z = obj.gxTpr_Appcliallowgetuserroles_Z ;
         this.gxTpr_Appcliallowgetuseradditionaldata_Z = obj.gxTpr_Appcliallowgetuseradditionaldata_Z ;
         this.gxTpr_Appclilocalloginurl_Z = obj.gxTpr_Appclilocalloginurl_Z ;
         this.gxTpr_Appclisitedomain_Z = obj.gxTpr_Appclisitedomain_Z ;
         this.gxTpr_Appclisiteurl_Z = obj.gxTpr_Appclisiteurl_Z ;
         this.gxTpr_Appcliimageurl_Z = obj.gxTpr_Appcliimageurl_Z ;
         this.gxTpr_Appclienckey_Z = obj.gxTpr_Appclienckey_Z ;
         this.gxTpr_Appcliuserguid_Z = obj.gxTpr_Appcliuserguid_Z ;
         this.gxTpr_Appcliautoreganomymoususer_Z = obj.gxTpr_Appcliautoreganomymoususer_Z ;
         this.gxTpr_Appclidefprmguid_Z = obj.gxTpr_Appclidefprmguid_Z ;
         this.gxTpr_Apptype_Z = obj.gxTpr_Apptype_Z ;
         this.gxTpr_Apptypeid_Z = obj.gxTpr_Apptypeid_Z ;
         this.gxTpr_Appcredate_Z = obj.gxTpr_Appcredate_Z ;
         this.gxTpr_Appcreuser_Z = obj.gxTpr_Appcreuser_Z ;
         this.gxTpr_Appupddate_Z = obj.gxTpr_Appupddate_Z ;
         this.gxTpr_Appupduser_Z = obj.gxTpr_Appupduser_Z ;
         // In the same way, stateless XML gives every _N flag the value 0, because the temporary
         // instance never sets them.
         this.gxTpr_Appname_N = obj.gxTpr_Appname_N ;
         this.gxTpr_Appdsc_N = obj.gxTpr_Appdsc_N ;
         this.gxTpr_Appcurenvid_N = obj.gxTpr_Appcurenvid_N ;
         this.gxTpr_Appcurenvorder_N = obj.gxTpr_Appcurenvorder_N ;
         this.gxTpr_Appcomname_N = obj.gxTpr_Appcomname_N ;
         this.gxTpr_Appcopyright_N = obj.gxTpr_Appcopyright_N ;
         this.gxTpr_Appparappid_N = obj.gxTpr_Appparappid_N ;
         this.gxTpr_Appbaseappid_N = obj.gxTpr_Appbaseappid_N ;
         this.gxTpr_Appcliid_N = obj.gxTpr_Appcliid_N ;
         this.gxTpr_Appclisecret_N = obj.gxTpr_Appclisecret_N ;
         this.gxTpr_Appclirevoked_N = obj.gxTpr_Appclirevoked_N ;
         this.gxTpr_Appcliallowremoteauth_N = obj.gxTpr_Appcliallowremoteauth_N ;
         this.gxTpr_Appcliallowgetuserroles_N = obj.gxTpr_Appcliallowgetuserroles_N ;
         this.gxTpr_Appcliallowgetuseradditionaldata_N = obj.gxTpr_Appcliallowgetuseradditionaldata_N ;
         this.gxTpr_Appclilocalloginurl_N = obj.gxTpr_Appclilocalloginurl_N ;
         this.gxTpr_Appclisitedomain_N = obj.gxTpr_Appclisitedomain_N ;
         this.gxTpr_Appclisiteurl_N = obj.gxTpr_Appclisiteurl_N ;
         this.gxTpr_Appcliimageurl_N = obj.gxTpr_Appcliimageurl_N ;
         this.gxTpr_Appcliuserguid_N = obj.gxTpr_Appcliuserguid_N ;
         this.gxTpr_Appclidefprmguid_N = obj.gxTpr_Appclidefprmguid_N ;
         this.gxTpr_Apptypeid_N = obj.gxTpr_Apptypeid_N ;
         this.gxTpr_Appcredate_N = obj.gxTpr_Appcredate_N ;
         this.gxTpr_Appcreuser_N = obj.gxTpr_Appcreuser_N ;
         this.gxTpr_Appupddate_N = obj.gxTpr_Appupddate_N ;
         this.gxTpr_Appupduser_N = obj.gxTpr_Appupduser_N ;
      }

      /// <summary>
      /// This table is static, so every instance and thread shares it. It starts null and is
      /// created by the first JsonMap call.
      /// </summary>
      private static Hashtable mapper ;
      /// <summary>
      /// These flags are short, not bool, while the members that are bool are declared further
      /// down.
      /// </summary>
      short gxTv_SdtApplication_Apptype ;
      short gxTv_SdtApplication_Initialized ;
      short gxTv_SdtApplication_Apptype_Z ;
      /// <summary>
      /// _N flags exist only for some members; RepId, AppId, Appguid, Appver and the bool members
      /// have none.
      /// </summary>
      short gxTv_SdtApplication_Appname_N ;
      short gxTv_SdtApplication_Appdsc_N ;
      short gxTv_SdtApplication_Appcurenvid_N ;
      short gxTv_SdtApplication_Appcurenvorder_N ;
      short gxTv_SdtApplication_Appcomname_N ;
      short gxTv_SdtApplication_Appcopyright_N ;
      short gxTv_SdtApplication_Appparappid_N ;
      short gxTv_SdtApplication_Appbaseappid_N ;
      short gxTv_SdtApplication_Appcliid_N ;
      short gxTv_SdtApplication_Appclisecret_N ;
      short gxTv_SdtApplication_Appclirevoked_N ;
      short gxTv_SdtApplication_Appcliallowremoteauth_N ;
      short gxTv_SdtApplication_Appcliallowgetuserroles_N ;
      short gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N ;
      short gxTv_SdtApplication_Appclilocalloginurl_N ;
      short gxTv_SdtApplication_Appclisitedomain_N ;
      short gxTv_SdtApplication_Appclisiteurl_N ;
      short gxTv_SdtApplication_Appcliimageurl_N ;
      short gxTv_SdtApplication_Appcliuserguid_N ;
      short gxTv_SdtApplication_Appclidefprmguid_N ;
      short gxTv_SdtApplication_Apptypeid_N ;
      short gxTv_SdtApplication_Appcredate_N ;
      short gxTv_SdtApplication_Appcreuser_N ;
      short gxTv_SdtApplication_Appupddate_N ;
      short gxTv_SdtApplication_Appupduser_N ;
      short readOk ;
      short nOutParmCount ;
      /// <summary>
      /// RepId is an int and AppId a long here, matching the types GetBCKey reports and the casts
      /// Load applies.
      /// </summary>
      int gxTv_SdtApplication_Repid ;
      int gxTv_SdtApplication_Appcurenvorder ;
      int gxTv_SdtApplication_Apporder ;
      int gxTv_SdtApplication_Repid_Z ;
      int gxTv_SdtApplication_Appcurenvorder_Z ;
      int gxTv_SdtApplication_Apporder_Z ;
      long gxTv_SdtApplication_Appid ;
      long gxTv_SdtApplication_Appcurenvid ;
      long gxTv_SdtApplication_Appparappid ;
      long gxTv_SdtApplication_Appbaseappid ;
      long gxTv_SdtApplication_Apptypeid ;
      long gxTv_SdtApplication_Appid_Z ;
      long gxTv_SdtApplication_Appcurenvid_Z ;
      long gxTv_SdtApplication_Appparappid_Z ;
      long gxTv_SdtApplication_Appbaseappid_Z ;
      long gxTv_SdtApplication_Apptypeid_Z ;
      /// <summary>
      /// The parameterless constructor starts these strings at "", but sTagName, sDateCnv and
      /// sNumToPad below are left null.
      /// </summary>
      string gxTv_SdtApplication_Appguid ;
      string gxTv_SdtApplication_Appver ;
      string gxTv_SdtApplication_Appname ;
      string gxTv_SdtApplication_Appdsc ;
      string gxTv_SdtApplication_Appcomname ;
      string gxTv_SdtApplication_Appcopyright ;
      string gxTv_SdtApplication_Appcliid ;
      string gxTv_SdtApplication_Appclisecret ;
      string gxTv_SdtApplication_Appclienckey ;
      string gxTv_SdtApplication_Appcliuserguid ;
      string gxTv_SdtApplication_Appclidefprmguid ;
      string gxTv_SdtApplication_Mode ;
      string gxTv_SdtApplication_Appguid_Z ;
      string gxTv_SdtApplication_Appver_Z ;
      string gxTv_SdtApplication_Appname_Z ;
      string gxTv_SdtApplication_Appdsc_Z ;
      string gxTv_SdtApplication_Appcomname_Z ;
      string gxTv_SdtApplication_Appcopyright_Z ;
      string gxTv_SdtApplication_Appcliid_Z ;
      string gxTv_SdtApplication_Appclisecret_Z ;
      string gxTv_SdtApplication_Appclienckey_Z ;
      string gxTv_SdtApplication_Appcliuserguid_Z ;
      string gxTv_SdtApplication_Appclidefprmguid_Z ;
      string sTagName ;
      string sDateCnv ;
      string sNumToPad ;
      /// <summary>
      /// Each of these three dates has a _Nullable counterpart in the override list, which is what
      /// ToXml skips for the _Z copies.
      /// </summary>
      DateTime gxTv_SdtApplication_Appclirevoked ;
      DateTime gxTv_SdtApplication_Appcredate ;
      DateTime gxTv_SdtApplication_Appupddate ;
      DateTime gxTv_SdtApplication_Appclirevoked_Z ;
      DateTime gxTv_SdtApplication_Appcredate_Z ;
      DateTime gxTv_SdtApplication_Appupddate_Z ;
      DateTime datetime_STZ ;
      /// <summary>
      /// The bool members and their _Z copies start false under both constructors, since neither
      /// one assigns them.
      /// </summary>
      bool gxTv_SdtApplication_Appretmnuoptwithoutprm ;
      bool gxTv_SdtApplication_Appaccessreqprm ;
      bool gxTv_SdtApplication_Appisbaseapplication ;
      bool gxTv_SdtApplication_Appcliaccessuniquebyuser ;
      bool gxTv_SdtApplication_Appcliallowremoteauth ;
      bool gxTv_SdtApplication_Appcliallowgetuserroles ;
      bool gxTv_SdtApplication_Appcliallowgetuseradditionaldata ;
      bool gxTv_SdtApplication_Appcliautoreganomymoususer ;
      bool gxTv_SdtApplication_Appretmnuoptwithoutprm_Z ;
      bool gxTv_SdtApplication_Appaccessreqprm_Z ;
      bool gxTv_SdtApplication_Appisbaseapplication_Z ;
      bool gxTv_SdtApplication_Appcliaccessuniquebyuser_Z ;
      bool gxTv_SdtApplication_Appcliallowremoteauth_Z ;
      bool gxTv_SdtApplication_Appcliallowgetuserroles_Z ;
      bool gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z ;
      bool gxTv_SdtApplication_Appcliautoreganomymoususer_Z ;
      string gxTv_SdtApplication_Appclilocalloginurl ;
      string gxTv_SdtApplication_Appclisitedomain ;
      string gxTv_SdtApplication_Appclisiteurl ;
      string gxTv_SdtApplication_Appcliimageurl ;
      string gxTv_SdtApplication_Appcreuser ;
      string gxTv_SdtApplication_Appupduser ;
      string gxTv_SdtApplication_Appclilocalloginurl_Z ;
      string gxTv_SdtApplication_Appclisitedomain_Z ;
      string gxTv_SdtApplication_Appclisiteurl_Z ;
      string gxTv_SdtApplication_Appcliimageurl_Z ;
      string gxTv_SdtApplication_Appcreuser_Z ;
      string gxTv_SdtApplication_Appupduser_Z ;
      /// <summary>
      /// The ObjectCollection attribute names the item type of each collection, and the same three
      /// types appear in the XmlInclude attributes on the class so that XmlSerializer knows them.
      /// All three fields start null.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtApplication_Language ))]
      GxSilentTrnGridCollection gxTv_SdtApplication_Lng=null ;
      [ObjectCollection(ItemType=typeof( SdtApplication_Property ))]
      GxSilentTrnGridCollection gxTv_SdtApplication_Prop=null ;
      [ObjectCollection(ItemType=typeof( SdtApplication_Numerator ))]
      GxSilentTrnGridCollection gxTv_SdtApplication_Num=null ;
      /// <summary>
      /// Set only by the IGxContext constructor, so it stays null after the parameterless
      /// constructor or after deserialization.
      /// </summary>
      Assembly constructorCallingAssembly ;
   }
}
