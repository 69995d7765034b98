/*
 * Holds a user profile of ten strings (id, email, names, link, picture, gender, locale, timezone)
 * and one verified_email flag, and moves it through several formats. SdtGAMgoogleUserSDT reads and
 * writes it as XML in two ways: with XmlSerializer through ToXml and FromXml, and with the GeneXus
 * reader and writer through readxml and writexml. ToJSON emits the same fields as JSON properties.
 * SdtGAMgoogleUserSDT_RESTInterface is a data-contract wrapper whose properties pass through to a
 * wrapped instance and trim trailing blanks from every string except email. Both instance
 * constructors leave every string empty rather than null; the context constructor does this
 * through initialize, which also clears sTagName.
 */
namespace Jalnora.Security.API.MySQL {
   using System;
   using System.IO;
   using GeneXus.Application;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Cryptography;
   using System.Xml.Serialization;
   using System.Xml;
   using System.Runtime.Serialization;
   using GeneXus.Data.ADO;

   [System.Runtime.Serialization.DataContractAttribute(Name="GAMgoogleUserSDT", Namespace="jalnora.security")]
   public class SdtGAMgoogleUserSDT_RESTInterface : GxGenericCollectionItem<SdtGAMgoogleUserSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMgoogleUserSDT_RESTInterface() : base()
      {
      }

      public SdtGAMgoogleUserSDT_RESTInterface( SdtGAMgoogleUserSDT psdt ) : base(psdt)
      {
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="id", Order=0)]
      public  string gxTpr_Id
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Id);
         }

         set { 
            sdt.gxTpr_Id = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="email", Order=1)]
      public  string gxTpr_Email
      {
         get { 
            // Unlike the other string properties here, email is returned without RTrim.
            return sdt.gxTpr_Email;
         }

         set { 
            sdt.gxTpr_Email = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="verified_email", Order=2)]
      public  bool gxTpr_Verified_email
      {
         get { 
            return sdt.gxTpr_Verified_email;
         }

         set { 
            sdt.gxTpr_Verified_email = value;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="name", Order=3)]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="given_name", Order=4)]
      public  string gxTpr_Given_name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Given_name);
         }

         set { 
            sdt.gxTpr_Given_name = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="family_name", Order=5)]
      public  string gxTpr_Family_name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Family_name);
         }

         set { 
            sdt.gxTpr_Family_name = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="link", Order=6)]
      public  string gxTpr_Link
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Link);
         }

         set { 
            sdt.gxTpr_Link = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="picture", Order=7)]
      public  string gxTpr_Picture
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Picture);
         }

         set { 
            sdt.gxTpr_Picture = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="gender", Order=8)]
      public  string gxTpr_Gender
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Gender);
         }

         set { 
            sdt.gxTpr_Gender = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="locale", Order=9)]
      public  string gxTpr_Locale
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Locale);
         }

         set { 
            sdt.gxTpr_Locale = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="timezone", Order=10)]
      public  string gxTpr_Timezone
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Timezone);
         }

         set { 
            sdt.gxTpr_Timezone = (string)(value);
         }

      }

      public SdtGAMgoogleUserSDT sdt
      {
         get { 
            return (SdtGAMgoogleUserSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer skips constructors, so this creates the wrapped instance before the
      /// first setter dereferences sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMgoogleUserSDT() ;
         }
      }

   }

   [XmlRoot(ElementName="GAMgoogleUserSDT")]
   [XmlType(TypeName="GAMgoogleUserSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [System.ServiceModel.XmlSerializerFormat]
   public class SdtGAMgoogleUserSDT : GxUserType
   {
      /// <summary>
      /// This constructor leaves context unset and verified_email at its default false; only the
      /// string fields are given empty values.
      /// </summary>
      public SdtGAMgoogleUserSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMgoogleUserSDT_Id = "";
         gxTv_SdtGAMgoogleUserSDT_Email = "";
         gxTv_SdtGAMgoogleUserSDT_Name = "";
         gxTv_SdtGAMgoogleUserSDT_Given_name = "";
         gxTv_SdtGAMgoogleUserSDT_Family_name = "";
         gxTv_SdtGAMgoogleUserSDT_Link = "";
         gxTv_SdtGAMgoogleUserSDT_Picture = "";
         gxTv_SdtGAMgoogleUserSDT_Gender = "";
         gxTv_SdtGAMgoogleUserSDT_Locale = "";
         gxTv_SdtGAMgoogleUserSDT_Timezone = "";
      }

      /// <summary>
      /// Keeps the GeneXus context, which readxml uses to record error text, and then empties the
      /// fields through initialize.
      /// </summary>
      public SdtGAMgoogleUserSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Created lazily on the first JsonMap call and shared by all instances. Hashtable returns
      /// null for a key it does not hold, so JsonMap gives null for any name that has no entry.
      /// </summary>
      private static System.Collections.Hashtable mapper;

      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)(mapper[value]) ;
      }

      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXml ;
         XmlSerializer oXmlSerializer ;
         XmlWriterSettings settings ;
         XmlSerializerNamespaces ns ;

         // sNameSpace becomes the default namespace of the serialized root; the name argument
         // plays no part in the output.
         oXmlSerializer = new XmlSerializer( this.GetType()  , sNameSpace);
         MemoryStream memoryStream = new MemoryStream();

         settings = new XmlWriterSettings();
         // If includeHeader is false, the <?xml ...?> declaration is left out.
         settings.OmitXmlDeclaration = ! includeHeader;

         XmlWriter writer = XmlWriter.Create(memoryStream, settings) ;

         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so the elements
         // are written without a prefix.
         ns.Add("",sNameSpace);

         oXmlSerializer.Serialize(writer, this, ns );

         // The stream has to be rewound before it is read, otherwise ReadToEnd starts at the end
         // and returns an empty string.
         memoryStream.Seek(0,System.IO.SeekOrigin.Begin) ;

         StreamReader streamReader = new StreamReader(memoryStream) ;
         sXml = streamReader.ReadToEnd() ;
         memoryStream.Close() ;

         return sXml ;
      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Empty or whitespace-only input returns without touching any field; a null s throws on
         // Trim.
         if ( s.Trim().Length==0)
            return;

         SdtGAMgoogleUserSDT deserialized ;
         XmlSerializer oXmlSerializer ;
         // The namespace is fixed to jalnora.security here and does not depend on the name
         // argument.
         oXmlSerializer = new XmlSerializer(this.GetType(),  "jalnora.security");
         StringReader memoryStream = new StringReader(s);
         XmlReaderSettings readerSettings = new XmlReaderSettings();
         // A document that contains a DTD makes XmlReader throw an XmlException, and with a null
         // resolver no external resource is fetched.
         readerSettings.DtdProcessing = DtdProcessing.Prohibit;
         readerSettings.XmlResolver = null;
         XmlReader xmlReader = XmlReader.Create(memoryStream, readerSettings);
         deserialized = (SdtGAMgoogleUserSDT)oXmlSerializer.Deserialize(xmlReader);
         memoryStream.Close();
         SdtGAMgoogleUserSDT sdt ;
         // The fields are copied one by one into this instance rather than replacing it, so
         // callers that hold this object see the new values and its context is kept.
         sdt = this ;
         sdt.gxTpr_Id = deserialized.gxTpr_Id ;
         sdt.gxTpr_Email = deserialized.gxTpr_Email ;
         sdt.gxTpr_Verified_email = deserialized.gxTpr_Verified_email ;
         sdt.gxTpr_Name = deserialized.gxTpr_Name ;
         sdt.gxTpr_Given_name = deserialized.gxTpr_Given_name ;
         sdt.gxTpr_Family_name = deserialized.gxTpr_Family_name ;
         sdt.gxTpr_Link = deserialized.gxTpr_Link ;
         sdt.gxTpr_Picture = deserialized.gxTpr_Picture ;
         sdt.gxTpr_Gender = deserialized.gxTpr_Gender ;
         sdt.gxTpr_Locale = deserialized.gxTpr_Locale ;
         sdt.gxTpr_Timezone = deserialized.gxTpr_Timezone ;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         // formatError starts at 1, so a simple element (IsSimple not 0) returns 1 without reading
         // any child.
         short formatError = 1 ;
         sTagName = (String)(oReader.Name) ;
         if ( oReader.IsSimple == 0 )
         {
            formatError = oReader.Read();
            nOutParmCount = 0;
            // Reading continues while the reader is not on a node named like the outer tag, or is
            // on such a node with NodeType 1. It also stops as soon as a Read or an unknown
            // element makes formatError non-positive.
            while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( formatError > 0 ) )
            {
               // readOk is reset on each pass. The checks below are independent ifs, not else-ifs,
               // so after one field's Read moves to the next node a later check can match it in
               // the same pass. For example, an id followed by an email are both read in one pass,
               // while fields out of this order need extra passes.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "id") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Id = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "email") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Email = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "verified_email") )
               {
                  // Only the exact text "true" or "1" gives true; any other text, such as "yes",
                  // "0" or an empty value, gives false.
                  gxTv_SdtGAMgoogleUserSDT_Verified_email = (bool)((StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0));
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "name") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Name = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "given_name") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Given_name = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "family_name") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Family_name = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "link") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Link = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "picture") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Picture = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "gender") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Gender = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "locale") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Locale = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "timezone") )
               {
                  gxTv_SdtGAMgoogleUserSDT_Timezone = (String)(oReader.Value);
                  if ( formatError > 0 )
                  {
                     readOk = 1;
                  }
                  formatError = oReader.Read();
               }
               // This counts loop passes, not fields, because one pass can consume several
               // elements.
               nOutParmCount = (short)(nOutParmCount+1);
               // If no check matched on this pass, the element is unknown. Its tag and raw XML are
               // appended to context.sSOAPErrMsg, and formatError becomes the negative pass count,
               // e.g. -3 on the third pass, which ends the loop and is what the method returns.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  formatError = (short)(nOutParmCount*-1);
               }
            }
         }
         return formatError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool	sIncludeState )
      {
         // A blank element name or namespace falls back to GAMgoogleUserSDT and jalnora.security,
         // so a call with empty arguments still produces a named, namespaced element.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMgoogleUserSDT";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);

         // A namespace that starts with "[*:nosend]" suppresses the xmlns attribute. The
         // 10-character prefix is removed, so "[*:nosend]jalnora.security" becomes
         // "jalnora.security", and the child elements then add no xmlns either.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("id", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Id));
         // When the effective namespace is anything other than jalnora.security (for example
         // "urn:x"), an xmlns="jalnora.security" attribute is written after each child element;
         // this same check follows every field below.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("email", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Email));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // BoolToStr gives the text written for the flag; readxml turns it back into true only if
         // that text is "true" or "1".
         oWriter.WriteElement("verified_email", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMgoogleUserSDT_Verified_email)));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("name", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Name));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("given_name", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Given_name));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("family_name", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Family_name));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("link", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Link));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("picture", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Picture));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("gender", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Gender));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("locale", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Locale));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("timezone", StringUtil.RTrim( gxTv_SdtGAMgoogleUserSDT_Timezone));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // Calling ToJSON with no argument does the same as passing true.
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON(bool includeState)
      {
         // The JSON keys match the XML element names and the data-contract names. The raw field
         // values are written here, untrimmed, unlike writexml, which trims each string with
         // RTrim.
         AddObjectProperty("id", gxTv_SdtGAMgoogleUserSDT_Id, false);
         AddObjectProperty("email", gxTv_SdtGAMgoogleUserSDT_Email, false);
         AddObjectProperty("verified_email", gxTv_SdtGAMgoogleUserSDT_Verified_email, false);
         AddObjectProperty("name", gxTv_SdtGAMgoogleUserSDT_Name, false);
         AddObjectProperty("given_name", gxTv_SdtGAMgoogleUserSDT_Given_name, false);
         AddObjectProperty("family_name", gxTv_SdtGAMgoogleUserSDT_Family_name, false);
         AddObjectProperty("link", gxTv_SdtGAMgoogleUserSDT_Link, false);
         AddObjectProperty("picture", gxTv_SdtGAMgoogleUserSDT_Picture, false);
         AddObjectProperty("gender", gxTv_SdtGAMgoogleUserSDT_Gender, false);
         AddObjectProperty("locale", gxTv_SdtGAMgoogleUserSDT_Locale, false);
         AddObjectProperty("timezone", gxTv_SdtGAMgoogleUserSDT_Timezone, false);
         return  ;
      }

      /// <summary>
      /// These element names are the ones XmlSerializer uses in ToXml and FromXml, and they match
      /// the names that readxml and writexml handle by hand.
      /// </summary>
      [  SoapElement( ElementName = "id" )]
      [  XmlElement( ElementName = "id"   )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Id ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Id = (string)(value);
         }

      }

      [  SoapElement( ElementName = "email" )]
      [  XmlElement( ElementName = "email"   )]
      public string gxTpr_Email
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Email ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Email = (string)(value);
         }

      }

      [  SoapElement( ElementName = "verified_email" )]
      [  XmlElement( ElementName = "verified_email"   )]
      public bool gxTpr_Verified_email
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Verified_email ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Verified_email = value;
         }

      }

      [  SoapElement( ElementName = "name" )]
      [  XmlElement( ElementName = "name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Name ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Name = (string)(value);
         }

      }

      [  SoapElement( ElementName = "given_name" )]
      [  XmlElement( ElementName = "given_name"   )]
      public string gxTpr_Given_name
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Given_name ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Given_name = (string)(value);
         }

      }

      [  SoapElement( ElementName = "family_name" )]
      [  XmlElement( ElementName = "family_name"   )]
      public string gxTpr_Family_name
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Family_name ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Family_name = (string)(value);
         }

      }

      [  SoapElement( ElementName = "link" )]
      [  XmlElement( ElementName = "link"   )]
      public string gxTpr_Link
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Link ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Link = (string)(value);
         }

      }

      [  SoapElement( ElementName = "picture" )]
      [  XmlElement( ElementName = "picture"   )]
      public string gxTpr_Picture
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Picture ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Picture = (string)(value);
         }

      }

      [  SoapElement( ElementName = "gender" )]
      [  XmlElement( ElementName = "gender"   )]
      public string gxTpr_Gender
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Gender ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Gender = (string)(value);
         }

      }

      [  SoapElement( ElementName = "locale" )]
      [  XmlElement( ElementName = "locale"   )]
      public string gxTpr_Locale
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Locale ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Locale = (string)(value);
         }

      }

      [  SoapElement( ElementName = "timezone" )]
      [  XmlElement( ElementName = "timezone"   )]
      public string gxTpr_Timezone
      {
         get {
            return gxTv_SdtGAMgoogleUserSDT_Timezone ;
         }

         set {
            gxTv_SdtGAMgoogleUserSDT_Timezone = (string)(value);
         }

      }

      /// <summary>
      /// Resets every string field to empty and clears sTagName; verified_email is left as it was.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMgoogleUserSDT_Id = "";
         gxTv_SdtGAMgoogleUserSDT_Email = "";
         gxTv_SdtGAMgoogleUserSDT_Name = "";
         gxTv_SdtGAMgoogleUserSDT_Given_name = "";
         gxTv_SdtGAMgoogleUserSDT_Family_name = "";
         gxTv_SdtGAMgoogleUserSDT_Link = "";
         gxTv_SdtGAMgoogleUserSDT_Picture = "";
         gxTv_SdtGAMgoogleUserSDT_Gender = "";
         gxTv_SdtGAMgoogleUserSDT_Locale = "";
         gxTv_SdtGAMgoogleUserSDT_Timezone = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk and nOutParmCount are per-instance working state for readxml, overwritten on each
      /// call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtGAMgoogleUserSDT_Id;
      protected string gxTv_SdtGAMgoogleUserSDT_Name;
      protected string gxTv_SdtGAMgoogleUserSDT_Given_name;
      protected string gxTv_SdtGAMgoogleUserSDT_Family_name;
      protected string gxTv_SdtGAMgoogleUserSDT_Link;
      protected string gxTv_SdtGAMgoogleUserSDT_Picture;
      protected string gxTv_SdtGAMgoogleUserSDT_Gender;
      protected string gxTv_SdtGAMgoogleUserSDT_Locale;
      protected string gxTv_SdtGAMgoogleUserSDT_Timezone;
      /// <summary>
      /// Holds the outer element's name during readxml, so the loop can recognise the node that
      /// closes it.
      /// </summary>
      protected string sTagName;
      protected bool gxTv_SdtGAMgoogleUserSDT_Verified_email;
      protected string gxTv_SdtGAMgoogleUserSDT_Email;
   }

}
