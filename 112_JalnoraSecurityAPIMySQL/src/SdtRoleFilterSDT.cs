/*
 * Holds text identifiers, a policy number, a long id, two optional nested objects, two load flags
 * and Start and Limit integers, and moves them between memory, XML, JSON and a REST data contract.
 * writexml sends the data out as XML. It writes each field as a child element under a fixed
 * namespace and hands each nested object to that object's own writexml. readxml brings XML back in
 * by walking child elements by local name. ToXml and FromXml take a separate route through the
 * framework XmlSerializer, driven by the property attributes. SdtRoleFilterSDT_RESTInterface wraps
 * one instance and exposes the same fields as ordered data members, with numbers carried as
 * strings.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Resources;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlRoot and XmlType attributes steer only the XmlSerializer path used by ToXml and
   /// FromXml. XmlInclude lists the two nested types as known types for that serializer.
   /// </summary>
   [XmlRoot(ElementName="RoleFilterSDT")]
   [XmlType(TypeName="RoleFilterSDT" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtPropertySDT))]
   [XmlInclude(typeof(SdtDescriptionSDT))]
   [Serializable]
   [System.ServiceModel.XmlSerializerFormat]
   public class SdtRoleFilterSDT : GxUserType
   {
      /// <summary>
      /// Leaves context unset and does not call initialize, so sTagName stays null. XmlSerializer
      /// and the REST wrapper's checkSdt create objects through this form.
      /// </summary>
      public SdtRoleFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtRoleFilterSDT_Guid = "";

         gxTv_SdtRoleFilterSDT_Externalid = "";

         gxTv_SdtRoleFilterSDT_Name = "";

         gxTv_SdtRoleFilterSDT_Description = "";

      }

      /// <summary>
      /// Keeps the context, which readxml and the lazy getters need to create nested objects and to
      /// record error text. Then it sets the text fields to empty strings.
      /// </summary>
      public SdtRoleFilterSDT(IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      public override String JsonMap( String value )
      {
         // The table is created on the first call and is static, so one table serves every
         // instance.
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         // Hashtable yields null for a missing key, so JsonMap returns null for any name not in
         // the table.
         return (String)mapper[value];
      }

      /// <summary>
      /// Returns this object as XML text through XmlSerializer. sNameSpace becomes the default
      /// namespace with no prefix, and the XML declaration is written only when includeHeader is
      /// true.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string s = "";
         XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream memoryStream = new MemoryStream();
         XmlWriter stream = XmlWriter.Create((Stream) memoryStream, new XmlWriterSettings {OmitXmlDeclaration = !includeHeader});
         XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
         namespaces.Add((string) String.Empty, sNameSpace);
         xmlSerializer.Serialize(stream, (object) this, namespaces);
         // Writing leaves the stream position at its end, so rewinding to zero lets the reader see
         // everything that was written.
         memoryStream.Seek(0L, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader((Stream) memoryStream);
         s = streamReader.ReadToEnd();
         memoryStream.Close();
         return s;
      }


      /// <summary>
      /// Replaces this object's fields with those parsed from s. Empty or whitespace-only input
      /// returns early and leaves every field as it was.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
            return;
         SdtRoleFilterSDT deserialized;
         // The namespace is fixed at "jalnora.security" here, while ToXml takes it as an argument,
         // so the text being read is matched against that namespace.
         XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security" );
         StringReader textReader = new StringReader(s);
         deserialized = (SdtRoleFilterSDT) xmlSerializer.Deserialize((TextReader) textReader);
         textReader.Close();

         // Values are copied through the public properties. Reading
         // deserialized.gxTpr_Descriptions or gxTpr_Properties creates an empty nested object when
         // the XML had none, so after this method both nested fields of this object are non-null.
         SdtRoleFilterSDT obj;
         obj = this;
         obj.gxTpr_Guid = deserialized.gxTpr_Guid;

         obj.gxTpr_Externalid = deserialized.gxTpr_Externalid;

         obj.gxTpr_Securitypolicyid = deserialized.gxTpr_Securitypolicyid;

         obj.gxTpr_Name = deserialized.gxTpr_Name;

         obj.gxTpr_Description = deserialized.gxTpr_Description;

         obj.gxTpr_Id = deserialized.gxTpr_Id;

         obj.gxTpr_Descriptions = deserialized.gxTpr_Descriptions;

         obj.gxTpr_Properties = deserialized.gxTpr_Properties;

         obj.gxTpr_Loaddescriptions = deserialized.gxTpr_Loaddescriptions;

         obj.gxTpr_Loadproperties = deserialized.gxTpr_Loadproperties;

         obj.gxTpr_Start = deserialized.gxTpr_Start;

         obj.gxTpr_Limit = deserialized.gxTpr_Limit;

      }

      /// <summary>
      /// Reads this object from oReader, which is positioned on its start element, and returns a
      /// status. The status stays positive while reading goes well and becomes minus the number of
      /// loop passes when an element is not recognised. An element reported as simple (IsSimple
      /// nonzero) returns 1 at once and changes no field.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short sStatusReadXml = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            sStatusReadXml = oReader.Read();
            nOutParmCount = 0;
            // The loop continues until the reader sits on an end tag with the same name as the
            // start tag, or the status drops to zero or below. Any other node keeps the loop
            // going, including a start element of the same name.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( sStatusReadXml > 0 ) )
            {
               // The checks below are independent ifs, not else-ifs. After one element is consumed
               // and Read advances, a later check may take the following element in the same pass.
               // readOk records whether any check matched during this pass.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtRoleFilterSDT_Guid = oReader.Value;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalId") )
               {
                  gxTv_SdtRoleFilterSDT_Externalid = oReader.Value;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "SecurityPolicyId") )
               {
                  // The text is parsed with "." as the decimal separator and then cast to an
                  // integer, so a fraction is dropped: "7.9" gives 7.
                  gxTv_SdtRoleFilterSDT_Securitypolicyid = (int)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtRoleFilterSDT_Name = oReader.Value;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
               {
                  gxTv_SdtRoleFilterSDT_Description = oReader.Value;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  gxTv_SdtRoleFilterSDT_Id = (long)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Descriptions") )
               {
                  // The nested object is created before reading so its own readxml has a target.
                  // An existing object is reused and read into.
                  if ( gxTv_SdtRoleFilterSDT_Descriptions == null )
                  {
                     gxTv_SdtRoleFilterSDT_Descriptions = new SdtDescriptionSDT(context);
                  }
                  // For an empty element without attributes, the nested readxml is skipped, which
                  // leaves the object empty but non-null.
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
                  {
                     sStatusReadXml = gxTv_SdtRoleFilterSDT_Descriptions.readxml(oReader, "Descriptions");
                  }
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Properties") )
               {
                  if ( gxTv_SdtRoleFilterSDT_Properties == null )
                  {
                     gxTv_SdtRoleFilterSDT_Properties = new SdtPropertySDT(context);
                  }
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
                  {
                     sStatusReadXml = gxTv_SdtRoleFilterSDT_Properties.readxml(oReader, "Properties");
                  }
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LoadDescriptions") )
               {
                  // Only the exact strings "true" and "1" give true. Any other value, including an
                  // empty one, gives false.
                  gxTv_SdtRoleFilterSDT_Loaddescriptions = System.Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))?1:0));
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LoadProperties") )
               {
                  gxTv_SdtRoleFilterSDT_Loadproperties = System.Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))?1:0));
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Start") )
               {
                  gxTv_SdtRoleFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Limit") )
               {
                  gxTv_SdtRoleFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( sStatusReadXml > 0 )
                  {
                     readOk = 1;
                  }
                  sStatusReadXml = oReader.Read();
               }
               // This counts loop passes, not fields. The count feeds the negative status set
               // below.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // A failure is recorded by appending to the context's SOAP error text rather
                  // than by throwing. The reader's raw XML is added so the caller can see what was
                  // being read.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  // Example: an unrecognised element in the second pass makes the count 2 and the
                  // status -2, and the loop condition then stops reading.
                  sStatusReadXml = (short)(nOutParmCount*-1);
               }
            }
         }
         return sStatusReadXml ;
      }

      /// <summary>
      /// Delegates to the four-argument overload with includeState set to true.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// Writes this object as one element whose fields are children in a fixed order. A blank
      /// sName falls back to "RoleFilterSDT", and a blank sNameSpace falls back to
      /// "jalnora.security".
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
         {
            sName = "RoleFilterSDT";
         }
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace prefixed with "[*:nosend]" means the caller already declared that namespace
         // on an enclosing element. The ten-character prefix is stripped and no xmlns attribute is
         // written, so the namespace is not repeated. For example, "[*:nosend]jalnora.security"
         // becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, (short)(10)), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Guid));
         // The xmlns attribute attaches to the element just written. It is emitted only when the
         // enclosing namespace differs from "jalnora.security", so each child still resolves to
         // that namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Externalid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Numbers are formatted by Str with a width and zero decimals, then trimmed of padding,
         // so 42 is written as "42". The width is 9 here, 12 for Id, and 6 for Start and Limit.
         oWriter.WriteElement("SecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleFilterSDT_Securitypolicyid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Description));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleFilterSDT_Id), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null nested object writes no element at all, and readxml then leaves that field
         // untouched when reading the result back.
         if ( gxTv_SdtRoleFilterSDT_Descriptions != null )
         {
            string sNameSpace1;
            // When this element already sits in "jalnora.security", the nested writer is given
            // the "[*:nosend]" form so it skips a redundant xmlns declaration. Otherwise it gets
            // the plain namespace and declares it.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtRoleFilterSDT_Descriptions.writexml(oWriter, "Descriptions", sNameSpace1);
         }
         if ( gxTv_SdtRoleFilterSDT_Properties != null )
         {
            string sNameSpace1;
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtRoleFilterSDT_Properties.writexml(oWriter, "Properties", sNameSpace1);
         }
         // Flags are written through BoolToStr, while readxml accepts only "true" or "1" as true.
         oWriter.WriteElement("LoadDescriptions", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleFilterSDT_Loaddescriptions)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("LoadProperties", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRoleFilterSDT_Loadproperties)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Delegates to the overload with includeState set to true.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds each field as a named JSON property, in the same order as the XML output. The nested
      /// objects are added only when not null, so a cleared one is left out rather than written as
      /// an empty value.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("GUID", gxTv_SdtRoleFilterSDT_Guid, false);


         AddObjectProperty("ExternalId", gxTv_SdtRoleFilterSDT_Externalid, false);


         AddObjectProperty("SecurityPolicyId", gxTv_SdtRoleFilterSDT_Securitypolicyid, false);


         AddObjectProperty("Name", gxTv_SdtRoleFilterSDT_Name, false);


         AddObjectProperty("Description", gxTv_SdtRoleFilterSDT_Description, false);


         AddObjectProperty("Id", gxTv_SdtRoleFilterSDT_Id, false);


         if (gxTv_SdtRoleFilterSDT_Descriptions != null)
         {
            AddObjectProperty("Descriptions", gxTv_SdtRoleFilterSDT_Descriptions, false);
         }
         if (gxTv_SdtRoleFilterSDT_Properties != null)
         {
            AddObjectProperty("Properties", gxTv_SdtRoleFilterSDT_Properties, false);
         }

         AddObjectProperty("LoadDescriptions", gxTv_SdtRoleFilterSDT_Loaddescriptions, false);


         AddObjectProperty("LoadProperties", gxTv_SdtRoleFilterSDT_Loadproperties, false);


         AddObjectProperty("Start", gxTv_SdtRoleFilterSDT_Start, false);


         AddObjectProperty("Limit", gxTv_SdtRoleFilterSDT_Limit, false);

         return;
      }
      #endregion

      #region Properties
      /// <summary>
      /// These names set the element used by SOAP and by XmlSerializer. readxml and writexml spell
      /// the same names literally, so a rename has to be made in all of these places.
      /// </summary>
      [SoapElement(ElementName="GUID")]
      [XmlElement(ElementName="GUID")]
      public String gxTpr_Guid
      {
         get {
            return gxTv_SdtRoleFilterSDT_Guid ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Guid = value;
         }

      }

      [SoapElement(ElementName="ExternalId")]
      [XmlElement(ElementName="ExternalId")]
      public String gxTpr_Externalid
      {
         get {
            return gxTv_SdtRoleFilterSDT_Externalid ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Externalid = value;
         }

      }

      [SoapElement(ElementName="SecurityPolicyId")]
      [XmlElement(ElementName="SecurityPolicyId")]
      public int gxTpr_Securitypolicyid
      {
         get {
            return gxTv_SdtRoleFilterSDT_Securitypolicyid ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Securitypolicyid = value;
         }

      }

      [SoapElement(ElementName="Name")]
      [XmlElement(ElementName="Name")]
      public String gxTpr_Name
      {
         get {
            return gxTv_SdtRoleFilterSDT_Name ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Name = value;
         }

      }

      [SoapElement(ElementName="Description")]
      [XmlElement(ElementName="Description")]
      public String gxTpr_Description
      {
         get {
            return gxTv_SdtRoleFilterSDT_Description ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Description = value;
         }

      }

      [SoapElement(ElementName="Id")]
      [XmlElement(ElementName="Id")]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtRoleFilterSDT_Id ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Id = value;
         }

      }

      /// <summary>
      /// Reading this property creates an empty nested object when none is set. A read therefore
      /// turns IsNull from true to false and makes the element appear in later XML and JSON output.
      /// Use the IsNull method to test without that side effect.
      /// </summary>
      [SoapElement(ElementName="Descriptions")]
      [XmlElement(ElementName="Descriptions")]
      public SdtDescriptionSDT gxTpr_Descriptions
      {
         get {
            if ( gxTv_SdtRoleFilterSDT_Descriptions == null )
            {
               gxTv_SdtRoleFilterSDT_Descriptions = new SdtDescriptionSDT(context);
            }
            return gxTv_SdtRoleFilterSDT_Descriptions ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Descriptions = value;
         }

      }

      /// <summary>
      /// Clears the nested object so that writexml and ToJSON leave its element out. The next read
      /// of the getter creates a fresh empty object.
      /// </summary>
      public void gxTv_SdtRoleFilterSDT_Descriptions_SetNull()
      {
         gxTv_SdtRoleFilterSDT_Descriptions = null;
         return  ;
      }

      public bool gxTv_SdtRoleFilterSDT_Descriptions_IsNull()
      {
         if ( gxTv_SdtRoleFilterSDT_Descriptions == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Uses the same lazy creation as Descriptions: after any read of this getter, the element is
      /// written.
      /// </summary>
      [SoapElement(ElementName="Properties")]
      [XmlElement(ElementName="Properties")]
      public SdtPropertySDT gxTpr_Properties
      {
         get {
            if ( gxTv_SdtRoleFilterSDT_Properties == null )
            {
               gxTv_SdtRoleFilterSDT_Properties = new SdtPropertySDT(context);
            }
            return gxTv_SdtRoleFilterSDT_Properties ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Properties = value;
         }

      }

      public void gxTv_SdtRoleFilterSDT_Properties_SetNull()
      {
         gxTv_SdtRoleFilterSDT_Properties = null;
         return  ;
      }

      public bool gxTv_SdtRoleFilterSDT_Properties_IsNull()
      {
         if ( gxTv_SdtRoleFilterSDT_Properties == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="LoadDescriptions")]
      [XmlElement(ElementName="LoadDescriptions")]
      public bool gxTpr_Loaddescriptions
      {
         get {
            return gxTv_SdtRoleFilterSDT_Loaddescriptions ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Loaddescriptions = value;
         }

      }

      [SoapElement(ElementName="LoadProperties")]
      [XmlElement(ElementName="LoadProperties")]
      public bool gxTpr_Loadproperties
      {
         get {
            return gxTv_SdtRoleFilterSDT_Loadproperties ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Loadproperties = value;
         }

      }

      [SoapElement(ElementName="Start")]
      [XmlElement(ElementName="Start")]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtRoleFilterSDT_Start ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Start = value;
         }

      }

      [SoapElement(ElementName="Limit")]
      [XmlElement(ElementName="Limit")]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtRoleFilterSDT_Limit ;
         }

         set {
            gxTv_SdtRoleFilterSDT_Limit = value;
         }

      }

      #endregion

      /// <summary>
      /// Resets the text fields and the read tag name to empty. Numbers, flags and nested objects
      /// keep their values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRoleFilterSDT_Guid = "";

         gxTv_SdtRoleFilterSDT_Externalid = "";

         gxTv_SdtRoleFilterSDT_Name = "";

         gxTv_SdtRoleFilterSDT_Description = "";

         sTagName = "";

         return  ;
      }


      #region Dto

      #region Declaration
      /// <summary>
      /// readOk and nOutParmCount are scratch values for readxml, kept on the instance. readOk is
      /// reset on every pass, and nOutParmCount is reset on every call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_SdtRoleFilterSDT_Securitypolicyid;
      protected int gxTv_SdtRoleFilterSDT_Start;
      protected int gxTv_SdtRoleFilterSDT_Limit;
      protected long gxTv_SdtRoleFilterSDT_Id;
      protected String gxTv_SdtRoleFilterSDT_Guid;
      protected String gxTv_SdtRoleFilterSDT_Name;
      protected String gxTv_SdtRoleFilterSDT_Description;
      /// <summary>
      /// Null means absent. writexml and ToJSON skip these fields when they are null, while the
      /// public getters create them on demand.
      /// </summary>
      protected SdtDescriptionSDT gxTv_SdtRoleFilterSDT_Descriptions=null;
      protected SdtPropertySDT gxTv_SdtRoleFilterSDT_Properties=null;
      /// <summary>
      /// Holds the start element's name during readxml, both to detect the matching end tag and to
      /// label error text.
      /// </summary>
      protected String sTagName;
      protected bool gxTv_SdtRoleFilterSDT_Loaddescriptions;
      protected bool gxTv_SdtRoleFilterSDT_Loadproperties;
      protected String gxTv_SdtRoleFilterSDT_Externalid;

      #endregion
      #endregion
   }
   #region Rest interface
   /// <summary>
   /// The data contract name and namespace match the XML type. Each member's Order value fixes
   /// where the field appears in serialized output.
   /// </summary>
   [DataContract(Name = @"RoleFilterSDT", Namespace = "jalnora.security")]
   public class SdtRoleFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRoleFilterSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRoleFilterSDT_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Wraps psdt, so reads and writes through this wrapper act on that same object.
      /// </summary>
      public SdtRoleFilterSDT_RESTInterface( SdtRoleFilterSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember(Name="GUID", Order=0)]
      public  String gxTpr_Guid
      {
         get {
            // GUID, Name and Description are right-trimmed on output, while ExternalId is returned
            // as stored.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = (String)(value);
         }

      }

      [DataMember(Name="ExternalId", Order=1)]
      public  String gxTpr_Externalid
      {
         get {
            return sdt.gxTpr_Externalid ;
         }

         set {
            sdt.gxTpr_Externalid = (String)(value);
         }

      }

      [DataMember(Name="SecurityPolicyId", Order=2)]
      public  String gxTpr_Securitypolicyid
      {
         get {
            // Numbers travel as strings: Str pads to width 9 and LTrim drops the leading spaces,
            // so 42 becomes "42". The setter parses with "." as the decimal separator and drops
            // any fraction.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0)) ;
         }

         set {
            sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name="Name", Order=3)]
      public  String gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = (String)(value);
         }

      }

      [DataMember(Name="Description", Order=4)]
      public  String gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = (String)(value);
         }

      }

      [DataMember(Name="Id", Order=5)]
      public  String gxTpr_Id
      {
         get {
            // Uses the same string form as SecurityPolicyId, but with width 12 to match the long
            // field.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name="Descriptions", Order=6)]
      public  SdtDescriptionSDT_RESTInterface gxTpr_Descriptions
      {
         get {
            // Each read returns a new wrapper around the nested object. Because the inner getter
            // creates an empty object when none is set, this member is always present in REST
            // output.
            return new SdtDescriptionSDT_RESTInterface(sdt.gxTpr_Descriptions);
         }

         set {
            // Takes the object held inside value, so the nested field then refers to that same
            // object.
            sdt.gxTpr_Descriptions = value.sdt;
         }

      }

      [DataMember(Name="Properties", Order=7)]
      public  SdtPropertySDT_RESTInterface gxTpr_Properties
      {
         get {
            return new SdtPropertySDT_RESTInterface(sdt.gxTpr_Properties);
         }

         set {
            sdt.gxTpr_Properties = value.sdt;
         }

      }

      [DataMember(Name="LoadDescriptions", Order=8)]
      public bool gxTpr_Loaddescriptions
      {
         get {
            return sdt.gxTpr_Loaddescriptions ;
         }

         set {
            sdt.gxTpr_Loaddescriptions = value;
         }

      }

      [DataMember(Name="LoadProperties", Order=9)]
      public bool gxTpr_Loadproperties
      {
         get {
            return sdt.gxTpr_Loadproperties ;
         }

         set {
            sdt.gxTpr_Loadproperties = value;
         }

      }

      [DataMember(Name="Start", Order=10)]
      public Nullable<int> gxTpr_Start
      {
         get {
            // Reads always return a value. An incoming null is stored as 0 through
            // GetValueOrDefault.
            return sdt.gxTpr_Start ;
         }

         set {
            sdt.gxTpr_Start = (int)value.GetValueOrDefault();
         }

      }

      [DataMember(Name="Limit", Order=11)]
      public Nullable<int> gxTpr_Limit
      {
         get {
            return sdt.gxTpr_Limit ;
         }

         set {
            sdt.gxTpr_Limit = (int)value.GetValueOrDefault();
         }

      }

      #endregion

      /// <summary>
      /// Gives a typed view of the base class's Sdt slot, which holds the wrapped object.
      /// </summary>
      public SdtRoleFilterSDT sdt
      {
         get {
            return (SdtRoleFilterSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so sdt would be null when the member
      /// setters run. This callback runs first and creates a fresh object; an existing object is
      /// kept.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRoleFilterSDT() ;
         }
      }
   }
   #endregion
}
