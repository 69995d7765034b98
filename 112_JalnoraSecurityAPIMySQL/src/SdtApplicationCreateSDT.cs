/*
 * Holds the data for creating an application: identity fields, client credential fields, one flag
 * and a nested Environment object. Two XML paths exist side by side: ToXml and FromXml go through
 * XmlSerializer using the XmlElement names on the properties, while readxml and writexml walk a
 * GeneXus reader or writer by hand using the same element names. ToJSON feeds the same fields to
 * the base class's property list. The second class wraps an instance for REST data contracts,
 * passing every member through to it, with Id turned into a string and trailing spaces trimmed
 * from strings. The Environment getter creates the nested object on first read, which changes what
 * the writers later emit.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// A serializable record whose fields are the protected gxTv_ fields at the bottom; every public
   /// gxTpr_ property is a plain get or set on one of them, except Environment, whose getter
   /// creates the object when it is missing.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="ApplicationCreateSDT")]
   [XmlType(TypeName="ApplicationCreateSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlInclude( typeof(SdtApplicationCreateSDT_Environment))]
   public class SdtApplicationCreateSDT : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer, by FromXml and by the REST wrapper; it leaves context null, Id at
      /// 0, the flag false and Environment null, and sets only the string fields so none of them
      /// starts out null.
      /// </summary>
      public SdtApplicationCreateSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplicationCreateSDT_Guid = "";

         gxTv_SdtApplicationCreateSDT_Version = "";

         gxTv_SdtApplicationCreateSDT_Name = "";

         gxTv_SdtApplicationCreateSDT_Description = "";

         gxTv_SdtApplicationCreateSDT_Companyname = "";

         gxTv_SdtApplicationCreateSDT_Copyright = "";

         gxTv_SdtApplicationCreateSDT_Applicationparent = "";

         gxTv_SdtApplicationCreateSDT_Clientid = "";

         gxTv_SdtApplicationCreateSDT_Clientsecret = "";

         gxTv_SdtApplicationCreateSDT_Clientencriptionkey = "";

      }

      /// <summary>
      /// The context stored here is what readxml writes error text into and what a lazily created
      /// Environment receives.
      /// </summary>
      public SdtApplicationCreateSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

      #region Json
      /// <summary>
      /// Static, so one table is shared by every instance; it is created on the first JsonMap call.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// The table starts empty and only this class can reach it, and nothing here adds entries, so
      /// each lookup returns null.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// Builds the text in memory: it serializes to a MemoryStream, rewinds it, then reads it back
      /// as a string; includeHeader decides whether the XML declaration is written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLValue;
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);

         MemoryStream stringWriter = new MemoryStream();
         XmlWriter writer;
	XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
	xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
         writer = XmlWriter.Create(stringWriter, xmlWriterSettings);
	XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
	// Binding the namespace to the empty prefix makes it the default namespace, so elements come
	// out without a prefix.
	ns.Add(String.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);
         // The serializer leaves the position at the end of the stream; without the rewind
         // ReadToEnd would return nothing.
         stringWriter.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(stringWriter);
         sXMLValue = streamReader.ReadToEnd();
         stringWriter.Close();
         return sXMLValue;
      }

      /// <summary>
      /// Blank or whitespace-only text leaves the object as it is, and null text throws at Trim;
      /// otherwise a new instance is deserialized and its values are copied into this one, so
      /// existing references to this object see the new data.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0 )
            return;
         SdtApplicationCreateSDT deserialized;
         // The namespace is fixed here, whatever namespace ToXml was given when the text was
         // written.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
	StringReader stringReader = new StringReader(s);
         // The new instance comes from the parameterless constructor, so its context is null.
         deserialized = (SdtApplicationCreateSDT) serializer.Deserialize(stringReader);
         stringReader.Close();
         SdtApplicationCreateSDT obj = this;
         obj.gxTpr_Id = deserialized.gxTpr_Id;
         obj.gxTpr_Guid = deserialized.gxTpr_Guid;
         obj.gxTpr_Version = deserialized.gxTpr_Version;
         obj.gxTpr_Name = deserialized.gxTpr_Name;
         obj.gxTpr_Description = deserialized.gxTpr_Description;
         obj.gxTpr_Companyname = deserialized.gxTpr_Companyname;
         obj.gxTpr_Copyright = deserialized.gxTpr_Copyright;
         obj.gxTpr_Applicationparent = deserialized.gxTpr_Applicationparent;
         obj.gxTpr_Clientid = deserialized.gxTpr_Clientid;
         obj.gxTpr_Clientsecret = deserialized.gxTpr_Clientsecret;
         obj.gxTpr_Clientautoregisteranomymoususer = deserialized.gxTpr_Clientautoregisteranomymoususer;
         obj.gxTpr_Clientencriptionkey = deserialized.gxTpr_Clientencriptionkey;
         // Reading the property through its getter creates an Environment when the XML had none,
         // so after FromXml this object always has a non-null Environment, built with a null
         // context in that case.
         obj.gxTpr_Environment = deserialized.gxTpr_Environment;
      }

      /// <summary>
      /// Expects the reader on this object's start element; for an element with children it reads
      /// until the matching end tag, storing each recognised child. It returns 1 for an element the
      /// reader reports as simple, the last Read status otherwise, or the negated iteration count
      /// when a pass matched no field.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
          short readStatus = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            readStatus = oReader.Read();
            nOutParmCount = 0;
            // Stops on reaching a node named like the outer tag that is not a start element
            // (NodeType 1), so a child start tag with the outer name still gets processed; it also
            // stops once Read returns zero or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readStatus > 0 ) )
            {
            // Reset on each pass; only a matched field sets it back to 1.
            readOk = 0;
               // These are separate ifs, not else-ifs: after one match reads ahead, the next node
               // can match a later test in the same pass, so several adjacent fields in this order
               // can be consumed at once.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  // The text is parsed with "." as the decimal separator and the cast to long
                  // drops any fraction, so "12.9" is stored as 12.
                  gxTv_SdtApplicationCreateSDT_Id = (long)(NumberUtil.Val( oReader.Value, "."));
               	  // The match counts only if the reader was still delivering nodes before this
               	  // field.
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  // Moves past the value; the new status feeds both later tests and the loop
                  // condition.
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtApplicationCreateSDT_Guid = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Version") )
               {
                  gxTv_SdtApplicationCreateSDT_Version = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtApplicationCreateSDT_Name = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
               {
                  gxTv_SdtApplicationCreateSDT_Description = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "CompanyName") )
               {
                  gxTv_SdtApplicationCreateSDT_Companyname = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Copyright") )
               {
                  gxTv_SdtApplicationCreateSDT_Copyright = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationParent") )
               {
                  gxTv_SdtApplicationCreateSDT_Applicationparent = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientId") )
               {
                  gxTv_SdtApplicationCreateSDT_Clientid = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientSecret") )
               {
                  gxTv_SdtApplicationCreateSDT_Clientsecret = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientAutoRegisterAnomymousUser") )
               {
                  // Only the text "true" or "1" gives true; any other text, such as "yes" or "0",
                  // gives false.
                  gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)?1:0));
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientEncriptionKey") )
               {
                  gxTv_SdtApplicationCreateSDT_Clientencriptionkey = oReader.Value;
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Environment") )
               {
                  // Reuses an existing Environment, so reading into an object that already has one
                  // overwrites its fields instead of replacing it.
                  if ( gxTv_SdtApplicationCreateSDT_Environment == null )
                  {
                     gxTv_SdtApplicationCreateSDT_Environment = new SdtApplicationCreateSDT_Environment(context);
                  }
                  // An empty Environment element with no attributes is not passed down, leaving a
                  // fresh, empty Environment.
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
                  {
                     // The nested object's status decides readOk for this field before the Read
                     // past its end.
                     readStatus = gxTv_SdtApplicationCreateSDT_Environment.readxml(oReader, "Environment");
                  }
               	  if ( readStatus > 0 )
               	  {
               	     readOk = 1;
               	  }
                  readStatus = oReader.Read();
               }
               // Counts passes; the count becomes the negative error code.
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  // Text is appended to the context's message, so failures from several reads
                  // build up; the raw XML of the unmatched node is included.
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  // Example: if the third pass matches nothing, readStatus becomes -3, which ends
                  // the loop and is returned.
                  readStatus = (short)(nOutParmCount*-1);
               }
            }
         }
         return readStatus  ;
      }

      /// <summary>
      /// Same as the four-argument overload with state included.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// A blank name or namespace falls back to the defaults; the children are written in a fixed
      /// order using the same names readxml accepts.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "ApplicationCreateSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // The marker prefix means the parent has already declared this namespace, so no xmlns
         // attribute is written for this element.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Drops the ten marker characters, so "[*:nosend]jalnora.security" becomes
            // "jalnora.security".
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Str formats to width 12 with no decimals and Trim removes the padding, so 42 is written
         // as "42".
         oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationCreateSDT_Id), 12, 0)));
         // When the outer namespace is not the default one, an xmlns attribute with the default
         // namespace follows each child element.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // RTrim drops trailing spaces only; leading spaces are kept.
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Guid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Version));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Description));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("CompanyName", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Companyname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Copyright", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Copyright));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ApplicationParent", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Applicationparent));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientId", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Clientid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientSecret", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Clientsecret));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // readxml reads this value back as true only for "true" or "1".
         oWriter.WriteElement("ClientAutoRegisterAnomymousUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientEncriptionKey", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Clientencriptionkey));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Uses the field, not the getter, so a missing Environment is left out instead of being
         // created and written empty.
         if ( gxTv_SdtApplicationCreateSDT_Environment != null )
         {
            string auxNameSpace;
            // Example: with the default namespace here, the child gets "[*:nosend]" plus the
            // default namespace and declares nothing; with any other namespace it gets the plain
            // default and writes its own xmlns.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               auxNameSpace = "[*:nosend]jalnora.security";
            }
            else
            {
               auxNameSpace = "jalnora.security";
            }
            gxTv_SdtApplicationCreateSDT_Environment.writexml(oWriter, "Environment", auxNameSpace);
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Same as ToJSON(true).
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds each field under the same names used in XML, with Id kept as a number; Environment is
      /// added only when its field is non-null, read directly so no object is created.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtApplicationCreateSDT_Id, false);
         AddObjectProperty("GUID", gxTv_SdtApplicationCreateSDT_Guid, false);
         AddObjectProperty("Version", gxTv_SdtApplicationCreateSDT_Version, false);
         AddObjectProperty("Name", gxTv_SdtApplicationCreateSDT_Name, false);
         AddObjectProperty("Description", gxTv_SdtApplicationCreateSDT_Description, false);
         AddObjectProperty("CompanyName", gxTv_SdtApplicationCreateSDT_Companyname, false);
         AddObjectProperty("Copyright", gxTv_SdtApplicationCreateSDT_Copyright, false);
         AddObjectProperty("ApplicationParent", gxTv_SdtApplicationCreateSDT_Applicationparent, false);
         AddObjectProperty("ClientId", gxTv_SdtApplicationCreateSDT_Clientid, false);
         AddObjectProperty("ClientSecret", gxTv_SdtApplicationCreateSDT_Clientsecret, false);
         AddObjectProperty("ClientAutoRegisterAnomymousUser", gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer, false);
         AddObjectProperty("ClientEncriptionKey", gxTv_SdtApplicationCreateSDT_Clientencriptionkey, false);
         if ( gxTv_SdtApplicationCreateSDT_Environment != null )
         {
            AddObjectProperty("Environment", gxTv_SdtApplicationCreateSDT_Environment, false);
         }
         return;
      }

      /// <summary>
      /// The XmlElement names on these properties drive ToXml and FromXml and match the names
      /// readxml and writexml use.
      /// </summary>
      [SoapElement(ElementName="Id")]
      [XmlElement(ElementName="Id")]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Id ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Id = value;
         }

      }

      [SoapElement(ElementName="GUID")]
      [XmlElement(ElementName="GUID")]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Guid ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Guid = value;
         }

      }

      [SoapElement(ElementName="Version")]
      [XmlElement(ElementName="Version")]
      public string gxTpr_Version
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Version ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Version = value;
         }

      }

      [SoapElement(ElementName="Name")]
      [XmlElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Name ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Name = value;
         }

      }

      [SoapElement(ElementName="Description")]
      [XmlElement(ElementName="Description")]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Description ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Description = value;
         }

      }

      [SoapElement(ElementName="CompanyName")]
      [XmlElement(ElementName="CompanyName")]
      public string gxTpr_Companyname
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Companyname ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Companyname = value;
         }

      }

      [SoapElement(ElementName="Copyright")]
      [XmlElement(ElementName="Copyright")]
      public string gxTpr_Copyright
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Copyright ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Copyright = value;
         }

      }

      [SoapElement(ElementName="ApplicationParent")]
      [XmlElement(ElementName="ApplicationParent")]
      public string gxTpr_Applicationparent
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Applicationparent ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Applicationparent = value;
         }

      }

      [SoapElement(ElementName="ClientId")]
      [XmlElement(ElementName="ClientId")]
      public string gxTpr_Clientid
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Clientid ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Clientid = value;
         }

      }

      [SoapElement(ElementName="ClientSecret")]
      [XmlElement(ElementName="ClientSecret")]
      public string gxTpr_Clientsecret
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Clientsecret ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Clientsecret = value;
         }

      }

      [SoapElement(ElementName="ClientAutoRegisterAnomymousUser")]
      [XmlElement(ElementName="ClientAutoRegisterAnomymousUser")]
      public bool gxTpr_Clientautoregisteranomymoususer
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer = value;
         }

      }

      [SoapElement(ElementName="ClientEncriptionKey")]
      [XmlElement(ElementName="ClientEncriptionKey")]
      public string gxTpr_Clientencriptionkey
      {
         get {
            return gxTv_SdtApplicationCreateSDT_Clientencriptionkey ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Clientencriptionkey = value;
         }

      }

      /// <summary>
      /// The getter never returns null: reading it on an empty object creates an Environment, after
      /// which IsNull reports false and writexml and ToJSON include it.
      /// </summary>
      [SoapElement(ElementName="Environment")]
      [XmlElement(ElementName="Environment")]
      public Jalnora.Security.API.MySQL.SdtApplicationCreateSDT_Environment gxTpr_Environment
      {
         get {
            if ( gxTv_SdtApplicationCreateSDT_Environment == null )
            {
               gxTv_SdtApplicationCreateSDT_Environment = new SdtApplicationCreateSDT_Environment(context);
            }
            return gxTv_SdtApplicationCreateSDT_Environment ;
         }

         set {
            gxTv_SdtApplicationCreateSDT_Environment = value;
         }

      }

      /// <summary>
      /// Clearing the field makes writexml and ToJSON leave Environment out.
      /// </summary>
      public void gxTv_SdtApplicationCreateSDT_Environment_SetNull()
      {
         gxTv_SdtApplicationCreateSDT_Environment = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly so the check does not trigger the getter's lazy creation.
      /// </summary>
      public bool gxTv_SdtApplicationCreateSDT_Environment_IsNull()
      {
         if ( gxTv_SdtApplicationCreateSDT_Environment == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets the strings, the flag and sTagName; Id and Environment are left as they are.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtApplicationCreateSDT_Guid = "";
         gxTv_SdtApplicationCreateSDT_Version = "";
         gxTv_SdtApplicationCreateSDT_Name = "";
         gxTv_SdtApplicationCreateSDT_Description = "";
         gxTv_SdtApplicationCreateSDT_Companyname = "";
         gxTv_SdtApplicationCreateSDT_Copyright = "";
         gxTv_SdtApplicationCreateSDT_Applicationparent = "";
         gxTv_SdtApplicationCreateSDT_Clientid = "";
         gxTv_SdtApplicationCreateSDT_Clientsecret = "";
         gxTv_SdtApplicationCreateSDT_Clientencriptionkey = "";
         gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer = false;
         sTagName = "";
      }

      /// <summary>
      /// Scratch state for readxml kept as instance fields, so each readxml pass on this object
      /// overwrites them.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtApplicationCreateSDT_Id ;
      protected string gxTv_SdtApplicationCreateSDT_Guid ;
      protected string gxTv_SdtApplicationCreateSDT_Version ;
      protected string gxTv_SdtApplicationCreateSDT_Name ;
      protected string gxTv_SdtApplicationCreateSDT_Description ;
      protected string gxTv_SdtApplicationCreateSDT_Companyname ;
      protected string gxTv_SdtApplicationCreateSDT_Copyright ;
      protected string gxTv_SdtApplicationCreateSDT_Applicationparent ;
      protected string gxTv_SdtApplicationCreateSDT_Clientid ;
      protected string gxTv_SdtApplicationCreateSDT_Clientsecret ;
      protected string gxTv_SdtApplicationCreateSDT_Clientencriptionkey ;
      /// <summary>
      /// The name of the element readxml started on; it ends the read loop and appears in the error
      /// message.
      /// </summary>
      protected string sTagName ;
      protected bool gxTv_SdtApplicationCreateSDT_Clientautoregisteranomymoususer ;
      /// <summary>
      /// Stays null until it is assigned, read by readxml or touched through the getter.
      /// </summary>
      protected Jalnora.Security.API.MySQL.SdtApplicationCreateSDT_Environment gxTv_SdtApplicationCreateSDT_Environment=null ;
   }

   /// <summary>
   /// Exposes the wrapped object to data contract serialization with the same names, in order 0 to
   /// 12; every member reads or writes the wrapped instance. IRequiresSessionState marks it for
   /// ASP.NET session access.
   /// </summary>
   [DataContract(Name=@"ApplicationCreateSDT", Namespace="jalnora.security")]
   public class SdtApplicationCreateSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationCreateSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplicationCreateSDT_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Wraps an existing instance, so setters here change that instance.
      /// </summary>
      public SdtApplicationCreateSDT_RESTInterface( SdtApplicationCreateSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// Id travels as text: the getter formats to width 12 and LTrim removes the padding, so 42
      /// becomes "42"; the setter parses with "." as the separator and truncates into a long.
      /// </summary>
      [DataMember(Name="Id", Order=0)]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
         }

         set {
            sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
         }

      }

      /// <summary>
      /// String getters drop trailing spaces; setters store the value unchanged.
      /// </summary>
      [DataMember(Name="GUID", Order=1)]
      public  string gxTpr_Guid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }

         set {
            sdt.gxTpr_Guid = (string)(value);
         }

      }

      [DataMember(Name="Version", Order=2)]
      public  string gxTpr_Version
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Version);
         }

         set {
            sdt.gxTpr_Version = (string)(value);
         }

      }

      [DataMember(Name="Name", Order=3)]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set {
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember(Name="Description", Order=4)]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set {
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [DataMember(Name="CompanyName", Order=5)]
      public  string gxTpr_Companyname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Companyname);
         }

         set {
            sdt.gxTpr_Companyname = (string)(value);
         }

      }

      [DataMember(Name="Copyright", Order=6)]
      public  string gxTpr_Copyright
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Copyright);
         }

         set {
            sdt.gxTpr_Copyright = (string)(value);
         }

      }

      [DataMember(Name="ApplicationParent", Order=7)]
      public  string gxTpr_Applicationparent
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Applicationparent);
         }

         set {
            sdt.gxTpr_Applicationparent = (string)(value);
         }

      }

      [DataMember(Name="ClientId", Order=8)]
      public  string gxTpr_Clientid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientid);
         }

         set {
            sdt.gxTpr_Clientid = (string)(value);
         }

      }

      [DataMember(Name="ClientSecret", Order=9)]
      public  string gxTpr_Clientsecret
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientsecret);
         }

         set {
            sdt.gxTpr_Clientsecret = (string)(value);
         }

      }

      /// <summary>
      /// The flag passes through without conversion.
      /// </summary>
      [DataMember(Name="ClientAutoRegisterAnomymousUser", Order=10)]
      public bool gxTpr_Clientautoregisteranomymoususer
      {
         get {
            return sdt.gxTpr_Clientautoregisteranomymoususer;
         }

         set {
            sdt.gxTpr_Clientautoregisteranomymoususer = value;
         }

      }

      [DataMember(Name="ClientEncriptionKey", Order=11)]
      public  string gxTpr_Clientencriptionkey
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientencriptionkey);
         }

         set {
            sdt.gxTpr_Clientencriptionkey = (string)(value);
         }

      }

      /// <summary>
      /// Each get builds a new wrapper around the getter's result, which creates an Environment if
      /// none exists, so serializing this wrapper always emits Environment; the setter reads
      /// value.sdt, so a null value throws.
      /// </summary>
      [DataMember(Name="Environment", Order=12)]
      public Jalnora.Security.API.MySQL.SdtApplicationCreateSDT_Environment_RESTInterface gxTpr_Environment
      {
         get {
            return new Jalnora.Security.API.MySQL.SdtApplicationCreateSDT_Environment_RESTInterface(sdt.gxTpr_Environment) ;
         }

         set {
            sdt.gxTpr_Environment = value.sdt;
         }

      }

      #endregion

      /// <summary>
      /// Typed view of the base class's Sdt slot; the cast assumes the slot holds this record type.
      /// </summary>
      public SdtApplicationCreateSDT sdt
      {
         get {
            return (SdtApplicationCreateSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so before members are set sdt can be
      /// null; this creates an empty record, without a context, for the setters to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationCreateSDT() ;
         }
      }
   }
}
