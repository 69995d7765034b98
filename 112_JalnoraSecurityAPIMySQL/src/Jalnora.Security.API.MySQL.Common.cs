/*
 * Defines a serializable authorization request made of a user, a role list, an application and a
 * permission. It also defines the application sub-record and a data-contract wrapper used for
 * REST. The container and the application record each convert to and from XML in two ways, through
 * XmlSerializer (ToXml/FromXml) and through the GeneXus reader and writer (readxml/writexml), and
 * each can also write itself to JSON (ToJSON). The container's child objects are created lazily by
 * their property getters, so reading a property turns a null member into an empty one. writexml
 * and ToJSON emit only members that are non-null. The REST wrapper holds one container and builds
 * a per-member wrapper object on every get.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.IO;
using System.Web.Services;
using System.Xml;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.HttpHandlerFactory;
using GeneXus.Http.Client;
using System.Net.Security;
using GeneXus;
using System.Runtime.Serialization;
using GeneXus.Procedure;
using GeneXus.Metadata;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Root request container. The XmlInclude list lets XmlSerializer handle the child types. The
   /// four member fields start null and stay null until a getter, a setter or readxml fills them.
   /// </summary>
   [XmlRoot(ElementName="GAMExternalAuthorization_v10InSDT")]
   [XmlType(TypeName="GAMExternalAuthorization_v10InSDT", Namespace="jalnora.security" )]
   [Serializable]
   [XmlInclude(typeof(SdtSessionRoleSDT))]
   [XmlInclude(typeof(SdtGAMExternalAuthorization_v10InSDT_User))]
   [XmlInclude(typeof(SdtGAMExternalAuthorization_v10InSDT_Application))]
   [XmlInclude(typeof(SdtGAMExternalAuthorization_v10InSDT_Permission))]
   [System.ServiceModel.XmlSerializerFormat]
   public class SdtGAMExternalAuthorization_v10InSDT : GxUserType
   {
      /// <summary>
      /// Parameterless constructor used by serializers. It does not assign context, so children
      /// later created through the getters are built with whatever context holds at that time.
      /// </summary>
      public SdtGAMExternalAuthorization_v10InSDT( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = null;
         gxTv_SdtGAMExternalAuthorization_v10InSDT_User = null;
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application = null;
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission = null;
      }

      /// <summary>
      /// Normal constructor. It stores the context that every lazily created child and the Roles
      /// collection receive, then runs initialize.
      /// </summary>
      public SdtGAMExternalAuthorization_v10InSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Shared by all instances of this class and created empty on the first JsonMap call. Nothing
      /// in this class adds entries to it.
      /// </summary>
      static Hashtable mapper;
      /// <summary>
      /// Looks the name up in the shared table. With the table empty, the lookup yields the
      /// Hashtable result for a missing key, which is null, for every name.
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
      /// Serializes the whole object with XmlSerializer into a memory stream, then reads it back as
      /// a string. The namespace is registered with an empty prefix so it becomes the default
      /// xmlns. Passing includeHeader as false drops the XML declaration.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);

         MemoryStream stream = new MemoryStream();
      	XmlWriter writer = XmlWriter.Create(stream , new XmlWriterSettings(){OmitXmlDeclaration=!includeHeader});

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns );
         // Rewinding is needed because serializing leaves the stream position at the end, and
         // reading from there would return an empty string.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         string xml = sr.ReadToEnd();
         stream.Close();

         return xml ;

      }

      /// <summary>
      /// Blank or whitespace-only input returns without touching the object. Otherwise a temporary
      /// instance is deserialized, and its four members are copied onto this one through that
      /// instance's getters. A member missing from the input therefore arrives here as a new empty
      /// object rather than null.
      /// </summary>
      public override void FromXml(string s, string  name)
      {
         if ( s.Trim().Length == 0)
            return;

         // The namespace is fixed to jalnora.security whatever the name argument is, so input in
         // another namespace does not map onto these members.
         XmlSerializer serializer = new XmlSerializer(this.GetType() , "jalnora.security");
         StringReader reader = new StringReader(s);
         SdtGAMExternalAuthorization_v10InSDT sdt;
         sdt = (SdtGAMExternalAuthorization_v10InSDT) serializer.Deserialize(reader);
         // This object is updated in place, so any reference already held to it sees the new
         // members.
         SdtGAMExternalAuthorization_v10InSDT deserializedSdt = this;
         deserializedSdt.gxTpr_User = sdt.gxTpr_User;

         reader.Close();

         deserializedSdt.gxTpr_Roles = sdt.gxTpr_Roles;

         deserializedSdt.gxTpr_Application = sdt.gxTpr_Application;

         deserializedSdt.gxTpr_Permission = sdt.gxTpr_Permission;

      }

      /// <summary>
      /// Reads the element at the reader's position, keeping its name in sTagName. When the element
      /// has content, the loop advances until it reaches a node with that same name whose NodeType
      /// is not 1, or until a read returns zero or less. The four if blocks are not exclusive:
      /// after one block consumes its child and reads on, a later block can match the next sibling
      /// in the same pass. An element without content returns 1 and leaves the members unchanged.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string  sName )
      {

         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "User") )
               {
                  if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User == null )
                  {
                     gxTv_SdtGAMExternalAuthorization_v10InSDT_User = new SdtGAMExternalAuthorization_v10InSDT_User(context);
                  }
                  // The User reader is called only when the element has content or attributes. An
                  // empty User element still leaves a new empty User in place.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_SdtGAMExternalAuthorization_v10InSDT_User.readxml(oReader, "User");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Roles") )
               {
                  if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles == null )
                  {
                     gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = new GxObjectCollection( context, "SessionRoleSDT", "jalnora.security", "SdtSessionRoleSDT", "Jalnora.Security.API.MySQL");
                  }
                  // Unlike User, attributes alone do not trigger a read, so an empty Roles element
                  // leaves an empty collection. Collection items are read from Item elements.
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = ((GxObjectCollection)gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles).readxmlcollection(oReader, "Roles", "Item");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Application") )
               {
                  if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application == null )
                  {
                     gxTv_SdtGAMExternalAuthorization_v10InSDT_Application = new SdtGAMExternalAuthorization_v10InSDT_Application(context);
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_SdtGAMExternalAuthorization_v10InSDT_Application.readxml(oReader, "Application");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Permission") )
               {
                  if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission == null )
                  {
                     gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission = new SdtGAMExternalAuthorization_v10InSDT_Permission(context);
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     GXSoapError = gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission.readxml(oReader, "Permission");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount numbers the passes through the loop. If no block read anything
               // successfully in a pass, the raw XML is appended to the context's SOAP error text
               // and the result becomes minus the pass number. For example, an unknown element met
               // on the third pass gives -3, which also ends the loop.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Writes with state included. The overload below does the work.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string  sName, string  sNameSpace)
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }
   
      /// <summary>
      /// Writes the start element and, if needed, an xmlns attribute. It then writes each non-null
      /// member in the fixed order User, Roles, Application, Permission, followed by the end
      /// element.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string  sName, string  sNameSpace , bool sIncludeState )
      {

         // An empty or blank name or namespace falls back to the type's own element name and
         // jalnora.security.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMExternalAuthorization_v10InSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten-character marker [*:nosend] gets no xmlns
         // attribute. The marker is then stripped so the comparisons below see the bare name; for
         // example, [*:nosend]jalnora.security becomes jalnora.security.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User != null )
         {
            String sNameSpace1;
            // When the parent already declared jalnora.security, the children receive the marked
            // form so they do not repeat the same xmlns. Under any other parent namespace, each
            // child declares jalnora.security itself.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtGAMExternalAuthorization_v10InSDT_User.writexml(oWriter, "User", sNameSpace1);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles != null )
         {
            String sNameSpace1;
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            // Roles is written as a collection whose items are Item elements, and the same
            // namespace choice applies to the wrapper and to each item.
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles.writexmlcollection(oWriter, "Roles", sNameSpace1, "Item", sNameSpace1);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application != null )
         {
            String sNameSpace1;
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Application.writexml(oWriter, "Application", sNameSpace1);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission != null )
         {
            String sNameSpace1;
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission.writexml(oWriter, "Permission", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

       /// <summary>
       /// Adds only non-null members. A member touched through its getter therefore appears as an
       /// empty object, and a member cleared with SetNull is left out.
       /// </summary>
       public override void ToJSON(bool includeState)
      {
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User != null )
         {
            AddObjectProperty("User", gxTv_SdtGAMExternalAuthorization_v10InSDT_User, false);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles != null )
         {
            AddObjectProperty("Roles", gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles, false);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application != null )
         {
            AddObjectProperty("Application", gxTv_SdtGAMExternalAuthorization_v10InSDT_Application, false);
         }
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission != null )
         {
            AddObjectProperty("Permission", gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission, false);
         }
         return  ;
      }

      /// <summary>
      /// The getter creates an empty User with this object's context on first access. The setter
      /// stores the given reference, including null, which IsNull then reports.
      /// </summary>
      [SoapElement(ElementName="User" )]
      [XmlElement(ElementName="User"   )]
      public SdtGAMExternalAuthorization_v10InSDT_User gxTpr_User
      {
         get {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_User = new SdtGAMExternalAuthorization_v10InSDT_User(context);
            }
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_User;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_User = value;
         }

      }

      /// <summary>
      /// The cleared state lasts only until the next get of gxTpr_User, which creates a new empty
      /// User.
      /// </summary>
      public void gxTv_SdtGAMExternalAuthorization_v10InSDT_User_SetNull( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_User = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly, so unlike the getter it never creates a User.
      /// </summary>
      public bool gxTv_SdtGAMExternalAuthorization_v10InSDT_User_IsNull( )
      {
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User == null )
         {
            return true ;
         }
         return false ;
      }


      /// <summary>
      /// XmlSerializer view of Roles. Items are accepted under the name SessionRoleSDT, mapped to
      /// the nested subclass, or under the name Item. The getter casts the stored value, so a
      /// collection assigned through gxTpr_Roles must be a GxObjectCollection for this view to
      /// work.
      /// </summary>
      [SoapElement(ElementName="Roles" )]
      [XmlArray(ElementName="Roles"  )]
      [XmlArrayItemAttribute(Type=typeof( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles_SdtSessionRoleSDT_80compatibility ), ElementName="SessionRoleSDT"  , Namespace = "jalnora.security"  , IsNullable=false)]
      [XmlArrayItemAttribute(Type=typeof( SdtSessionRoleSDT ), ElementName="Item"  , Namespace = "jalnora.security"  , IsNullable=false)]
      public GxObjectCollection gxTpr_Roles_GxObjectCollection
      {
         get {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = new GxObjectCollection( context, "SessionRoleSDT", "jalnora.security", "SdtSessionRoleSDT", "Jalnora.Security.API.MySQL");
            }
            return (GxObjectCollection)gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles; ;
         }

         set {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = new GxObjectCollection( context, "SessionRoleSDT", "jalnora.security", "SdtSessionRoleSDT", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = value;
         }

      }

      /// <summary>
      /// Main Roles accessor, hidden from XML and SOAP so that only the collection view above is
      /// serialized. On first access the getter creates an empty SessionRoleSDT collection bound to
      /// this context.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Roles
      {
         get {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = new GxObjectCollection( context, "SessionRoleSDT", "jalnora.security", "SdtSessionRoleSDT", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = value;
         }

      }

      /// <summary>
      /// As with User, a later get of gxTpr_Roles replaces the cleared field with a new empty
      /// collection.
      /// </summary>
      public void gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles_SetNull( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles = null;
         return  ;
      }

      public bool gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles_IsNull( )
      {
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles == null )
         {
            return true ;
         }
         return false ;
      }


      /// <summary>
      /// Same lazy creation as gxTpr_User. A get never returns null, while a set may store null.
      /// </summary>
      [SoapElement(ElementName="Application" )]
      [XmlElement(ElementName="Application"   )]
      public SdtGAMExternalAuthorization_v10InSDT_Application gxTpr_Application
      {
         get {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_Application = new SdtGAMExternalAuthorization_v10InSDT_Application(context);
            }
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Application;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Application = value;
         }

      }

      public void gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_SetNull( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application = null;
         return  ;
      }

      public bool gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_IsNull( )
      {
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application == null )
         {
            return true ;
         }
         return false ;
      }


      /// <summary>
      /// Same lazy creation as gxTpr_User, applied to the Permission member.
      /// </summary>
      [SoapElement(ElementName="Permission" )]
      [XmlElement(ElementName="Permission"   )]
      public SdtGAMExternalAuthorization_v10InSDT_Permission gxTpr_Permission
      {
         get {
            if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission == null )
            {
               gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission = new SdtGAMExternalAuthorization_v10InSDT_Permission(context);
            }
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission = value;
         }

      }

      public void gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission_SetNull( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission = null;
         return  ;
      }

      public bool gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission_IsNull( )
      {
         if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets only the tag-name scratch field. The four members stay null until first access.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";
	return  ;
      }

      /// <summary>
      /// Subclass with no members of its own. It is the type named for the SessionRoleSDT item name
      /// on gxTpr_Roles_GxObjectCollection, so items with that element name deserialize as
      /// SdtSessionRoleSDT data.
      /// </summary>
      public class gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles_SdtSessionRoleSDT_80compatibility : SdtSessionRoleSDT
      {
         public gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles_SdtSessionRoleSDT_80compatibility( )
         {
         }

      }


      /// <summary>
      /// Scratch state for readxml: readOk marks whether the current pass read anything,
      /// nOutParmCount counts passes, and sTagName holds the name of the element being read. These
      /// are instance fields, so every readxml call on the same object overwrites them.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string sTagName;
      /// <summary>
      /// Typed as IGxCollection so any collection can be assigned through gxTpr_Roles. The
      /// attribute names SdtSessionRoleSDT as the item type.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtSessionRoleSDT ))]
      protected IGxCollection gxTv_SdtGAMExternalAuthorization_v10InSDT_Roles=null ;
      protected SdtGAMExternalAuthorization_v10InSDT_User gxTv_SdtGAMExternalAuthorization_v10InSDT_User=null ;
      protected SdtGAMExternalAuthorization_v10InSDT_Application gxTv_SdtGAMExternalAuthorization_v10InSDT_Application=null ;
      protected SdtGAMExternalAuthorization_v10InSDT_Permission gxTv_SdtGAMExternalAuthorization_v10InSDT_Permission=null ;
   }

   /// <summary>
   /// Data-contract wrapper for REST. It keeps one container in the base class's Sdt slot and maps
   /// its members to the JSON names User, Roles, Application and Permission in that order.
   /// </summary>
   [DataContract(Name = @"GAMExternalAuthorization_v10InSDT", Namespace = "jalnora.security")]
   public class SdtGAMExternalAuthorization_v10InSDT_RESTInterface : GxGenericCollectionItem<SdtGAMExternalAuthorization_v10InSDT>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Parameterless form used by the data-contract serializer. If no object is wrapped yet,
      /// checkSdt supplies one before any member is set.
      /// </summary>
      public SdtGAMExternalAuthorization_v10InSDT_RESTInterface( ) : base()
      {	
      }

      public SdtGAMExternalAuthorization_v10InSDT_RESTInterface( SdtGAMExternalAuthorization_v10InSDT psdt ) : base(psdt)
      {	
      }

      /// <summary>
      /// Each get wraps the container's User, which the container creates if it is missing, so
      /// serialization always finds an object. The set stores the incoming wrapper's inner object.
      /// </summary>
      [DataMember(Name="User", Order=0)]
      public  SdtGAMExternalAuthorization_v10InSDT_User_RESTInterface gxTpr_User
      {
         get {
            return new SdtGAMExternalAuthorization_v10InSDT_User_RESTInterface(sdt.gxTpr_User) ;
         }

         set {
            sdt.gxTpr_User = value.sdt;
         }

      }

      /// <summary>
      /// The getter builds a new generic view over the container's Roles on every call. The setter
      /// does not replace the container's collection; it passes that collection to the incoming
      /// value's LoadCollection.
      /// </summary>
      [DataMember(Name="Roles", Order=1)]
      public GxGenericCollection<SdtSessionRoleSDT_RESTInterface> gxTpr_Roles
      {
         get {
            return new GxGenericCollection<SdtSessionRoleSDT_RESTInterface>(sdt.gxTpr_Roles);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Roles);
         }

      }

      [DataMember(Name="Application", Order=2)]
      public  SdtGAMExternalAuthorization_v10InSDT_Application_RESTInterface gxTpr_Application
      {
         get {
            return new SdtGAMExternalAuthorization_v10InSDT_Application_RESTInterface(sdt.gxTpr_Application) ;
         }

         set {
            sdt.gxTpr_Application = value.sdt;
         }

      }

      [DataMember(Name="Permission", Order=3)]
      public  SdtGAMExternalAuthorization_v10InSDT_Permission_RESTInterface gxTpr_Permission
      {
         get {
            return new SdtGAMExternalAuthorization_v10InSDT_Permission_RESTInterface(sdt.gxTpr_Permission) ;
         }

         set {
            sdt.gxTpr_Permission = value.sdt;
         }

      }


      #region Non-Public Methods

      /// <summary>
      /// Typed view of the base class's Sdt slot. The cast assumes that only a
      /// SdtGAMExternalAuthorization_v10InSDT is stored there.
      /// </summary>
      public SdtGAMExternalAuthorization_v10InSDT sdt
      {
         get { 
            return (SdtGAMExternalAuthorization_v10InSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Data-contract deserialization does not run constructors, so this hook runs first and gives
      /// the member setters above an object to write into. The fallback instance is built with the
      /// parameterless constructor, without a context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMExternalAuthorization_v10InSDT() ;
         }
      }
      #endregion
   }

   /// <summary>
   /// Application sub-record holding a numeric Id and the string values GUID and Name. All three
   /// always take part in XML and JSON output.
   /// </summary>
   [XmlRoot(ElementName="GAMExternalAuthorization_v10InSDT.Application")]
   [XmlType(TypeName="GAMExternalAuthorization_v10InSDT.Application", Namespace="jalnora.security" )]
   [Serializable]
   [System.ServiceModel.XmlSerializerFormat]
   public class SdtGAMExternalAuthorization_v10InSDT_Application : GxUserType
   {
      /// <summary>
      /// Sets both strings to empty so they are not null after construction. Id keeps the long
      /// default of zero.
      /// </summary>
      public SdtGAMExternalAuthorization_v10InSDT_Application( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid = "";

         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name = "";

      }

      public SdtGAMExternalAuthorization_v10InSDT_Application(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

      static Hashtable mapper;
      /// <summary>
      /// Uses its own static table, separate from the container's. Nothing in this class adds
      /// entries to it either, so every lookup yields null.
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
      /// Performs the same XmlSerializer round trip as the container's ToXml, applied to this
      /// record.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);

         MemoryStream stream = new MemoryStream();
      	XmlWriter writer = XmlWriter.Create(stream , new XmlWriterSettings(){OmitXmlDeclaration=!includeHeader});

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns );
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         string xml = sr.ReadToEnd();
         stream.Close();

         return xml ;

      }

      /// <summary>
      /// Blank input leaves the record unchanged. Otherwise a temporary copy is deserialized in the
      /// jalnora.security namespace and its three values are copied over.
      /// </summary>
      public override void FromXml(string s, string  name)
      {
         if ( s.Trim().Length == 0)
            return;

         XmlSerializer serializer = new XmlSerializer(this.GetType() , "jalnora.security");
         StringReader reader = new StringReader(s);
         SdtGAMExternalAuthorization_v10InSDT_Application sdt;
         sdt = (SdtGAMExternalAuthorization_v10InSDT_Application) serializer.Deserialize(reader);
         reader.Close();
         SdtGAMExternalAuthorization_v10InSDT_Application deserializedSdt = this;
         deserializedSdt.gxTpr_Id = sdt.gxTpr_Id;

         deserializedSdt.gxTpr_Guid = sdt.gxTpr_Guid;

         deserializedSdt.gxTpr_Name = sdt.gxTpr_Name;

      }

      /// <summary>
      /// Uses the same pass-by-pass loop as the container's readxml, but reads simple text values
      /// instead of child objects. The element names are Id, GUID and Name. A pass in which none of
      /// them is read records a SOAP error and returns minus the pass number.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string  sName )
      {

         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  // The element text is parsed with NumberUtil.Val using a dot as the decimal
                  // separator, then cast to long; for example, the text 42 gives 42.
                  gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id = (long)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string  sName, string  sNameSpace)
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }
   
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string  sName, string  sNameSpace , bool sIncludeState )
      {

         // Only a blank element name gets a default here. A blank namespace is kept as it is,
         // unlike in the container.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMExternalAuthorization_v10InSDT.Application";
         }
         oWriter.WriteStartElement(sName);
         // Handles [*:nosend] the same way as the container: the marker suppresses the xmlns
         // attribute and is removed before the comparisons below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }

         // Id is formatted by StringUtil.Str with length 12 and zero decimals and then trimmed, so
         // 42 is written as 42 without padding.
         oWriter.WriteElement("Id",  StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id), 12, 0)));

         // The extra xmlns is emitted only when the enclosing namespace is not jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // GUID and Name are right-trimmed before writing, so trailing spaces are not sent.
         oWriter.WriteElement("GUID",  StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid));

         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name",  StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name));

         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

       /// <summary>
       /// Adds all three fields every time, including a zero Id and empty strings. This differs
       /// from the container, which skips null members.
       /// </summary>
       public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id, false);

         AddObjectProperty("GUID", gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid, false);

         AddObjectProperty("Name", gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name, false);
         return  ;
      }

      /// <summary>
      /// Id, GUID and Name pass values straight through, with no lazy creation or validation.
      /// </summary>
      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id"   )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id ;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id = value;
         }

      }

      [SoapElement(ElementName="GUID" )]
      [XmlElement(ElementName="GUID"   )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid ;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid = value;
         }

      }

      [SoapElement(ElementName="Name" )]
      [XmlElement(ElementName="Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name ;
         }

         set {
            gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name = value;
         }

      }

      /// <summary>
      /// Called by the context constructor. It resets GUID and Name to empty strings, as the
      /// parameterless constructor does, and clears the tag name used by readxml.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid = "";
         gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name = "";
         sTagName = "";
	return  ;
      }


      /// <summary>
      /// readOk, nOutParmCount and sTagName are per-call scratch values for readxml. The other
      /// three fields hold the record's data.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Id;
      protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Guid;
      protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_Application_Name;
      protected string sTagName;
   }

}
