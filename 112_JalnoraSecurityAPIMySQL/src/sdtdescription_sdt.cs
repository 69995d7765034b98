/*
 * Defines a description entry of three strings (language, name and text) and converts it to and
 * from XML and JSON. ToXml and FromXml go through the .NET XmlSerializer, readxml and writexml
 * walk the GeneXus reader and writer by hand, and ToJSON passes the fields to AddObjectProperty.
 * The same file holds the data-contract REST wrapper for SdtAuthenticationTypeGAMRemoteSDT, whose
 * members pass through to a wrapped instance. That wrapper turns date values into strings and
 * back, wraps the nested GAMRemote value in SdtAuthenticationGAMRemoteSDT_RESTInterface, and
 * presents Descriptions as a collection of SdtDescriptionSDT_RESTInterface items.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Serialization.GeneratedAssembly;
using System.IO;
using GeneXus;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [XmlRoot(ElementName="DescriptionSDT")]
   [XmlType(TypeName="DescriptionSDT" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtDescriptionSDT : GxUserType
   {
      /// <summary>
      /// Static, so one table is shared by every instance; JsonMap creates it on first use.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Used by the serializers; it fills the three fields with empty strings and does not assign
      /// context.
      /// </summary>
      public SdtDescriptionSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtDescriptionSDT_Language = "";

         gxTv_SdtDescriptionSDT_Name = "";

         gxTv_SdtDescriptionSDT_Text = "";

      }

      /// <summary>
      /// readxml appends its error text to this context; initialize then empties the fields and
      /// sTagName.
      /// </summary>
      public SdtDescriptionSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// For an absent key the Hashtable indexer gives null, not an exception.
      /// </summary>
      public override String JsonMap(String value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value];
      }

      #endregion

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         // Both the serializer's default namespace and the empty-prefix mapping below use
         // sNameSpace, so the elements are written unprefixed in it.
         XmlSerializer xs          = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream sw           = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings
         {
                  OmitXmlDeclaration = !includeHeader
         };
         XmlWriter writer          = XmlWriter.Create(sw, settings);
         XmlSerializerNamespaces ns        = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         xs.Serialize(writer, this, ns);
         // Rewinds before reading back; otherwise ReadToEnd would return an empty string.
         sw.Seek(0, SeekOrigin.Begin);
         StreamReader stream       = new StreamReader(sw);
         string strSdt             = stream.ReadToEnd();
         sw.Close();
         return strSdt;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves the object unchanged. A null string throws on Trim.
      /// Any other input must be a DescriptionSDT element in the jalnora.security namespace, or
      /// Deserialize throws and no field changes.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
         {
            return;
         }
         // The expected namespace is fixed to jalnora.security, and name plays no part in parsing.
         XmlSerializer xs             = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader    = new StringReader(s);
         SdtDescriptionSDT tmpObj            = (SdtDescriptionSDT)xs.Deserialize(stringReader);
         

         // Copying onto this instead of replacing the object keeps every reference to this
         // instance in step with the parsed values.
         SdtDescriptionSDT new_Instance = this;
         new_Instance.gxTpr_Language = tmpObj.gxTpr_Language;
         new_Instance.gxTpr_Name = tmpObj.gxTpr_Name;
         new_Instance.gxTpr_Text = tmpObj.gxTpr_Text;
         stringReader.Close();
      }

      public override short readxml( GXXMLReader oReader ,
                                 String sName )
      {

         // 1 means success. The result is otherwise whatever the last Read returned, or the
         // negated pass count when a pass matched no child.
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // Children are walked only when IsSimple is 0; otherwise 1 is returned with nothing
         // changed.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Stops at a node named like the outer tag whose NodeType is not 1, or once
            // GXSoapError is no longer positive.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // Separate ifs, not else-ifs: a matching check reads Value and then advances. So
               // Language, Name and Text arriving in that order can all be consumed in a single
               // pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Language") )
               {
                  gxTv_SdtDescriptionSDT_Language = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtDescriptionSDT_Name = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Text") )
               {
                  gxTv_SdtDescriptionSDT_Text = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes, so a failure result identifies the pass that failed.
               nOutParmCount = (short)(nOutParmCount + 1);
               // A pass that matched nothing appends the outer tag name and the raw XML at the
               // cursor to context.sSOAPErrMsg and returns the negated pass count; an unknown
               // child on the second pass gives -2.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GXXMLWriter oWriter ,
                                 String sName ,
                                 String sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override  void writexml( GXXMLWriter oWriter ,
                                 String sName ,
                                 String sNameSpace ,
                                 bool sIncludeState)
      {
         // Blank name and namespace default to DescriptionSDT and jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "DescriptionSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that begins with [*:nosend] writes no xmlns on the outer element and loses
         // those ten characters. So [*:nosend]jalnora.security leaves jalnora.security, and no
         // child then gets its own xmlns.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces never reach the XML.
         oWriter.WriteElement("Language", StringUtil.RTrim( gxTv_SdtDescriptionSDT_Language));
         // When the outer namespace differs, the child element is put in jalnora.security
         // explicitly so that readers still find it.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtDescriptionSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Text", StringUtil.RTrim( gxTv_SdtDescriptionSDT_Text));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      #region Json
      public override void ToJSON()
      {
         // Same as ToJSON(true).
         ToJSON(true) ;
         return;
      }
      public override void ToJSON(bool includeState)
      {
         // Fields go in untrimmed, unlike in writexml.
         AddObjectProperty("Language", gxTv_SdtDescriptionSDT_Language, false);
         AddObjectProperty("Name", gxTv_SdtDescriptionSDT_Name, false);
         AddObjectProperty("Text", gxTv_SdtDescriptionSDT_Text, false);
         return;
      }
      #endregion

      /// <summary>
      /// These element names are shared by the XmlSerializer path and by the hand-written readxml
      /// and writexml.
      /// </summary>
      [XmlElement(ElementName="Language")]
      [SoapElement(ElementName="Language")]
      public string gxTpr_Language
      {
         get {

            return gxTv_SdtDescriptionSDT_Language;
         }
         set {
            gxTv_SdtDescriptionSDT_Language = value;
         }
      }

      [XmlElement(ElementName="Name")]
      [SoapElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {

            return gxTv_SdtDescriptionSDT_Name;
         }
         set {
            gxTv_SdtDescriptionSDT_Name = value;
         }
      }

      [XmlElement(ElementName="Text")]
      [SoapElement(ElementName="Text")]
      public string gxTpr_Text
      {
         get {

            return gxTv_SdtDescriptionSDT_Text;
         }
         set {
            gxTv_SdtDescriptionSDT_Text = value;
         }
      }


      #region Initialization

      /// <summary>
      /// Empties the three fields and sTagName; readxml resets readOk and nOutParmCount itself
      /// before using them.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtDescriptionSDT_Language = "";
         gxTv_SdtDescriptionSDT_Name = "";
         gxTv_SdtDescriptionSDT_Text = "";
         sTagName = "";
         return  ;
      }
      #endregion
      #region Declaration
      /// <summary>
      /// Scratch state for readxml, kept as instance fields between calls.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtDescriptionSDT_Language ;
      protected string gxTv_SdtDescriptionSDT_Name ;
      protected string gxTv_SdtDescriptionSDT_Text ;
      protected string sTagName;
      #endregion
   }
   #region Rest interface

   /// <summary>
   /// REST wrapper for SdtAuthenticationTypeGAMRemoteSDT. DataMember names with orders 0 to 10 set
   /// the JSON field names and their sequence, and each member reads or writes through sdt.
   /// </summary>
   [DataContract(Name=@"AuthenticationTypeGAMRemoteSDT", Namespace="jalnora.security")]
   public class SdtAuthenticationTypeGAMRemoteSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeGAMRemoteSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationTypeGAMRemoteSDT_RESTInterface( ) : base()
      {
      }

      public SdtAuthenticationTypeGAMRemoteSDT_RESTInterface( SdtAuthenticationTypeGAMRemoteSDT psdt ) : base(psdt)
      {
      }


      #region Rest Properties
      [DataMember(Name=@"Name", Order=0)]
      public  string gxTpr_Name
      {
         get { 
            // Name, FunctionId, Description and Impersonate are right-trimmed when read; setters
            // store the incoming value unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = value;
         }
      }

      [DataMember(Name=@"FunctionId", Order=1)]
      public  string gxTpr_Functionid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Functionid);
         }

         set { 
            sdt.gxTpr_Functionid = value;
         }
      }

      [DataMember(Name=@"IsEnable", Order=2)]
      public  bool gxTpr_Isenable
      {
         get { 
            // The boolean passes through in both directions with no conversion.
            return sdt.gxTpr_Isenable;
         }

         set { 
            sdt.gxTpr_Isenable = value;
         }
      }

      [DataMember(Name=@"Description", Order=3)]
      public  string gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set { 
            sdt.gxTpr_Description = value;
         }
      }

      [DataMember(Name=@"Impersonate", Order=4)]
      public  string gxTpr_Impersonate
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Impersonate);
         }

         set { 
            sdt.gxTpr_Impersonate = value;
         }
      }

      [DataMember(Name=@"GAMRemote", Order=5)]
      public SdtAuthenticationGAMRemoteSDT_RESTInterface gxTpr_Gamremote
      {
         get { 
            // Each get builds a fresh SdtAuthenticationGAMRemoteSDT_RESTInterface around the
            // nested value, so two reads give two wrapper objects; a set stores only the incoming
            // wrapper's sdt.
            return new SdtAuthenticationGAMRemoteSDT_RESTInterface(sdt.gxTpr_Gamremote);
         }

         set { 
            sdt.gxTpr_Gamremote = value.sdt;
         }
      }

      [DataMember(Name=@"DateCreated", Order=6)]
      public  string gxTpr_Datecreated
      {
         get { 
            // DateCreated and DateUpdated cross the REST boundary as strings: TToC2 formats on
            // read and CToT2 parses on write.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
         }

         set { 
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember(Name=@"UserCreated", Order=7)]
      public  string gxTpr_Usercreated
      {
         get { 
            // UserCreated and UserUpdated are returned without trimming, unlike the string members
            // above.
            return sdt.gxTpr_Usercreated;
         }

         set { 
            sdt.gxTpr_Usercreated = value;
         }
      }

      [DataMember(Name=@"DateUpdated", Order=8)]
      public  string gxTpr_Dateupdated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
         }

         set { 
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember(Name=@"UserUpdated", Order=9)]
      public  string gxTpr_Userupdated
      {
         get { 
            return sdt.gxTpr_Userupdated;
         }

         set { 
            sdt.gxTpr_Userupdated = value;
         }
      }

      [DataMember(Name=@"Descriptions", Order=10)]
      public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get { 
            // A read wraps the underlying Descriptions in a new GxGenericCollection of REST items.
            // A write passes that underlying collection to LoadCollection on the incoming value
            // rather than replacing it.
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
         }

         set { 
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }
      }


      #endregion

      /// <summary>
      /// Typed view of the base Sdt; the cast throws if Sdt holds an object of another type.
      /// </summary>
      public SdtAuthenticationTypeGAMRemoteSDT sdt
      {
         get { 
            return (SdtAuthenticationTypeGAMRemoteSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Constructors do not run during data-contract deserialization, so this hook creates an
      /// empty SdtAuthenticationTypeGAMRemoteSDT before any member setter needs sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationTypeGAMRemoteSDT() ;
         }
      }
   }
   #endregion
}
