/*
 * Holds six string settings for remote GAM authentication (client id and secret, site URL,
 * additional scope, remote server URL and key) and moves them between objects, XML and JSON. There
 * are two XML paths side by side. ToXml and FromXml go through the .NET XmlSerializer, which uses
 * the XmlElement names on the gxTpr_ properties. readxml and writexml walk the GeneXus reader and
 * writer by hand with the same element names. ToJSON passes the raw fields to AddObjectProperty.
 * The REST class at the end exposes the same values as data members over a wrapped instance, and
 * creates that instance before data-contract deserialization fills it.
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
   [XmlRoot(ElementName="AuthenticationGAMRemoteSDT")]
   [XmlType(TypeName="AuthenticationGAMRemoteSDT" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtAuthenticationGAMRemoteSDT : GxUserType
   {
      /// <summary>
      /// Static, so one table is shared by every instance of this class; JsonMap creates it on
      /// first use.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Parameterless form used by the serializers; it sets all six fields to empty strings but
      /// does not assign context.
      /// </summary>
      public SdtAuthenticationGAMRemoteSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtAuthenticationGAMRemoteSDT_Clientid = "";

         gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret = "";

         gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl = "";

         gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope = "";

         gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl = "";

         gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey = "";

      }

      /// <summary>
      /// The context stored here is where readxml appends its error text; initialize then empties
      /// all six fields and sTagName.
      /// </summary>
      public SdtAuthenticationGAMRemoteSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Looks the JSON name up in mapper; the Hashtable indexer gives null for an absent key
      /// rather than throwing.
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
         // sNameSpace is the serializer's default namespace, and the empty prefix is mapped to it
         // below, so the root and child elements come out unprefixed in that namespace.
         XmlSerializer xs          = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream sw           = new MemoryStream();
         // When includeHeader is false the XML declaration is left out of the result.
         XmlWriterSettings settings = new XmlWriterSettings
         {
                  OmitXmlDeclaration = !includeHeader
         };
         XmlWriter writer          = XmlWriter.Create(sw, settings);
         XmlSerializerNamespaces ns        = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         xs.Serialize(writer, this, ns);
         // Rewinds the buffer after serializing; without this, ReadToEnd would start at the end
         // and return an empty string.
         sw.Seek(0, SeekOrigin.Begin);
         StreamReader stream       = new StreamReader(sw);
         string strSdt             = stream.ReadToEnd();
         sw.Close();
         return strSdt;
      }

      /// <summary>
      /// A blank or whitespace-only string returns with no change, and a null string throws on
      /// Trim. Any other text is parsed into a temporary object with jalnora.security as the
      /// expected namespace, whatever name says. Only then are the fields copied onto this
      /// instance, so a parse failure throws before any field changes, and existing references to
      /// this object see the new values.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
         {
            return;
         }
         XmlSerializer xs             = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader    = new StringReader(s);
         SdtAuthenticationGAMRemoteSDT tmpObj            = (SdtAuthenticationGAMRemoteSDT)xs.Deserialize(stringReader);
         

         SdtAuthenticationGAMRemoteSDT new_Instance = this;
         new_Instance.gxTpr_Clientid = tmpObj.gxTpr_Clientid;
         new_Instance.gxTpr_Clientsecret = tmpObj.gxTpr_Clientsecret;
         new_Instance.gxTpr_Siteurl = tmpObj.gxTpr_Siteurl;
         new_Instance.gxTpr_Additionalscope = tmpObj.gxTpr_Additionalscope;
         new_Instance.gxTpr_Remoteserverurl = tmpObj.gxTpr_Remoteserverurl;
         new_Instance.gxTpr_Remoteserverkey = tmpObj.gxTpr_Remoteserverkey;
         stringReader.Close();
      }

      public override short readxml( GXXMLReader oReader ,
                                 String sName )
      {

         // Starts at 1 for success; a positive value keeps the loop running, and a negative one
         // reports the pass that failed.
         short GXSoapError = 1;
         // The outer element's name, kept so the loop can stop at the node that closes it.
         sTagName = oReader.Name;
         // When IsSimple is not 0 no child is walked, and 1 is returned with every field
         // unchanged.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Loops until a node named like the outer tag has a NodeType other than 1, or until a
            // read or an unmatched node makes GXSoapError non-positive.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // The checks below are separate ifs, not else-ifs. Each match advances the reader,
               // so the next check already sees the following node, and several fields that arrive
               // in this order can be taken in one pass.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientId") )
               {
                  // Value is taken from the current node before Read moves on; readOk is set only
                  // while the previous read was still positive.
                  gxTv_SdtAuthenticationGAMRemoteSDT_Clientid = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientSecret") )
               {
                  gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "SiteURL") )
               {
                  gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AdditionalScope") )
               {
                  gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RemoteServerURL") )
               {
                  gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RemoteServerKey") )
               {
                  gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts loop passes, so a failure result tells which pass hit it.
               nOutParmCount = (short)(nOutParmCount + 1);
               // No name matched in this pass, for example an unknown child element. The outer tag
               // and the raw XML at the cursor are appended to context.sSOAPErrMsg, and
               // GXSoapError becomes the negated pass count, which ends the loop. An unknown
               // element on the third pass returns -3.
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
         // Same as the four-argument form with sIncludeState true.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override  void writexml( GXXMLWriter oWriter ,
                                 String sName ,
                                 String sNameSpace ,
                                 bool sIncludeState)
      {
         // A blank name or namespace falls back to AuthenticationGAMRemoteSDT and
         // jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AuthenticationGAMRemoteSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // If the namespace starts with the ten characters [*:nosend], no xmlns is written on the
         // outer element and the prefix is stripped. So [*:nosend]jalnora.security becomes
         // jalnora.security, and the children below then get no xmlns of their own either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces are not written. When the outer namespace
         // is not jalnora.security, an xmlns attribute follows each child to put it in
         // jalnora.security.
         oWriter.WriteElement("ClientId", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Clientid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientSecret", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SiteURL", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AdditionalScope", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RemoteServerURL", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RemoteServerKey", StringUtil.RTrim( gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      #region Json
      /// <summary>
      /// Same as ToJSON(true).
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }
      /// <summary>
      /// Adds the six fields under the same names the XML uses; unlike writexml, the values go in
      /// untrimmed.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("ClientId", gxTv_SdtAuthenticationGAMRemoteSDT_Clientid, false);
         AddObjectProperty("ClientSecret", gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret, false);
         AddObjectProperty("SiteURL", gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl, false);
         AddObjectProperty("AdditionalScope", gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope, false);
         AddObjectProperty("RemoteServerURL", gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl, false);
         AddObjectProperty("RemoteServerKey", gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey, false);
         return;
      }
      #endregion

      /// <summary>
      /// The XmlElement names on these properties are what ToXml and FromXml read and write, and
      /// they match the names readxml and writexml use by hand, so both XML paths agree.
      /// </summary>
      [XmlElement(ElementName="ClientId")]
      [SoapElement(ElementName="ClientId")]
      public string gxTpr_Clientid
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Clientid;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Clientid = value;
         }
      }

      [XmlElement(ElementName="ClientSecret")]
      [SoapElement(ElementName="ClientSecret")]
      public string gxTpr_Clientsecret
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret = value;
         }
      }

      [XmlElement(ElementName="SiteURL")]
      [SoapElement(ElementName="SiteURL")]
      public string gxTpr_Siteurl
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl = value;
         }
      }

      [XmlElement(ElementName="AdditionalScope")]
      [SoapElement(ElementName="AdditionalScope")]
      public string gxTpr_Additionalscope
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope = value;
         }
      }

      [XmlElement(ElementName="RemoteServerURL")]
      [SoapElement(ElementName="RemoteServerURL")]
      public string gxTpr_Remoteserverurl
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl = value;
         }
      }

      [XmlElement(ElementName="RemoteServerKey")]
      [SoapElement(ElementName="RemoteServerKey")]
      public string gxTpr_Remoteserverkey
      {
         get {

            return gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey;
         }
         set {
            gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey = value;
         }
      }


      #region Initialization

      /// <summary>
      /// Empties all six fields and sTagName; readOk and nOutParmCount are left alone because
      /// readxml sets them before use.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAuthenticationGAMRemoteSDT_Clientid = "";
         gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret = "";
         gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl = "";
         gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope = "";
         gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl = "";
         gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey = "";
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
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Clientid ;
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Clientsecret ;
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverkey ;
      protected string sTagName;
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Siteurl ;
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Additionalscope ;
      protected string gxTv_SdtAuthenticationGAMRemoteSDT_Remoteserverurl ;
      #endregion
   }
   #region Rest interface

   /// <summary>
   /// Data-contract view of SdtAuthenticationGAMRemoteSDT for REST. Each member reads or writes
   /// straight through to the instance held by the base class, and the DataMember names and orders
   /// fix the JSON field names and their sequence. IRequiresSessionState marks it as needing
   /// ASP.NET session state.
   /// </summary>
   [DataContract(Name=@"AuthenticationGAMRemoteSDT", Namespace="jalnora.security")]
   public class SdtAuthenticationGAMRemoteSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationGAMRemoteSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationGAMRemoteSDT_RESTInterface( ) : base()
      {
      }

      public SdtAuthenticationGAMRemoteSDT_RESTInterface( SdtAuthenticationGAMRemoteSDT psdt ) : base(psdt)
      {
      }


      #region Rest Properties
      [DataMember(Name=@"ClientId", Order=0)]
      public  string gxTpr_Clientid
      {
         get { 
            // ClientId, ClientSecret and RemoteServerKey are right-trimmed on the way out, while
            // SiteURL, AdditionalScope and RemoteServerURL come back as stored; every setter
            // stores its value unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Clientid);
         }

         set { 
            sdt.gxTpr_Clientid = value;
         }
      }

      [DataMember(Name=@"ClientSecret", Order=1)]
      public  string gxTpr_Clientsecret
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Clientsecret);
         }

         set { 
            sdt.gxTpr_Clientsecret = value;
         }
      }

      [DataMember(Name=@"SiteURL", Order=2)]
      public  string gxTpr_Siteurl
      {
         get { 
            return sdt.gxTpr_Siteurl;
         }

         set { 
            sdt.gxTpr_Siteurl = value;
         }
      }

      [DataMember(Name=@"AdditionalScope", Order=3)]
      public  string gxTpr_Additionalscope
      {
         get { 
            return sdt.gxTpr_Additionalscope;
         }

         set { 
            sdt.gxTpr_Additionalscope = value;
         }
      }

      [DataMember(Name=@"RemoteServerURL", Order=4)]
      public  string gxTpr_Remoteserverurl
      {
         get { 
            return sdt.gxTpr_Remoteserverurl;
         }

         set { 
            sdt.gxTpr_Remoteserverurl = value;
         }
      }

      [DataMember(Name=@"RemoteServerKey", Order=5)]
      public  string gxTpr_Remoteserverkey
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Remoteserverkey);
         }

         set { 
            sdt.gxTpr_Remoteserverkey = value;
         }
      }


      #endregion

      /// <summary>
      /// Typed access to the base class's Sdt; the cast throws if Sdt holds an object of another
      /// type.
      /// </summary>
      public SdtAuthenticationGAMRemoteSDT sdt
      {
         get { 
            return (SdtAuthenticationGAMRemoteSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Data-contract deserialization does not run constructors, so without this hook sdt would be
      /// null when the property setters run; creating an empty instance first gives them a target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationGAMRemoteSDT() ;
         }
      }
   }
   #endregion
}
