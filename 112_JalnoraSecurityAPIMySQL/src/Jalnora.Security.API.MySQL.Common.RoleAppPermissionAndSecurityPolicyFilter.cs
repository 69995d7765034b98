/*
 * Holds two serializable data types for the security API.
 * SdtRoleApplicationPermissionSDT_RESTInterface wraps a role-application-permission object for
 * data-contract serialization. Every property reads and writes straight through to the wrapped
 * object, turning long ids and timestamps into strings on the way out and parsing them back on the
 * way in. SdtSecurityPolicyFilterSDT is a filter object with identity fields, nested Descriptions
 * and Properties objects, two load flags and Start/Limit integers. It converts itself to and from
 * XML through XmlSerializer (ToXml/FromXml) and through a hand-written reader and writer
 * (readxml/writexml), and to JSON through ToJSON.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Web;
using System.Web.UI.WebControls;
using System.Net.Configuration;
using System.Security.Cryptography.X509Certificates;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace Jalnora.Security.API.MySQL {
   /// <summary>
   /// Every property below forwards to the wrapped object reached through the sdt property. The
   /// DataMember Name and Order values fix the serialized field names and their sequence, RoleId
   /// first and Properties last.
   /// </summary>
   [DataContract(Name="RoleApplicationPermissionSDT", Namespace="jalnora.security")]
   public class SdtRoleApplicationPermissionSDT_RESTInterface : GxGenericCollectionItem<SdtRoleApplicationPermissionSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRoleApplicationPermissionSDT_RESTInterface( )  : base()
      {	
      }

      public SdtRoleApplicationPermissionSDT_RESTInterface( SdtRoleApplicationPermissionSDT psdt )  : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name="RoleId" , Order=0 )]
      public  String gxTpr_Roleid
      {
         get {
            // The id is formatted to 12 characters with no decimals, and LTrim drops the leading
            // padding. For example, a RoleId of 42 goes out as "42", not as a space-padded field.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
         }

         set {
            // NumberUtil.Val parses with "." as the decimal separator, and the cast to long
            // truncates toward zero. For example, "12.7" is stored as 12.
            sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="ApplicationId" , Order=1 )]
      public  String gxTpr_Applicationid
      {
         get {
            // Uses the same 12-digit formatting and truncating parse as RoleId.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
         }

         set {
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="PermissionGUID" , Order=2 )]
      public  String gxTpr_Permissionguid
      {
         get {
            // Trailing spaces are trimmed only when reading; the setter stores the text unchanged,
            // so a padded value comes back shorter after a round trip.
            return StringUtil.RTrim( sdt.gxTpr_Permissionguid) ;
         }

         set {
            sdt.gxTpr_Permissionguid = (String)(value);
         }

      }

      [DataMember( Name="PermissionName" , Order=3 )]
      public  String gxTpr_Permissionname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissionname) ;
         }

         set {
            sdt.gxTpr_Permissionname = (String)(value);
         }

      }

      [DataMember( Name="PermissionToken" , Order=4 )]
      public  String gxTpr_Permissiontoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissiontoken) ;
         }

         set {
            sdt.gxTpr_Permissiontoken = (String)(value);
         }

      }

      [DataMember( Name="PermissionType" , Order=5 )]
      public  String gxTpr_Permissiontype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissiontype) ;
         }

         set {
            sdt.gxTpr_Permissiontype = (String)(value);
         }

      }

      [DataMember( Name="PermissionInherit" , Order=6 )]
      public  bool gxTpr_Permissioninherit
      {
         get {
            return sdt.gxTpr_Permissioninherit ;
         }

         set {
            sdt.gxTpr_Permissioninherit = (bool)(value);
         }

      }

      [DataMember( Name="DateCreated" , Order=7 )]
      public  String gxTpr_Datecreated
      {
         get {
            // The timestamp crosses the boundary as text. This getter and the setter use the
            // paired DateTimeUtil conversions TToC2 and CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="UserCreated" , Order=8 )]
      public  String gxTpr_Usercreated
      {
         get {
            // Unlike the permission strings above, the user names are returned without RTrim.
            return sdt.gxTpr_Usercreated ;
         }

         set {
            sdt.gxTpr_Usercreated = (String)(value);
         }

      }

      [DataMember( Name="DateUpdated" , Order=9 )]
      public  String gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="UserUpdated" , Order=10 )]
      public  String gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated ;
         }

         set {
            sdt.gxTpr_Userupdated = (String)(value);
         }

      }

      [DataMember( Name="Properties" , Order=11 )]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            // Each read builds a new GxGenericCollection over the underlying Properties
            // collection, so it presents those items as REST wrappers instead of handing out the
            // inner collection.
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
         }

         set {
            // The setter does not replace the reference. It passes the underlying Properties
            // collection to the incoming value's LoadCollection.
            value.LoadCollection(sdt.gxTpr_Properties);
         }

      }


      #endregion

      public SdtRoleApplicationPermissionSDT sdt
      {
         get { 
            // Casts the base class's untyped Sdt to the concrete type. Every REST property goes
            // through this cast.
            return (SdtRoleApplicationPermissionSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Data-contract deserialization does not run constructors. Without this hook, sdt could
      /// still be null when the property setters run, and the first setter would throw a
      /// NullReferenceException.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRoleApplicationPermissionSDT() ;
         }
      }

   }
   /// <summary>
   /// Holds the filter fields. The XmlSerializer attributes place it in the jalnora.security
   /// namespace under the root element SecurityPolicyFilterSDT, and the XmlInclude entries let the
   /// serializer handle the nested Property and Description types.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName = "SecurityPolicyFilterSDT")]
   [XmlType(TypeName =  "SecurityPolicyFilterSDT" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlInclude( typeof(SdtPropertySDT) )]
   [XmlInclude( typeof(SdtDescriptionSDT) )]
   public class SdtSecurityPolicyFilterSDT : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor; FromXml uses it to build the temporary
      /// instance. It sets the three strings to empty but does not assign context, so nested
      /// objects later created by the lazy getters receive whatever context the base class holds.
      /// </summary>
      public SdtSecurityPolicyFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtSecurityPolicyFilterSDT_Guid = "";
         gxTv_SdtSecurityPolicyFilterSDT_Name = "";
         gxTv_SdtSecurityPolicyFilterSDT_Description = "";
      }

      /// <summary>
      /// Stores the context first, because initialize and the lazy Descriptions/Properties getters
      /// build nested objects with it.
      /// </summary>
      public SdtSecurityPolicyFilterSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public override string JsonMap( string value )
      {
         // The map is static, so one instance is shared by all objects of this type and is created
         // on first use.
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         // Only this class can reach mapper, and nothing here adds entries, so the lookup always
         // misses. A Hashtable indexer returns null for a missing key, so every name maps to null.
         return (string)mapper[value]; ;
      }

      public override String ToXml( bool includeHeader ,
                            bool includeState ,
                            String name ,
                            String sNameSpace )
      {
         String sXML;
         // The serializer is built for the runtime type with sNameSpace as its default namespace;
         // the name and includeState arguments play no part.
         XmlSerializer sl = new XmlSerializer( GetType(), sNameSpace);
         MemoryStream stream = new MemoryStream();
         // includeHeader only decides whether the XML declaration is written.
         XmlWriter writerStream = XmlWriter.Create( stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader } ) ;
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         ns.Add("", sNameSpace);
         sl.Serialize(writerStream, this, ns);

         // The stream must be rewound after writing. Otherwise ReadToEnd starts at the end and
         // returns an empty string.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(stream);
         sXML = streamReader.ReadToEnd();
         stream.Close();
         return sXML;
      }

      public override void FromXml( string s, String name )
      {
         // A blank or whitespace-only string returns early and leaves every field as it was. A
         // null s throws at Trim.
         if (s.Trim().Length == 0) return;
         SdtSecurityPolicyFilterSDT executedSDT;
         // The namespace is fixed to jalnora.security, whatever name is passed in.
         XmlSerializer sl = new XmlSerializer(GetType(), "jalnora.security");
         StringReader stringReader = new StringReader(s);
         // XmlSerializer can only build a new object, so the text is read into a temporary
         // instance and its values are copied onto this one below.
         executedSDT = (SdtSecurityPolicyFilterSDT)sl.Deserialize(stringReader);
         stringReader.Close();
         // The nested Descriptions and Properties objects are assigned by reference from the
         // temporary instance, not field by field.
         SdtSecurityPolicyFilterSDT sdt = this;
         sdt.gxTpr_Guid = executedSDT.gxTpr_Guid;
         sdt.gxTpr_Name = executedSDT.gxTpr_Name;
         sdt.gxTpr_Description = executedSDT.gxTpr_Description;
         sdt.gxTpr_Id = executedSDT.gxTpr_Id;
         sdt.gxTpr_Descriptions = executedSDT.gxTpr_Descriptions;
         sdt.gxTpr_Properties = executedSDT.gxTpr_Properties;
         sdt.gxTpr_Loaddescriptions = executedSDT.gxTpr_Loaddescriptions;
         sdt.gxTpr_Loadproperties = executedSDT.gxTpr_Loadproperties;
         sdt.gxTpr_Start = executedSDT.gxTpr_Start;
         sdt.gxTpr_Limit = executedSDT.gxTpr_Limit;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                              String sName )
      {
         // Starts at 1 (success). If the current element is simple (empty), the method returns 1
         // without reading any children.
         short GXSoapError = 1;
         // Saves the element name of this object so the loop can recognise its closing tag.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader reaches an end node with the saved tag name, or until
            // a read or child parse returns a value of 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is reset for each pass and marks whether any known child element was
               // consumed in that pass.
               readOk = (short)(0);
               // The checks are independent ifs in a fixed order. After a match the reader
               // advances, so a later check in the same pass can consume the next element. For
               // example, GUID followed by Name is read in one pass.
               if ( StringUtil.StrCmp(oReader.LocalName, "GUID") == 0 )
               {
                  gxTv_SdtSecurityPolicyFilterSDT_Guid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Name") == 0 )
               {
                  gxTv_SdtSecurityPolicyFilterSDT_Name = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Description") == 0 )
               {
                  gxTv_SdtSecurityPolicyFilterSDT_Description = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Id") == 0 )
               {
                  // A non-integer value is parsed by Val and then truncated by the int cast.
                  gxTv_SdtSecurityPolicyFilterSDT_Id = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Descriptions") == 0 )
               {
                  // The nested object is created with this object's context on first encounter, so
                  // an existing instance is reused and filled in place.
                  if ( gxTv_SdtSecurityPolicyFilterSDT_Descriptions == null )
                  {
                     gxTv_SdtSecurityPolicyFilterSDT_Descriptions = new SdtDescriptionSDT(context);
                  }
                  // An empty, attribute-less Descriptions element is accepted as present but
                  // leaves the nested object unparsed.
                  if ( (oReader.IsSimple == 1) && ( oReader.AttributeCount == 0 ) )
                  {
                  }
                  else
                  {
                     // The nested readxml's return value becomes this loop's status, so a failure
                     // inside Descriptions ends this loop too.
                     GXSoapError = (short)(gxTv_SdtSecurityPolicyFilterSDT_Descriptions.readxml(oReader, "Descriptions"));
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Properties") == 0 )
               {
                  if ( gxTv_SdtSecurityPolicyFilterSDT_Properties == null )
                  {
                     gxTv_SdtSecurityPolicyFilterSDT_Properties = new SdtPropertySDT(context);
                  }
                  if ( (oReader.IsSimple == 1) && ( oReader.AttributeCount == 0 ) )
                  {
                  }
                  else
                  {
                     GXSoapError = (short)(gxTv_SdtSecurityPolicyFilterSDT_Properties.readxml(oReader, "Properties"));
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "LoadDescriptions") == 0 )
               {
                  // Only the exact strings "true" and "1" give true; any other text, including an
                  // empty value, gives false.
                  gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "LoadProperties") == 0 )
               {
                  gxTv_SdtSecurityPolicyFilterSDT_Loadproperties = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Start") == 0 )
               {
                  // Start and Limit use the same Val-and-truncate parsing as Id.
                  gxTv_SdtSecurityPolicyFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Limit") == 0 )
               {
                  gxTv_SdtSecurityPolicyFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               // Counts passes so a failure can report which pass went wrong.
               nOutParmCount = (short)(nOutParmCount+1);
               // No known child was recognised in this pass. The element name and the raw XML are
               // appended to the context's SOAP error text, and the negated pass count is
               // returned. For example, an unknown element met on the third pass yields -3 and
               // ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                              String sName ,
                              String sNameSpace )
      {
         // Writes with the namespace attribute behaviour of the four-argument overload.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                              String sName ,
                              String sNameSpace ,
                              bool sIncludeState )
      {
         String sUrl;
         // Blank arguments fall back to the type's own element name and namespace.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "SecurityPolicyFilterSDT";
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" means the parent has
         // already declared it. The xmlns attribute is then skipped, and the marker is stripped so
         // the comparisons below see the bare namespace. For example, "[*:nosend]jalnora.security"
         // (26 characters) keeps its right 16 characters, "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtSecurityPolicyFilterSDT_Guid));
         // When the enclosing namespace is not jalnora.security, the element just written gets
         // its own xmlns so it still belongs to that namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtSecurityPolicyFilterSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtSecurityPolicyFilterSDT_Description));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Id is formatted to 9 digits with no decimals and then trimmed, so 7 is written as "7".
         oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicyFilterSDT_Id), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null nested object is left out of the output entirely. Reading gxTpr_Descriptions
         // creates one, so after such a read the element is written, even if it is empty.
         if ( gxTv_SdtSecurityPolicyFilterSDT_Descriptions != null )
         {
            // When the surrounding namespace already is jalnora.security, the nested writer gets
            // the "[*:nosend]" marker so it does not repeat the xmlns declaration.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sUrl = "[*:nosend]jalnora.security";
            }
            else
            {
               sUrl = "jalnora.security";
            }
            gxTv_SdtSecurityPolicyFilterSDT_Descriptions.writexml(oWriter, "Descriptions", sUrl);
         }
         if ( gxTv_SdtSecurityPolicyFilterSDT_Properties != null )
         {
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sUrl = "[*:nosend]jalnora.security";
            }
            else
            {
               sUrl = "jalnora.security";
            }
            gxTv_SdtSecurityPolicyFilterSDT_Properties.writexml(oWriter, "Properties", sUrl);
         }
         oWriter.WriteElement("LoadDescriptions", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("LoadProperties", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtSecurityPolicyFilterSDT_Loadproperties)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Start and Limit are formatted to 6 digits with no decimals, unlike the 9 used for Id.
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicyFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicyFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Closes the element opened with sName. Every child above is written between the start
         // and this end.
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         // Scalar fields are always added. The nested objects are added only when non-null, which
         // matches writexml.
         AddObjectProperty("GUID", gxTv_SdtSecurityPolicyFilterSDT_Guid, false);
         AddObjectProperty("Name", gxTv_SdtSecurityPolicyFilterSDT_Name, false);
         AddObjectProperty("Description", gxTv_SdtSecurityPolicyFilterSDT_Description, false);
         AddObjectProperty("Id", gxTv_SdtSecurityPolicyFilterSDT_Id, false);
         if ( gxTv_SdtSecurityPolicyFilterSDT_Descriptions != null )
         {
            AddObjectProperty("Descriptions", gxTv_SdtSecurityPolicyFilterSDT_Descriptions, false);
         }
         if ( gxTv_SdtSecurityPolicyFilterSDT_Properties != null )
         {
            AddObjectProperty("Properties", gxTv_SdtSecurityPolicyFilterSDT_Properties, false);
         }
         AddObjectProperty("LoadDescriptions", gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions, false);
         AddObjectProperty("LoadProperties", gxTv_SdtSecurityPolicyFilterSDT_Loadproperties, false);
         AddObjectProperty("Start", gxTv_SdtSecurityPolicyFilterSDT_Start, false);
         AddObjectProperty("Limit", gxTv_SdtSecurityPolicyFilterSDT_Limit, false);
      }

      [SoapElement(ElementName="GUID" )]
      [XmlElement(ElementName="GUID" )]
      public String gxTpr_Guid
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Guid ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Guid = value;
         }

      }

      [SoapElement(ElementName="Name" )]
      [XmlElement(ElementName="Name" )]
      public String gxTpr_Name
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Name ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Name = value;
         }

      }

      [SoapElement(ElementName="Description" )]
      [XmlElement(ElementName="Description" )]
      public String gxTpr_Description
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Description ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Description = value;
         }

      }

      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id" )]
      public int gxTpr_Id
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Id ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Id = value;
         }

      }

      [XmlElement(ElementName="Descriptions" )]
      [SoapElement(ElementName="Descriptions" )]
      public SdtDescriptionSDT gxTpr_Descriptions
      {
         get {
            // The getter creates an empty nested object on first read and keeps it. Callers can
            // fill it without a null check, but from then on the object counts as present for
            // output.
            if ( gxTv_SdtSecurityPolicyFilterSDT_Descriptions == null )
            {
               gxTv_SdtSecurityPolicyFilterSDT_Descriptions = new SdtDescriptionSDT(context);
            }
            return gxTv_SdtSecurityPolicyFilterSDT_Descriptions ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Descriptions = value;
         }

      }

      /// <summary>
      /// Clearing the reference drops Descriptions from XML and JSON output until the getter or
      /// readxml creates it again.
      /// </summary>
      public void gxTv_SdtSecurityPolicyFilterSDT_Descriptions_SetNull()
      {
         gxTv_SdtSecurityPolicyFilterSDT_Descriptions = null;
         return  ;
      }

      /// <summary>
      /// Reports whether Descriptions is absent. The getter never returns null, so this is the way
      /// to check for absence without creating it.
      /// </summary>
      public bool gxTv_SdtSecurityPolicyFilterSDT_Descriptions_IsNull()
      {
         if ( gxTv_SdtSecurityPolicyFilterSDT_Descriptions == null )
         {
            return true ;
         }
         return false ;
      }

      [XmlElement(ElementName="Properties" )]
      [SoapElement(ElementName="Properties" )]
      public SdtPropertySDT gxTpr_Properties
      {
         get {
            if ( gxTv_SdtSecurityPolicyFilterSDT_Properties == null )
            {
               gxTv_SdtSecurityPolicyFilterSDT_Properties = new SdtPropertySDT(context);
            }
            return gxTv_SdtSecurityPolicyFilterSDT_Properties ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Properties = value;
         }

      }

      /// <summary>
      /// The Properties counterpart of the Descriptions SetNull and IsNull pair, with the same
      /// effect on output.
      /// </summary>
      public void gxTv_SdtSecurityPolicyFilterSDT_Properties_SetNull()
      {
         gxTv_SdtSecurityPolicyFilterSDT_Properties = null;
         return  ;
      }

      public bool gxTv_SdtSecurityPolicyFilterSDT_Properties_IsNull()
      {
         if ( gxTv_SdtSecurityPolicyFilterSDT_Properties == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="LoadDescriptions" )]
      [XmlElement(ElementName="LoadDescriptions"   )]
      public bool gxTpr_Loaddescriptions
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions = value;
         }

      }

      [SoapElement(ElementName="LoadProperties" )]
      [XmlElement(ElementName="LoadProperties"   )]
      public bool gxTpr_Loadproperties
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Loadproperties ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Loadproperties = value;
         }

      }

      [SoapElement(ElementName="Start" )]
      [XmlElement(ElementName="Start" )]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Start ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Start = value;
         }

      }

      [SoapElement(ElementName="Limit" )]
      [XmlElement(ElementName="Limit" )]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtSecurityPolicyFilterSDT_Limit ;
         }

         set {
            gxTv_SdtSecurityPolicyFilterSDT_Limit = value;
         }

      }

      /// <summary>
      /// Sets the strings to empty so serialization never writes null text. The integers and flags
      /// keep their defaults of 0 and false, and the nested objects stay null until first use.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSecurityPolicyFilterSDT_Guid = "";
         gxTv_SdtSecurityPolicyFilterSDT_Name = "";
         gxTv_SdtSecurityPolicyFilterSDT_Description = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Static and shared by all instances; used only by JsonMap.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Scratch state for readxml. It is set on each pass and is only meaningful during a call.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Pass counter for readxml; its negation is the error code.
      /// </summary>
      protected short nOutParmCount;
      protected int gxTv_SdtSecurityPolicyFilterSDT_Id ;
      protected int gxTv_SdtSecurityPolicyFilterSDT_Start ;
      protected int gxTv_SdtSecurityPolicyFilterSDT_Limit ;
      protected String gxTv_SdtSecurityPolicyFilterSDT_Guid ;
      protected String gxTv_SdtSecurityPolicyFilterSDT_Name ;
      protected String gxTv_SdtSecurityPolicyFilterSDT_Description ;
      /// <summary>
      /// Name of the element readxml is parsing, used to detect the closing tag and in error text.
      /// </summary>
      protected String sTagName ;
      protected bool gxTv_SdtSecurityPolicyFilterSDT_Loaddescriptions ;
      protected bool gxTv_SdtSecurityPolicyFilterSDT_Loadproperties ;
      /// <summary>
      /// Null means absent. The XML writer and ToJSON both skip a null nested object.
      /// </summary>
      protected SdtDescriptionSDT gxTv_SdtSecurityPolicyFilterSDT_Descriptions=null  ;
      protected SdtPropertySDT gxTv_SdtSecurityPolicyFilterSDT_Properties=null  ;
   }

}
