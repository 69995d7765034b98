/*
 * Holds one application permission record (an Id, a numeric Type, an environment GUID, an IsNew
 * flag and two 64-bit database ids) and converts it to and from XML and JSON. There are two XML
 * paths. ToXml and FromXml use the .NET XmlSerializer, driven by the XmlElement attributes on the
 * gxTpr_ properties. readxml and writexml walk the elements by hand through the GeneXus reader and
 * writer, using the same element names. A second class wraps an instance for REST data-contract
 * serialization, exposing the two database ids as strings and creating an empty record before
 * deserialization fills it.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [Serializable]
   [XmlSerializerFormat]
   [XmlRoot(ElementName="Application")]
   [XmlType(TypeName="Application" , Namespace="")]
   public class SdtApplicationPermissionGXSDT : GxUserType
   {
      public SdtApplicationPermissionGXSDT(  )
      {
         // Both string fields start empty rather than null, while Type, the two ids and IsNew keep
         // their defaults of zero and false.
         gxTv_SdtApplicationPermissionGXSDT_Id = "";
         gxTv_SdtApplicationPermissionGXSDT_Environmentguid = "";
      }

      public SdtApplicationPermissionGXSDT(IGxContext context)
      {
         // The context must be stored before initialize runs, and readxml appends its error text
         // to this context.
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Static, so one table is shared by every instance; nothing in this class adds entries, so
      /// JsonMap finds no mapping for any key.
      /// </summary>
      private static Hashtable mapper;
#region Json
      /// <summary>
      /// Creates the shared table on first use and looks the name up; a Hashtable returns null for
      /// a missing key, so an unmapped name yields null.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }

         return (string)mapper[value]; ;
      }
#endregion Json

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         System.String sXMLValue;
         System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream oStream = new System.IO.MemoryStream();
         System.Xml.XmlWriter xmlWriter = null;
         System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
         // includeHeader false leaves out the XML declaration, so the result can be embedded in a
         // larger document.
         xmlWriterSettings.OmitXmlDeclaration = !(includeHeader);
         xmlWriter = System.Xml.XmlWriter.Create(oStream, xmlWriterSettings);
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();

         // Binds the empty prefix to sNameSpace so the output uses a default xmlns instead of a
         // generated prefix.
         ns.Add(System.String.Empty, sNameSpace);
         xmlSerializer.Serialize(xmlWriter, this, ns);
         // The serializer leaves the stream position at the end, so it is rewound before the text
         // is read back.
         oStream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader oStreamReader = new System.IO.StreamReader(oStream);
         sXMLValue = oStreamReader.ReadToEnd();
         oStream.Close();
         return sXMLValue;
      }

      public override void FromXml(string s, string name)
      {
          // Blank or whitespace-only input leaves the object unchanged; s itself must not be null,
          // because Trim is called on it.
          if (s.Trim().Length == 0)
              return;
          SdtApplicationPermissionGXSDT obj;
          System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
          System.IO.StringReader sReader = new System.IO.StringReader(s);
          obj = (SdtApplicationPermissionGXSDT)xmlSerializer.Deserialize(sReader);
          sReader.Close();
          // The deserializer builds a separate instance, so its six values are copied onto this
          // one, which keeps its own context.
          this.gxTpr_Id = obj.gxTpr_Id;
          this.gxTpr_Type = obj.gxTpr_Type;
          this.gxTpr_Environmentguid = obj.gxTpr_Environmentguid;
          this.gxTpr_Isnew = obj.gxTpr_Isnew;
          this.gxTpr_Appid_db = obj.gxTpr_Appid_db;
          this.gxTpr_Envid_db = obj.gxTpr_Envid_db;
      }

      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
      {
         // Stays 1 when the element is simple or every pass matches a field; otherwise it takes
         // the last Read result or a negative pass count.
         short GXSoapError = 1;
         // The wrapper's name is remembered so the loop can stop at its closing tag.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Loops while the current node's name differs from the wrapper's or its NodeType is 1,
            // and while the last Read returned a positive value.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk is reset on each pass. The field blocks below run in declaration order,
               // and each one advances the reader when it matches, so one pass can consume several
               // consecutive fields.
               readOk = 0;
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Id") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  gxTv_SdtApplicationPermissionGXSDT_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Type") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  // Val parses with "." as the decimal separator and the cast truncates, so "3"
                  // gives 3.
                  gxTv_SdtApplicationPermissionGXSDT_Type = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "EnvironmentGUID") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  gxTv_SdtApplicationPermissionGXSDT_Environmentguid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsNew") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  // Only the exact text "true" or "1" sets the flag; any other value, including an
                  // empty one, gives false.
                  gxTv_SdtApplicationPermissionGXSDT_Isnew = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppId_DB") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  gxTv_SdtApplicationPermissionGXSDT_Appid_db = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "EnvId_DB") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
               {
                  gxTv_SdtApplicationPermissionGXSDT_Envid_db = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount numbers the passes, so a pass that matches no field reports its own
               // position.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  // Example: an unrecognised element met on the third pass returns -3, and the
                  // negative value also ends the loop.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     String sName ,
                                     String sNameSpace
                                     )
      {
         // Plain writes always use includeState true.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter,
                                    String sName,
                                    String sNameSpace,
                                    bool sIncludeState
                                    )
      {
         // With a blank name the wrapper element is called "Application", the same as the XmlRoot
         // name.
         if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "Application";
         }
         if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "";
         }
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the ten-character marker "[*:nosend]" writes no xmlns on the
         // wrapper. The marker is stripped, so "[*:nosend]urn:x" leaves "urn:x" for the checks
         // that follow.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtApplicationPermissionGXSDT_Id));
         // When a namespace is in effect, an empty xmlns is written after each child element,
         // matching readxml, which accepts only fields whose NamespaceURI is empty.
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         // Type is formatted with Str at length 1 and no decimals, then trimmed.
         oWriter.WriteElement("Type", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationPermissionGXSDT_Type), 1, 0)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         oWriter.WriteElement("EnvironmentGUID", StringUtil.RTrim( gxTv_SdtApplicationPermissionGXSDT_Environmentguid));
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         oWriter.WriteElement("IsNew", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationPermissionGXSDT_Isnew)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         // Each id is formatted with Str at length 12 and no decimals, then trimmed, so 42 is
         // written as "42".
         oWriter.WriteElement("AppId_DB", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationPermissionGXSDT_Appid_db), 12, 0)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         oWriter.WriteElement("EnvId_DB", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationPermissionGXSDT_Envid_db), 12, 0)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0) oWriter.WriteAttribute("xmlns", "");
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds the same six names in the same order as writexml; includeState is not consulted.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtApplicationPermissionGXSDT_Id, false);
         AddObjectProperty("Type", gxTv_SdtApplicationPermissionGXSDT_Type, false);
         AddObjectProperty("EnvironmentGUID", gxTv_SdtApplicationPermissionGXSDT_Environmentguid, false);
         AddObjectProperty("IsNew", gxTv_SdtApplicationPermissionGXSDT_Isnew, false);
         AddObjectProperty("AppId_DB", gxTv_SdtApplicationPermissionGXSDT_Appid_db, false);
         AddObjectProperty("EnvId_DB", gxTv_SdtApplicationPermissionGXSDT_Envid_db, false);
      return  ;
      }

      /// <summary>
      /// These element names drive ToXml and FromXml and must stay equal to the names used in
      /// readxml and writexml.
      /// </summary>
      [XmlElement(ElementName="Id")]
      [SoapElement(ElementName="Id" )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Id ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Id = value;
         }

      }

      [XmlElement(ElementName="Type")]
      [SoapElement(ElementName="Type" )]
      public short gxTpr_Type
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Type ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Type = value;
         }

      }

      [XmlElement(ElementName="EnvironmentGUID")]
      [SoapElement(ElementName="EnvironmentGUID" )]
      public string gxTpr_Environmentguid
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Environmentguid ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Environmentguid = value;
         }

      }

      [XmlElement(ElementName="IsNew")]
      [SoapElement(ElementName="IsNew" )]
      public bool gxTpr_Isnew
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Isnew ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Isnew = value;
         }

      }

      [XmlElement(ElementName="AppId_DB")]
      [SoapElement(ElementName="AppId_DB" )]
      public long gxTpr_Appid_db
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Appid_db ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Appid_db = value;
         }

      }

      [XmlElement(ElementName="EnvId_DB")]
      [SoapElement(ElementName="EnvId_DB" )]
      public long gxTpr_Envid_db
      {
         get {
            return gxTv_SdtApplicationPermissionGXSDT_Envid_db ;
         }

         set {
            gxTv_SdtApplicationPermissionGXSDT_Envid_db = value;
         }

      }

      public void initialize( )
      {
         // sTagName is cleared here together with the strings, since readxml overwrites it on
         // every call.
         gxTv_SdtApplicationPermissionGXSDT_Id = "";
         gxTv_SdtApplicationPermissionGXSDT_Environmentguid = "";
         sTagName = "";
         return  ;
      }

      protected short gxTv_SdtApplicationPermissionGXSDT_Type;
      /// <summary>
      /// readOk, nOutParmCount and sTagName are working state for readxml, kept per instance rather
      /// than per call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtApplicationPermissionGXSDT_Appid_db;
      protected long gxTv_SdtApplicationPermissionGXSDT_Envid_db;
      protected string gxTv_SdtApplicationPermissionGXSDT_Id;
      protected string gxTv_SdtApplicationPermissionGXSDT_Environmentguid;
      protected string sTagName;
      protected bool gxTv_SdtApplicationPermissionGXSDT_Isnew;
   }
   #region Rest interface
   /// <summary>
   /// Wraps a record for REST data contracts; the DataMember Order values 0 to 5 keep the XML field
   /// order.
   /// </summary>
   [DataContract(Name = @"ApplicationPermissionGXSDT", Namespace = "")]
   public class SdtApplicationPermissionGXSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationPermissionGXSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplicationPermissionGXSDT_RESTInterface() : base()
      {	
      }

      public SdtApplicationPermissionGXSDT_RESTInterface( SdtApplicationPermissionGXSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember(Name = @"Id", Order = 0)]
      public  string gxTpr_Id
      {
         get { 
            // Trailing spaces are removed on output only, and the setter stores values as given.
            return StringUtil.RTrim(sdt.gxTpr_Id);
         }

         set { 
            sdt.gxTpr_Id = (string)(value);
         }

      }

      [DataMember(Name = @"Type", Order = 1)]
      public Nullable<short> gxTpr_Type
      {
         get { 
            return (sdt.gxTpr_Type);
         }

         set { 
            // Convert.ToInt16 turns a null value from the request into 0.
            sdt.gxTpr_Type = (short)(Convert.ToInt16(value));
         }

      }

      [DataMember(Name = @"EnvironmentGUID", Order = 2)]
      public  string gxTpr_Environmentguid
      {
         get { 
            return StringUtil.RTrim(sdt.gxTpr_Environmentguid);
         }

         set { 
            sdt.gxTpr_Environmentguid = (string)(value);
         }

      }

      [DataMember(Name = @"IsNew", Order = 3)]
      public bool gxTpr_Isnew
      {
         get { 
            return sdt.gxTpr_Isnew;
         }

         set { 
            sdt.gxTpr_Isnew = value;
         }

      }

      [DataMember(Name = @"AppId_DB", Order = 4)]
      public  string gxTpr_Appid_db
      {
         get { 
            // The id travels as text: Str pads it to length 12 and LTrim drops the padding, so 42
            // becomes "42".
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Appid_db), 12, 0));
         }

         set { 
            // Text is parsed with "." as the decimal separator, so "15" is stored as 15.
            sdt.gxTpr_Appid_db = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name = @"EnvId_DB", Order = 5)]
      public  string gxTpr_Envid_db
      {
         get { 
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Envid_db), 12, 0));
         }

         set { 
            sdt.gxTpr_Envid_db = (long)(NumberUtil.Val( value, "."));
         }

      }

      #endregion

      /// <summary>
      /// Typed view over the base class's Sdt slot, which every REST property reads and writes.
      /// </summary>
      public SdtApplicationPermissionGXSDT sdt
      {
         get { 
            return (SdtApplicationPermissionGXSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before the data-contract serializer sets any member. That serializer does not call a
      /// constructor, so without this step sdt would be null and the property setters would fail;
      /// the new record is created without a context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationPermissionGXSDT() ;
         }
      }

   }
   #endregion
}
