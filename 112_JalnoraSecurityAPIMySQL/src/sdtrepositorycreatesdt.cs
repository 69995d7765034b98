/*
 * Holds one record of strings, four boolean options and an optional nested SdtApplicationSDT, and
 * converts it to and from XML and JSON. XmlSerializer, driven by the XmlElement attributes on the
 * gxTpr_ properties, handles whole documents in ToXml and FromXml. The hand-written readxml and
 * writexml methods stream the same element names through the GeneXus XML reader and writer
 * instead. ToJSON pushes each field through AddObjectProperty.
 * SdtRepositoryCreateSDT_RESTInterface wraps one instance for DataContract serialization,
 * forwarding every DataMember to the wrapped record's properties.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Runtime.Serialization;
using System.IO;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Web.Services;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlInclude lets XmlSerializer handle the nested SdtApplicationSDT held by the Application
   /// property. The root name and the "jalnora.security" namespace match the defaults that writexml
   /// falls back to and the namespace that FromXml expects.
   /// </summary>
   [XmlRoot(ElementName = "RepositoryCreateSDT" )]
   [XmlType(TypeName =  "RepositoryCreateSDT" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   [XmlInclude(typeof(SdtApplicationSDT))]
   public class SdtRepositoryCreateSDT : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor. It only sets the eight string fields
      /// to empty. Unlike initialize, it leaves every boolean at false (AllowOauthAccess included)
      /// and does not set the context.
      /// </summary>
      public SdtRepositoryCreateSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtRepositoryCreateSDT_Guid = "";
         gxTv_SdtRepositoryCreateSDT_Namespace = "";
         gxTv_SdtRepositoryCreateSDT_Name = "";
         gxTv_SdtRepositoryCreateSDT_Description = "";
         gxTv_SdtRepositoryCreateSDT_Administratorusername = "";
         gxTv_SdtRepositoryCreateSDT_Administratoruserpassword = "";
         gxTv_SdtRepositoryCreateSDT_Connectionusername = "";
         gxTv_SdtRepositoryCreateSDT_Connectionuserpassword = "";
      }

      /// <summary>
      /// Stores the context before initialize runs, so a nested SdtApplicationSDT created later by
      /// the getter or by readxml receives this same context.
      /// </summary>
      public SdtRepositoryCreateSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The mapper is a static table shared by all instances and is created on first use. Any key
      /// not in it yields null through the cast.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value];
      }

      /// <summary>
      /// The name and includeState arguments are not used here. The output comes entirely from
      /// XmlSerializer and the XmlElement attributes on the properties.
      /// </summary>
      public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
      {
         String file;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         // With includeHeader false the declaration is left out, so the result can be embedded
         // inside another document.
         settings.OmitXmlDeclaration = !includeHeader;
         var writer = XmlWriter.Create(stream, settings);

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes the caller's namespace the default one, so
         // element names are written without a prefix.
         ns.Add(string.Empty, sNameSpace);
         xmlserializer.Serialize(writer,this,ns);

         // The stream is rewound to its start before reading, because the writer has left its
         // position at the end.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader reader = new StreamReader(stream);
         file = reader.ReadToEnd();
         stream.Close();

         return file;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves the object unchanged. Otherwise the input must be in
      /// the "jalnora.security" namespace, and a malformed document throws from Deserialize.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         // Trim runs on s directly, so s must not be null. Only content that is blank after
         // trimming counts as empty.
         if ( s.Trim().Length == 0 )
            return;
         SdtRepositoryCreateSDT obj;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader sr = new StringReader(s);
         obj = (SdtRepositoryCreateSDT)xmlserializer.Deserialize(sr);
         sr.Close();
         // Every field is copied from the freshly deserialized object into this one, so this
         // instance keeps its identity and context. Elements missing from the input overwrite
         // existing values with whatever the deserialized object held.
         this.gxTpr_Guid = obj.gxTpr_Guid;
         this.gxTpr_Namespace = obj.gxTpr_Namespace;
         this.gxTpr_Canregisterusers = obj.gxTpr_Canregisterusers;
         this.gxTpr_Allowoauthaccess = obj.gxTpr_Allowoauthaccess;
         this.gxTpr_Giveanonymoussession = obj.gxTpr_Giveanonymoussession;
         this.gxTpr_Name = obj.gxTpr_Name;
         this.gxTpr_Description = obj.gxTpr_Description;
         this.gxTpr_Administratorusername = obj.gxTpr_Administratorusername;
         this.gxTpr_Administratoruserpassword = obj.gxTpr_Administratoruserpassword;
         this.gxTpr_Connectionusername = obj.gxTpr_Connectionusername;
         this.gxTpr_Connectionuserpassword = obj.gxTpr_Connectionuserpassword;
         // Reading obj.gxTpr_Application goes through the lazy getter. After FromXml the
         // Application field is therefore never null, even when the XML had no Application
         // element, and this object shares that nested instance with obj.
         this.gxTpr_Application = obj.gxTpr_Application;
         this.gxTpr_Allowuseexistingnamespace = obj.gxTpr_Allowuseexistingnamespace;
         return  ;
      }

      /// <summary>
      /// Reads the children of the element the reader is positioned on. It returns a positive value
      /// on success or a non-positive one on failure, and details go into context.sSOAPErrMsg. The
      /// nested Application element is read by SdtApplicationSDT.readxml, which receives the same
      /// reader.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         // Starts as 1 so that a simple (childless) element returns success without reading
         // anything.
         short soapError = 1;
         // sTagName remembers the opening tag's name so the loop can recognise the matching
         // closing node.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            soapError = (short)(oReader.Read());
            nOutParmCount = (short)(0);
            // The loop runs until the reader reaches a node with the remembered tag name that is
            // not of node type 1, or until a read fails. Matches are tested by local name, so
            // element prefixes are ignored.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( soapError > 0 ) )
            {
               // Reset on each pass. A pass that matches no known element leaves it at 0, which
               // triggers the error branch below.
               readOk = (short)(0);
               // The tests are separate ifs, not else-ifs. After one element is consumed and the
               // reader advances, a later test in the same pass can match the next element.
               // Children in the order written by writexml can therefore all be read in one pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtRepositoryCreateSDT_Guid = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
               {
                  gxTv_SdtRepositoryCreateSDT_Namespace = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "CanRegisterUsers") )
               {
                  // The comparisons are exact: only "true" or "1" give true. "True", "yes" or any
                  // other text gives false rather than an error.
                  gxTv_SdtRepositoryCreateSDT_Canregisterusers = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AllowOauthAccess") )
               {
                  gxTv_SdtRepositoryCreateSDT_Allowoauthaccess = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GiveAnonymousSession") )
               {
                  gxTv_SdtRepositoryCreateSDT_Giveanonymoussession = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtRepositoryCreateSDT_Name = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
               {
                  gxTv_SdtRepositoryCreateSDT_Description = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AdministratorUserName") )
               {
                  gxTv_SdtRepositoryCreateSDT_Administratorusername = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AdministratorUserPassword") )
               {
                  gxTv_SdtRepositoryCreateSDT_Administratoruserpassword = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ConnectionUserName") )
               {
                  gxTv_SdtRepositoryCreateSDT_Connectionusername = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ConnectionUserPassword") )
               {
                  gxTv_SdtRepositoryCreateSDT_Connectionuserpassword = oReader.Value;
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Application") )
               {
                  // A nested object is created on demand, using this record's context, so the
                  // reader has somewhere to put the values.
                  if ( gxTv_SdtRepositoryCreateSDT_Application == null )
                  {
                     gxTv_SdtRepositoryCreateSDT_Application = new SdtApplicationSDT(context);
                  }
                  // A complex Application element is handed to the nested readxml. An empty one is
                  // handed over only when it carries attributes. Otherwise it is skipped and the
                  // nested object keeps its defaults.
                  if ( oReader.IsSimple == 0 )
                  {
                     soapError = (short)(gxTv_SdtRepositoryCreateSDT_Application.readxml(oReader, "Application"));
                  }
                  else
                  {
                     if ( oReader.AttributeCount > 0 )
                     {
                        soapError = (short)(gxTv_SdtRepositoryCreateSDT_Application.readxml(oReader, "Application"));
                     }
                  }
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  // Moves past the Application element's end, whether or not the nested reader
                  // consumed its children.
                  soapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AllowUseExistingNamespace") )
               {
                  gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
                  if ( soapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  soapError = (short)(oReader.Read());
               }
               // Counts the passes through the loop, so a failure can report which pass it
               // happened on.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // The negated pass count ends the loop and tells the caller where reading
                  // stopped. Example: if the third pass matches nothing, nOutParmCount is 3 and
                  // readxml returns -3.
                  soapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return soapError ;
      }

      /// <summary>
      /// Writes with state included; the flag is not used in the body below.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml( oWriter,  sName,  sNameSpace,  true);
      }

      /// <summary>
      /// Writes the root element, then every field in a fixed order, then the Application element
      /// only when it exists. A sNameSpace starting with "[*:nosend]" means the caller has already
      /// declared the namespace, so no xmlns is written on the root.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         string sNameSpace1;
         // Blank values, including ones made only of trailing spaces, fall back to the type's own
         // element name and namespace.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sName))) )
         {
            sName = "RepositoryCreateSDT";
         }
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // Exactly the first ten characters are compared with the marker, so a marker anywhere
         // else in the string is not recognised.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Example: "[*:nosend]jalnora.security" has length 27, so the rightmost 17 characters
            // are kept, giving "jalnora.security".
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String values are written with trailing spaces removed. Leading spaces are kept.
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Guid));
         // Each child element is given its own xmlns only when the enclosing namespace differs
         // from the type's namespace. This keeps children in "jalnora.security" whatever
         // namespace the root was written in. The attribute is written right after WriteElement,
         // so it belongs to that child.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Namespace));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("CanRegisterUsers", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryCreateSDT_Canregisterusers)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AllowOauthAccess", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryCreateSDT_Allowoauthaccess)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("GiveAnonymousSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryCreateSDT_Giveanonymoussession)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Description));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AdministratorUserName", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Administratorusername));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AdministratorUserPassword", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Administratoruserpassword));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnectionUserName", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Connectionusername));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnectionUserPassword", StringUtil.RTrim( gxTv_SdtRepositoryCreateSDT_Connectionuserpassword));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The Application element is left out when the field is null. The field is read directly,
         // so writing never creates an empty nested object.
         if ( gxTv_SdtRepositoryCreateSDT_Application != null )
         {
            // When this level already sits in "jalnora.security", the nested writer receives the
            // marker-prefixed form and writes no xmlns of its own. Otherwise it receives the plain
            // namespace, which it writes on the Application element.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtRepositoryCreateSDT_Application.writexml(oWriter, "Application", sNameSpace1);
         }
         // Written after Application, which matches the order the readxml passes expect.
         oWriter.WriteElement("AllowUseExistingNamespace", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Closes the root element opened at the start of this method.
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
      }

      /// <summary>
      /// includeState is ignored. Strings are passed untrimmed, unlike writexml, which removes
      /// trailing spaces.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("GUID", gxTv_SdtRepositoryCreateSDT_Guid, false);
         AddObjectProperty("NameSpace", gxTv_SdtRepositoryCreateSDT_Namespace, false);
         AddObjectProperty("CanRegisterUsers", gxTv_SdtRepositoryCreateSDT_Canregisterusers, false);
         AddObjectProperty("AllowOauthAccess", gxTv_SdtRepositoryCreateSDT_Allowoauthaccess, false);
         AddObjectProperty("GiveAnonymousSession", gxTv_SdtRepositoryCreateSDT_Giveanonymoussession, false);
         AddObjectProperty("Name", gxTv_SdtRepositoryCreateSDT_Name, false);
         AddObjectProperty("Description", gxTv_SdtRepositoryCreateSDT_Description, false);
         AddObjectProperty("AdministratorUserName", gxTv_SdtRepositoryCreateSDT_Administratorusername, false);
         AddObjectProperty("AdministratorUserPassword", gxTv_SdtRepositoryCreateSDT_Administratoruserpassword, false);
         AddObjectProperty("ConnectionUserName", gxTv_SdtRepositoryCreateSDT_Connectionusername, false);
         AddObjectProperty("ConnectionUserPassword", gxTv_SdtRepositoryCreateSDT_Connectionuserpassword, false);
         // The field is tested directly rather than through the getter, so producing JSON does not
         // create an Application object as a side effect.
         if ( gxTv_SdtRepositoryCreateSDT_Application != null )
         {
            AddObjectProperty("Application", gxTv_SdtRepositoryCreateSDT_Application, false);
         }
         AddObjectProperty("AllowUseExistingNamespace", gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace, false);
      }

      [  SoapElement( ElementName = "GUID" )]
      [  XmlElement( ElementName = "GUID"   )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Guid ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Guid = value;
         }

      }

      [  SoapElement( ElementName = "NameSpace" )]
      [  XmlElement( ElementName = "NameSpace"   )]
      public string gxTpr_Namespace
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Namespace ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Namespace = value;
         }

      }

      [  SoapElement( ElementName = "CanRegisterUsers" )]
      [  XmlElement( ElementName = "CanRegisterUsers"   )]
      public bool gxTpr_Canregisterusers
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Canregisterusers ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Canregisterusers = value;
         }

      }

      [  SoapElement( ElementName = "AllowOauthAccess" )]
      [  XmlElement( ElementName = "AllowOauthAccess"   )]
      public bool gxTpr_Allowoauthaccess
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Allowoauthaccess ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Allowoauthaccess = value;
         }

      }

      [  SoapElement( ElementName = "GiveAnonymousSession" )]
      [  XmlElement( ElementName = "GiveAnonymousSession"   )]
      public bool gxTpr_Giveanonymoussession
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Giveanonymoussession ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Giveanonymoussession = value;
         }

      }

      [  SoapElement( ElementName = "Name" )]
      [  XmlElement( ElementName = "Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Name ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Name = value;
         }

      }

      [  SoapElement( ElementName = "Description" )]
      [  XmlElement( ElementName = "Description"   )]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Description ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Description = value;
         }

      }

      [  SoapElement( ElementName = "AdministratorUserName" )]
      [  XmlElement( ElementName = "AdministratorUserName"   )]
      public string gxTpr_Administratorusername
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Administratorusername ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Administratorusername = value;
         }

      }

      [  SoapElement( ElementName = "AdministratorUserPassword" )]
      [  XmlElement( ElementName = "AdministratorUserPassword"   )]
      public string gxTpr_Administratoruserpassword
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Administratoruserpassword ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Administratoruserpassword = value;
         }

      }

      [  SoapElement( ElementName = "ConnectionUserName" )]
      [  XmlElement( ElementName = "ConnectionUserName"   )]
      public string gxTpr_Connectionusername
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Connectionusername ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Connectionusername = value;
         }

      }

      [  SoapElement( ElementName = "ConnectionUserPassword" )]
      [  XmlElement( ElementName = "ConnectionUserPassword"   )]
      public string gxTpr_Connectionuserpassword
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Connectionuserpassword ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Connectionuserpassword = value;
         }

      }

      /// <summary>
      /// The XmlSerializer and FromXml both go through this getter, so an Application object always
      /// exists once either has run.
      /// </summary>
      [  SoapElement( ElementName = "Application" )]
      [  XmlElement( ElementName = "Application"   )]
      public SdtApplicationSDT gxTpr_Application
      {
         // A null field is replaced by a new SdtApplicationSDT built with this record's context,
         // so callers never receive null here.
         get {
            if ( gxTv_SdtRepositoryCreateSDT_Application == null )
            {
               gxTv_SdtRepositoryCreateSDT_Application = new SdtApplicationSDT(context);
            }
            return gxTv_SdtRepositoryCreateSDT_Application ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Application = value;
         }

      }

      /// <summary>
      /// Clearing the field through this method is the only way, short of the setter, to drop the
      /// nested object. The getter would otherwise recreate it.
      /// </summary>
      public void gxTv_SdtRepositoryCreateSDT_Application_SetNull( )
      {
         gxTv_SdtRepositoryCreateSDT_Application = null;
         return  ;
      }

      /// <summary>
      /// Reads the field directly, so calling it never triggers the lazy creation done by the
      /// getter.
      /// </summary>
      public bool gxTv_SdtRepositoryCreateSDT_Application_IsNull( )
      {
         if ( gxTv_SdtRepositoryCreateSDT_Application == null )
         {
            return true ;
         }
         return false ;
      }

      [  SoapElement( ElementName = "AllowUseExistingNamespace" )]
      [  XmlElement( ElementName = "AllowUseExistingNamespace"   )]
      public bool gxTpr_Allowuseexistingnamespace
      {
         get {
            return gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace ;
         }

         set {
            gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace = value;
         }

      }

      /// <summary>
      /// Run by the context constructor. Every string starts empty rather than null, so RTrim and
      /// comparisons elsewhere are not given null. AllowOauthAccess is the only boolean set to
      /// true.
      /// </summary>
      public  void  initialize( )
      {
         gxTv_SdtRepositoryCreateSDT_Guid = "";
         gxTv_SdtRepositoryCreateSDT_Namespace = "";
         gxTv_SdtRepositoryCreateSDT_Name = "";
         gxTv_SdtRepositoryCreateSDT_Description = "";
         gxTv_SdtRepositoryCreateSDT_Administratorusername = "";
         gxTv_SdtRepositoryCreateSDT_Administratoruserpassword = "";
         gxTv_SdtRepositoryCreateSDT_Connectionusername = "";
         gxTv_SdtRepositoryCreateSDT_Connectionuserpassword = "";
         gxTv_SdtRepositoryCreateSDT_Allowoauthaccess = (bool)(true);
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Static, so one table is shared by every instance. Nothing shown adds entries to it.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Per-pass flag in readxml: 1 once some element in the pass was recognised.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Number of readxml loop passes so far; its negation is the error return value.
      /// </summary>
      protected short nOutParmCount;
      protected string gxTv_SdtRepositoryCreateSDT_Guid;
      protected string gxTv_SdtRepositoryCreateSDT_Namespace;
      protected string gxTv_SdtRepositoryCreateSDT_Name;
      protected string gxTv_SdtRepositoryCreateSDT_Description;
      protected string gxTv_SdtRepositoryCreateSDT_Administratoruserpassword;
      protected string gxTv_SdtRepositoryCreateSDT_Connectionusername;
      protected string gxTv_SdtRepositoryCreateSDT_Connectionuserpassword;
      /// <summary>
      /// Name of the element readxml started on, used to detect its closing node.
      /// </summary>
      protected string sTagName;
      protected bool gxTv_SdtRepositoryCreateSDT_Canregisterusers;
      protected bool gxTv_SdtRepositoryCreateSDT_Allowoauthaccess;
      protected bool gxTv_SdtRepositoryCreateSDT_Giveanonymoussession;
      protected bool gxTv_SdtRepositoryCreateSDT_Allowuseexistingnamespace;
      protected string gxTv_SdtRepositoryCreateSDT_Administratorusername;
      /// <summary>
      /// Null until the getter or readxml creates it, or until a value is assigned. writexml and
      /// ToJSON skip it while it is null.
      /// </summary>
      protected SdtApplicationSDT gxTv_SdtRepositoryCreateSDT_Application=null ;
   }

   /// <summary>
   /// The DataContract name and namespace match the XML root of the wrapped type. The
   /// IRequiresSessionState interface gives a web handler using this type access to session state.
   /// </summary>
   [DataContract(Name = @"RepositoryCreateSDT", Namespace = "jalnora.security")]
   public class SdtRepositoryCreateSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryCreateSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRepositoryCreateSDT_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Wraps the given record through the base class; the sdt property below reads it back.
      /// </summary>
      public SdtRepositoryCreateSDT_RESTInterface( SdtRepositoryCreateSDT psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Each member reads and writes the wrapped record directly, so changes through this wrapper
      /// show up in the record itself. The Order values fix the member sequence from GUID at 0 to
      /// AllowUseExistingNamespace at 12.
      /// </summary>
      [DataMember(Name = "GUID", Order = 0)]
      public  string gxTpr_Guid
      {
         get {
            // Trailing spaces are removed on the way out; values set through this wrapper are
            // stored as given.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = value;
         }

      }

      [DataMember(Name = "NameSpace", Order = 1)]
      public  string gxTpr_Namespace
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Namespace) ;
         }

         set {
            sdt.gxTpr_Namespace = value;
         }

      }

      [DataMember(Name = "CanRegisterUsers", Order = 2)]
      public  bool gxTpr_Canregisterusers
      {
         get {
            return sdt.gxTpr_Canregisterusers ;
         }

         set {
            sdt.gxTpr_Canregisterusers = value;
         }

      }

      [DataMember(Name = "AllowOauthAccess", Order = 3)]
      public  bool gxTpr_Allowoauthaccess
      {
         get {
            return sdt.gxTpr_Allowoauthaccess ;
         }

         set {
            sdt.gxTpr_Allowoauthaccess = value;
         }

      }

      [DataMember(Name = "GiveAnonymousSession", Order = 4)]
      public  bool gxTpr_Giveanonymoussession
      {
         get {
            return sdt.gxTpr_Giveanonymoussession ;
         }

         set {
            sdt.gxTpr_Giveanonymoussession = value;
         }

      }

      [DataMember(Name = "Name", Order = 5)]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = value;
         }

      }

      [DataMember(Name = "Description", Order = 6)]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = value;
         }

      }

      [DataMember(Name = "AdministratorUserName", Order = 7)]
      public  string gxTpr_Administratorusername
      {
         get {
            // This getter returns the stored value without RTrim, so trailing spaces survive here,
            // unlike the other string members.
            return sdt.gxTpr_Administratorusername ;
         }

         set {
            sdt.gxTpr_Administratorusername = value;
         }

      }

      [DataMember(Name = "AdministratorUserPassword", Order = 8)]
      public  string gxTpr_Administratoruserpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Administratoruserpassword) ;
         }

         set {
            sdt.gxTpr_Administratoruserpassword = value;
         }

      }

      [DataMember(Name = "ConnectionUserName", Order = 9)]
      public  string gxTpr_Connectionusername
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectionusername) ;
         }

         set {
            sdt.gxTpr_Connectionusername = value;
         }

      }

      [DataMember(Name = "ConnectionUserPassword", Order = 10)]
      public  string gxTpr_Connectionuserpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectionuserpassword) ;
         }

         set {
            sdt.gxTpr_Connectionuserpassword = value;
         }

      }

      /// <summary>
      /// Each read builds a new wrapper around the nested record. Reading goes through the lazy
      /// getter, so it creates an Application object when none existed.
      /// </summary>
      [DataMember(Name = "Application", Order = 11)]
      public  Jalnora.Security.API.MySQL.SdtApplicationSDT_RESTInterface gxTpr_Application
      {
         get {
            return new Jalnora.Security.API.MySQL.SdtApplicationSDT_RESTInterface(sdt.gxTpr_Application) ;
         }

         set {
            // Stores the record wrapped by the given value, not the wrapper, so the nested record
            // is shared with that wrapper.
            sdt.gxTpr_Application = value.sdt;
         }

      }

      [DataMember(Name = "AllowUseExistingNamespace", Order = 12)]
      public  bool gxTpr_Allowuseexistingnamespace
      {
         get {
            return sdt.gxTpr_Allowuseexistingnamespace ;
         }

         set {
            sdt.gxTpr_Allowuseexistingnamespace = value;
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt; the cast assumes the wrapped object is an
      /// SdtRepositoryCreateSDT.
      /// </summary>
      public SdtRepositoryCreateSDT sdt
      {
         get {
            return (SdtRepositoryCreateSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// DataContract deserialization does not run constructors, so sdt would still be null when
      /// the DataMember setters are called. This hook supplies a fresh record first. It uses the
      /// parameterless constructor, so that record has no context and AllowOauthAccess starts
      /// false.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRepositoryCreateSDT() ;
         }
      }

   }

}
