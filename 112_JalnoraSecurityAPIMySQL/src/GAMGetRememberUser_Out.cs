/*
 * Carries one user's stored remember-user details and converts them between object form and XML,
 * SOAP and JSON. The details are a GUID string, name, authentication type name, application id,
 * shared data, a remember type code and a success flag. ToXml and FromXml rely on the framework
 * XmlSerializer and the element names in the property attributes. readxml and writexml handle the
 * same seven elements by hand, turning the numeric and boolean fields to and from text. The REST
 * wrapper exposes those fields as data members in a fixed order, reading and writing the wrapped
 * instance and creating it when deserialization starts without one.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using System.ServiceModel;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Data type for the stored "remember me" details of a user, convertible to and from XML, SOAP
   /// and JSON. Element names and the "jalnora.security" namespace are shared by every serializer
   /// below, so a rename must be made in all of them at once.
   /// </summary>
   [XmlRoot(ElementName="GAMGetRememberUser_Out")]
   /* Optimized UserType Serialization */
   [Serializable, XmlType(TypeName ="GAMGetRememberUser_Out" , Namespace ="jalnora.security")]
   [XmlSerializerFormat]
   public class SdtGAMGetRememberUser_Out : GxUserType
   {

      /// <summary>
      /// Only the four string fields are set here. The application id, remember type and flag keep
      /// their language defaults of 0, 0 and false, and no context is assigned.
      /// </summary>
      public SdtGAMGetRememberUser_Out( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMGetRememberUser_Out_Userguid = "";
         gxTv_SdtGAMGetRememberUser_Out_Username = "";
         gxTv_SdtGAMGetRememberUser_Out_Userauthtypename = "";
         gxTv_SdtGAMGetRememberUser_Out_Shareddata = "";

      }

      /// <summary>
      /// Stores the context and calls initialize, which empties the strings and the tag name.
      /// </summary>
      public SdtGAMGetRememberUser_Out(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      public override String JsonMap( String value )
      {
         // Built once on first use; because the table is static it is shared with every instance,
         // and a key it lacks yields null.
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLSerializer;
         XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream msArray = new System.IO.MemoryStream() ;
         System.IO.MemoryStream msTemp = msArray;
         System.Xml.XmlWriter oXmlWriter;
         XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
         System.IO.StreamReader srArray;
         System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
         // With includeHeader false the XML declaration is left out, so the text begins at the
         // root element.
         xmlWriterSettings.OmitXmlDeclaration = !includeHeader;

         oXmlWriter = System.Xml.XmlWriter.Create(msTemp,xmlWriterSettings);

         /* Remove the default "xmlns:xsi" and "xmlns:xsd" attributes that have been added
            in .NET 2.0 */
         namespaces = new XmlSerializerNamespaces();
         // Mapping only the empty prefix to the target namespace keeps the serializer from adding
         // its default schema prefixes to the root.
         namespaces.Add(string.Empty, sNameSpace);

         oXmlSerializer.Serialize(oXmlWriter , this, namespaces);
         // Once serialization has filled the memory stream, the stream is read back as text from
         // its start.
         msArray.Seek(0, System.IO.SeekOrigin.Begin);
         srArray = new System.IO.StreamReader(msArray);
         sXMLSerializer = srArray.ReadToEnd() ;
         msArray.Close(); // You cannot access the oXmlWriter object anymore.

         return sXMLSerializer;
      }

      public override void FromXml(string s, string name)
      {
         // Blank or whitespace-only input returns early, so all seven fields keep their current
         // values.
         if (s.Trim().Length == 0) { return; }
	      SdtGAMGetRememberUser_Out sdt;
         XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);

         // The XML is read into a new instance, and each of its seven properties is copied onto
         // this object, so the caller keeps the same instance and context.
         sdt = (SdtGAMGetRememberUser_Out)oXmlSerializer.Deserialize(stringReader);
         stringReader.Close();
         SdtGAMGetRememberUser_Out sdt1 = this;
         sdt1.gxTpr_Userguid = sdt.gxTpr_Userguid;
         sdt1.gxTpr_Username = sdt.gxTpr_Username;
         sdt1.gxTpr_Userauthtypename = sdt.gxTpr_Userauthtypename;
         sdt1.gxTpr_Applicationid = sdt.gxTpr_Applicationid;
         sdt1.gxTpr_Shareddata = sdt.gxTpr_Shareddata;
         sdt1.gxTpr_Rememberusertype = sdt.gxTpr_Rememberusertype;
         sdt1.gxTpr_Isok = sdt.gxTpr_Isok;
      }

      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         short startElem = 1 ;
         sTagName = oReader.Name;
         // When IsSimple is not 0, the method reads nothing and returns 1.
         if ( oReader.IsSimple == 0 )
         {
            startElem = oReader.Read();
            nOutParmCount = 0;
            // Each pass tests the seven element names in a fixed order against the current node,
            // and each match reads the value and advances the reader. Elements that arrive in that
            // order are therefore all taken in one pass, while any that arrive out of order are
            // taken on later passes.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( startElem > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGUID") )
               {
                  gxTv_SdtGAMGetRememberUser_Out_Userguid = oReader.Value;
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
               {
                  gxTv_SdtGAMGetRememberUser_Out_Username = oReader.Value;
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAuthTypeName") )
               {
                  gxTv_SdtGAMGetRememberUser_Out_Userauthtypename = oReader.Value;
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
               {
                  // The ApplicationId text is parsed with "." as the decimal separator and then
                  // cast to long.
                  gxTv_SdtGAMGetRememberUser_Out_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "SharedData") )
               {
                  gxTv_SdtGAMGetRememberUser_Out_Shareddata = oReader.Value;
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RememberUserType") )
               {
                  // RememberUserType is parsed the same way and then cast to short.
                  gxTv_SdtGAMGetRememberUser_Out_Rememberusertype = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "isOK") )
               {
                  // Only the texts "true" and "1" give true; any other text, including "false" or
                  // "0", gives false.
                  gxTv_SdtGAMGetRememberUser_Out_Isok = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               // nOutParmCount counts passes, not elements. For example, if UserGUID is followed
               // by an unknown element, the first pass reads UserGUID and the second matches
               // nothing. The count then reaches 2, readOk stays 0, and -2 is returned, which ends
               // the loop.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The error text names the outer element and appends to context.sSOAPErrMsg the
                  // raw XML the reader gives back at that point.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  startElem = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return startElem ;
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         String sNameSpace1;
         // A blank name or namespace falls back to "GAMGetRememberUser_Out" and the fixed
         // namespace.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName))) {
            sName = "GAMGetRememberUser_Out";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) {
            sNameSpace = "jalnora.security";
         }
         sNameSpace1 = sNameSpace;
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the 10-character marker "[*:nosend]" is not written on the
         // root element; the text after the marker is still used to decide on the child
         // namespaces, so "[*:nosend]jalnora.security" gives no xmlns at all.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0) {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         } else {
            sNameSpace1 = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Each string field is written with its trailing spaces removed.
         oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtGAMGetRememberUser_Out_Userguid));
         // Each xmlns attribute goes on the element just written, and only when the parent
         // namespace is a different one, so children stay in "jalnora.security".
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtGAMGetRememberUser_Out_Username));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAuthTypeName", StringUtil.RTrim( gxTv_SdtGAMGetRememberUser_Out_Userauthtypename));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The application id is formatted by Str at length 12 with no decimals and then trimmed,
         // so 42 is written as "42".
         oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMGetRememberUser_Out_Applicationid), 12, 0)));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SharedData", StringUtil.RTrim( gxTv_SdtGAMGetRememberUser_Out_Shareddata));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The remember type is formatted at length 2 with no decimals, so 3 is written as "3".
         oWriter.WriteElement("RememberUserType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMGetRememberUser_Out_Rememberusertype), 2, 0)));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The flag is written through BoolToStr; when the XML is read back, readxml counts only
         // "true" or "1" as true.
         oWriter.WriteElement("isOK", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMGetRememberUser_Out_Isok)));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // Delegates to the overload with includeState set to true.
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         // The JSON property names match the XML element names, including "isOK" with its
         // lowercase start, and the numeric and boolean fields are passed as typed values rather
         // than formatted text.
         AddObjectProperty("UserGUID", gxTv_SdtGAMGetRememberUser_Out_Userguid, false);
         AddObjectProperty("UserName", gxTv_SdtGAMGetRememberUser_Out_Username, false);
         AddObjectProperty("UserAuthTypeName", gxTv_SdtGAMGetRememberUser_Out_Userauthtypename, false);
         AddObjectProperty("ApplicationId", gxTv_SdtGAMGetRememberUser_Out_Applicationid, false);
         AddObjectProperty("SharedData", gxTv_SdtGAMGetRememberUser_Out_Shareddata, false);
         AddObjectProperty("RememberUserType", gxTv_SdtGAMGetRememberUser_Out_Rememberusertype, false);
         AddObjectProperty("isOK", gxTv_SdtGAMGetRememberUser_Out_Isok, false);
         return;
      }



      [SoapElement(ElementName="UserGUID" )]
      [XmlElement(ElementName="UserGUID" )]
      public string gxTpr_Userguid
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Userguid ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Userguid = (string)(value);
         }

      }

      [SoapElement(ElementName="UserName" )]
      [XmlElement(ElementName="UserName" )]
      public string gxTpr_Username
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Username ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Username = (string)(value);
         }

      }

      [SoapElement(ElementName="UserAuthTypeName" )]
      [XmlElement(ElementName="UserAuthTypeName" )]
      public string gxTpr_Userauthtypename
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Userauthtypename ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Userauthtypename = (string)(value);
         }

      }

      [SoapElement(ElementName="ApplicationId" )]
      [XmlElement(ElementName="ApplicationId" )]
      public long gxTpr_Applicationid
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Applicationid ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Applicationid = (long)(value);
         }

      }

      [SoapElement(ElementName="SharedData" )]
      [XmlElement(ElementName="SharedData" )]
      public string gxTpr_Shareddata
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Shareddata ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Shareddata = (string)(value);
         }

      }

      [SoapElement(ElementName="RememberUserType" )]
      [XmlElement(ElementName="RememberUserType" )]
      public short gxTpr_Rememberusertype
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Rememberusertype ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Rememberusertype = (short)(value);
         }

      }

      [SoapElement(ElementName="isOK" )]
      [XmlElement(ElementName="isOK" )]
      public bool gxTpr_Isok
      {
         get {
            return gxTv_SdtGAMGetRememberUser_Out_Isok ;
         }

         set {
            gxTv_SdtGAMGetRememberUser_Out_Isok = (bool)(value);
         }

      }

      /// <summary>
      /// Empties the four strings and sTagName; the application id, remember type and flag are left
      /// as they are.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMGetRememberUser_Out_Userguid = "";
         gxTv_SdtGAMGetRememberUser_Out_Username = "";
         gxTv_SdtGAMGetRememberUser_Out_Userauthtypename = "";
         gxTv_SdtGAMGetRememberUser_Out_Shareddata = "";

         sTagName = "";
         return  ;
      }



      /// <summary>
      /// Static table behind JsonMap, shared by all instances.
      /// </summary>
      private static Hashtable mapper;
      protected short gxTv_SdtGAMGetRememberUser_Out_Rememberusertype;
      /// <summary>
      /// readOk records whether the current readxml pass matched any element, and nOutParmCount
      /// counts the passes.
      /// </summary>
      protected short readOk ;
      protected short nOutParmCount ;
      protected long gxTv_SdtGAMGetRememberUser_Out_Applicationid ;
      protected String gxTv_SdtGAMGetRememberUser_Out_Userguid ;
      protected String gxTv_SdtGAMGetRememberUser_Out_Userauthtypename ;
      /// <summary>
      /// Name of the element readxml began on; it is used to find the closing tag and in the error
      /// text.
      /// </summary>
      protected String sTagName;
      protected bool gxTv_SdtGAMGetRememberUser_Out_Isok ;
      protected String gxTv_SdtGAMGetRememberUser_Out_Shareddata ;
      protected String gxTv_SdtGAMGetRememberUser_Out_Username ;
   }


   /// <summary>
   /// REST data-contract view of one instance, whose member orders 0 to 6 follow the XML element
   /// order.
   /// </summary>
   [DataContract(Name = @"GAMGetRememberUser_Out", Namespace = "jalnora.security")]
   public class SdtGAMGetRememberUser_Out_RESTInterface : GxGenericCollectionItem<SdtGAMGetRememberUser_Out>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMGetRememberUser_Out_RESTInterface(  )
      {

      }

      public SdtGAMGetRememberUser_Out_RESTInterface( SdtGAMGetRememberUser_Out psdt ) : base(psdt)
      {
      }

      [DataMember(Name="UserGUID", Order=0)]
      public  string gxTpr_Userguid
      {
         get {
            // UserGUID and UserAuthTypeName are returned with trailing spaces trimmed, while
            // UserName and SharedData are returned as stored.
            return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
         }

         set {
            sdt.gxTpr_Userguid = (string)(value);
         }

      }

      [DataMember(Name="UserName", Order=1)]
      public  string gxTpr_Username
      {
         get {
            return sdt.gxTpr_Username ;
         }

         set {
            sdt.gxTpr_Username = (string)(value);
         }

      }

      [DataMember(Name="UserAuthTypeName", Order=2)]
      public  string gxTpr_Userauthtypename
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userauthtypename) ;
         }

         set {
            sdt.gxTpr_Userauthtypename = (string)(value);
         }

      }

      [DataMember(Name="ApplicationId", Order=3)]
      public  string gxTpr_Applicationid
      {
         // Exposed as a string that is formatted at length 12 with no decimals and then
         // left-trimmed, so 42 reads as "42". The setter parses the text with "." as the separator
         // and casts the result to long.
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name="SharedData", Order=4)]
      public  string gxTpr_Shareddata
      {
         get {
            return sdt.gxTpr_Shareddata ;
         }

         set {
            sdt.gxTpr_Shareddata = (string)(value);
         }

      }

      [DataMember(Name="RememberUserType", Order=5)]
      public Nullable<short> gxTpr_Rememberusertype
      {
         // The getter always returns a value, while the setter stores a null as 0.
         get {
            return sdt.gxTpr_Rememberusertype ;
         }

         set {
            sdt.gxTpr_Rememberusertype = (short)(value.HasValue ? value.Value : 0);
         }

      }

      [DataMember(Name="isOK", Order=6)]
      public bool gxTpr_Isok
      {
         get {
            return sdt.gxTpr_Isok ;
         }

         set {
            sdt.gxTpr_Isok = (bool)(value);
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt, which holds the wrapped instance; every data member
      /// above reads and writes through it.
      /// </summary>
      public SdtGAMGetRememberUser_Out sdt
      {
         get {
            return (SdtGAMGetRememberUser_Out)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before any data member is set, so the setters, which dereference sdt, find an
      /// instance instead of null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMGetRememberUser_Out() ;
         }
      }

   }

}
