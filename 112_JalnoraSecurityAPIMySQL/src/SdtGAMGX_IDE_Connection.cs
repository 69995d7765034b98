/*
 * Holds a connection description, made of six text fields and one long role id, and converts it
 * between XML, JSON and a data contract, all in the jalnora.security namespace.
 * SdtGAMGX_IDE_Connection does the conversions itself. ToXml and FromXml go through XmlSerializer.
 * readxml and writexml move field by field through GeneXus XML readers and writers, and readxml
 * records failures in the context's sSOAPErrMsg. SdtGAMGX_IDE_Connection_RESTInterface wraps one
 * instance and exposes each field as an ordered data member, turning the role id into text on the
 * way.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Data.SqlClient;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security;
using GeneXus.Encryption ;
using System.Data.Common ;
using System.ServiceModel;
using Jalnora.Security ;



namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [Serializable]
	[XmlRoot(ElementName="GAMGX_IDE_Connection")]
	[XmlType(TypeName="GAMGX_IDE_Connection" , Namespace="jalnora.security" )]
   public class SdtGAMGX_IDE_Connection : GxUserType
   {
      /// <summary>
      /// Sets every string field to empty. The role id keeps the long default of 0, and no context
      /// is stored.
      /// </summary>
      public SdtGAMGX_IDE_Connection( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMGX_IDE_Connection_Repository = "";

         gxTv_SdtGAMGX_IDE_Connection_Connuser = "";

         gxTv_SdtGAMGX_IDE_Connection_Connpassword = "";

         gxTv_SdtGAMGX_IDE_Connection_Connname = "";

         gxTv_SdtGAMGX_IDE_Connection_Username = "";

         gxTv_SdtGAMGX_IDE_Connection_Userpassword = "";

      }

      /// <summary>
      /// Stores the context that readxml's error path writes to, then empties all string fields
      /// through initialize.
      /// </summary>
      public SdtGAMGX_IDE_Connection( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// The lazily created table is never filled in this class, so every lookup yields null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      /// <summary>
      /// The namespace is bound to the empty prefix so elements carry no prefix, and includeHeader
      /// controls the XML declaration. The name and includeState arguments are ignored.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String s;
         XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream stream = new MemoryStream();
         XmlWriter writer;
         writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = ! includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace );
         xs.Serialize(writer, this, ns);
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Blank input changes nothing. Otherwise the text is deserialized with jalnora.security as
      /// the default namespace into a fresh instance, and all seven values, including the role id,
      /// are copied onto this object.
      /// </summary>
      public override void FromXml( String s, string name)
      {
         if ( s.Trim().Length == 0 )
            return;
         SdtGAMGX_IDE_Connection ob ;
         XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader = new StringReader(s);
         ob = (SdtGAMGX_IDE_Connection)xs.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Repository = ob.gxTpr_Repository;
         this.gxTpr_Connuser = ob.gxTpr_Connuser;
         this.gxTpr_Connpassword = ob.gxTpr_Connpassword;
         this.gxTpr_Connname = ob.gxTpr_Connname;
         this.gxTpr_Username = ob.gxTpr_Username;
         this.gxTpr_Userpassword = ob.gxTpr_Userpassword;
         this.gxTpr_Userroleid = ob.gxTpr_Userroleid;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName  )
      {
         short GXSoapError = 1 ;
         // The wrapper's name marks where the loop stops. A childless element returns 1 at once.
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Continues until a node with the wrapper's name that is not of type 1 appears, or
            // until Read reports a non-positive status.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = (short)(0);
               // The seven name tests run one after another within the same pass, matching on
               // local name only. Each match advances the reader, so the next test sees the
               // following node. Children that arrive in the written order can therefore all be
               // consumed in a single pass.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Repository") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Repository = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ConnUser") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Connuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ConnPassword") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Connpassword = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ConnName") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Connname = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "UserName") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Username = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "UserPassword") )
               {
                  gxTv_SdtGAMGX_IDE_Connection_Userpassword = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "UserRoleId") )
               {
                  // The text is parsed with . as the decimal separator and cast to long, so any
                  // fraction is dropped by the cast; 12.7 becomes 12.
                  gxTv_SdtGAMGX_IDE_Connection_Userroleid = (long)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes, not fields. The error status reflects how many passes ran before a
               // pass matched nothing.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  // For example, if the third pass starts on an unknown element, the status
                  // becomes -3 and the loop ends.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml( oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// An empty name or namespace falls back to GAMGX_IDE_Connection and jalnora.security.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMGX_IDE_Connection" ;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security" ;
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten-character [*:nosend] marker writes no xmlns on the
         // wrapper and drops the marker, so [*:nosend]urn:c becomes urn:c for the per-field checks
         // below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String values are right-trimmed before writing, so trailing spaces are lost when the
         // data is read back.
         oWriter.WriteElement("Repository", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Repository));
         // Each field gets an explicit xmlns only when the outer namespace differs, so it always
         // ends up in "jalnora.security".
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnUser", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Connuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnPassword", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Connpassword));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnName", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Connname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Username));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserPassword", StringUtil.RTrim( gxTv_SdtGAMGX_IDE_Connection_Userpassword));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Formatted as a number 12 wide with no decimals and then trimmed, so 42 is written as 42
         // without padding.
         oWriter.WriteElement("UserRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMGX_IDE_Connection_Userroleid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// includeState is ignored. The six strings and the role id are added in the same order as
      /// the XML elements, with the role id kept numeric.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("Repository", gxTv_SdtGAMGX_IDE_Connection_Repository, false);

         AddObjectProperty("ConnUser", gxTv_SdtGAMGX_IDE_Connection_Connuser, false);

         AddObjectProperty("ConnPassword", gxTv_SdtGAMGX_IDE_Connection_Connpassword, false);

         AddObjectProperty("ConnName", gxTv_SdtGAMGX_IDE_Connection_Connname, false);

         AddObjectProperty("UserName", gxTv_SdtGAMGX_IDE_Connection_Username, false);

         AddObjectProperty("UserPassword", gxTv_SdtGAMGX_IDE_Connection_Userpassword, false);

         AddObjectProperty("UserRoleId", gxTv_SdtGAMGX_IDE_Connection_Userroleid, false);
         return  ;
      }



      /// <summary>
      /// Each wrapper property maps one field to its element name for XmlSerializer and SOAP, and
      /// reads and writes the backing field unchanged.
      /// </summary>
      [SoapElement(ElementName="Repository" )]
      [XmlElement(ElementName="Repository" )]
      public string gxTpr_Repository
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Repository ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Repository = value;
         }

      }

      [SoapElement(ElementName="ConnUser" )]
      [XmlElement(ElementName="ConnUser" )]
      public string gxTpr_Connuser
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Connuser ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Connuser = value;
         }

      }

      [SoapElement(ElementName="ConnPassword" )]
      [XmlElement(ElementName="ConnPassword" )]
      public string gxTpr_Connpassword
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Connpassword ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Connpassword = value;
         }

      }

      [SoapElement(ElementName="ConnName" )]
      [XmlElement(ElementName="ConnName" )]
      public string gxTpr_Connname
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Connname ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Connname = value;
         }

      }

      [SoapElement(ElementName="UserName" )]
      [XmlElement(ElementName="UserName" )]
      public string gxTpr_Username
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Username ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Username = value;
         }

      }

      [SoapElement(ElementName="UserPassword" )]
      [XmlElement(ElementName="UserPassword" )]
      public string gxTpr_Userpassword
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Userpassword ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Userpassword = value;
         }

      }

      [SoapElement(ElementName="UserRoleId" )]
      [XmlElement(ElementName="UserRoleId" )]
      public long gxTpr_Userroleid
      {
         get {
            return gxTv_SdtGAMGX_IDE_Connection_Userroleid ;
         }

         set {
            gxTv_SdtGAMGX_IDE_Connection_Userroleid = value;
         }

      }

      /// <summary>
      /// Empties the six strings and the tag name. The role id is not touched, so it keeps whatever
      /// value it already had.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMGX_IDE_Connection_Repository = "";
         gxTv_SdtGAMGX_IDE_Connection_Connuser = "";
         gxTv_SdtGAMGX_IDE_Connection_Connpassword = "";
         gxTv_SdtGAMGX_IDE_Connection_Connname = "";
         gxTv_SdtGAMGX_IDE_Connection_Username = "";
         gxTv_SdtGAMGX_IDE_Connection_Userpassword = "";
         sTagName = "";

      }

      /// <summary>
      /// Shared by every instance of this class.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Set to 1 in readxml only when the current pass matched one of the seven names.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      /// <summary>
      /// Stored as a long, but the XML and REST forms carry it as text.
      /// </summary>
      protected long gxTv_SdtGAMGX_IDE_Connection_Userroleid ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Repository ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Connpassword ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Connname ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Userpassword ;
      protected string sTagName ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Connuser ;
      protected string gxTv_SdtGAMGX_IDE_Connection_Username ;
   }

   /// <summary>
   /// REST data contract over a wrapped SdtGAMGX_IDE_Connection. Members appear in order 0 to 6,
   /// and the role id is exchanged as a string.
   /// </summary>
   [DataContract(Name = @"GAMGX_IDE_Connection", Namespace = "jalnora.security")]
   public class SdtGAMGX_IDE_Connection_RESTInterface : GxGenericCollectionItem<SdtGAMGX_IDE_Connection>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMGX_IDE_Connection_RESTInterface( ) : base()
      {
      }

      public SdtGAMGX_IDE_Connection_RESTInterface( SdtGAMGX_IDE_Connection psdt ) : base(psdt)
      {
      }

      [DataMember(Name="Repository", Order=0)]
      public  String gxTpr_Repository
      {
         get {
            // Repository, ConnPassword, ConnName and UserPassword are right-trimmed when read out.
            // ConnUser and UserName are returned exactly as stored.
            return StringUtil.RTrim( sdt.gxTpr_Repository) ;
         }

         set {
            sdt.gxTpr_Repository = value;
         }

      }

      [DataMember(Name="ConnUser", Order=1)]
      public  String gxTpr_Connuser
      {
         get {
            // Returned untrimmed, unlike Repository.
            return sdt.gxTpr_Connuser ;
         }

         set {
            sdt.gxTpr_Connuser = value;
         }

      }

      [DataMember(Name="ConnPassword", Order=2)]
      public  String gxTpr_Connpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connpassword) ;
         }

         set {
            sdt.gxTpr_Connpassword = value;
         }

      }

      [DataMember(Name="ConnName", Order=3)]
      public  String gxTpr_Connname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connname) ;
         }

         set {
            sdt.gxTpr_Connname = value;
         }

      }

      [DataMember(Name="UserName", Order=4)]
      public  String gxTpr_Username
      {
         get {
            // Returned untrimmed, like ConnUser.
            return sdt.gxTpr_Username ;
         }

         set {
            sdt.gxTpr_Username = value;
         }

      }

      [DataMember(Name="UserPassword", Order=5)]
      public  String gxTpr_Userpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
         }

         set {
            sdt.gxTpr_Userpassword = value;
         }

      }

      [DataMember(Name="UserRoleId", Order=6)]
      public  String gxTpr_Userroleid
      {
         get {
            // Formatted 12 wide with no decimals and left-trimmed, so a role id of 7 is returned
            // as 7.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userroleid), 12, 0)) ;
         }

         set {
            // The text is parsed with . as the decimal separator; the cast to long drops any
            // fraction, so 5.9 becomes 5.
            sdt.gxTpr_Userroleid = (long)(NumberUtil.Val( value, "."));
         }

      }

      /// <summary>
      /// DataContractSerializer skips constructors, so this creates the wrapped record before any
      /// member setter writes to it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Jalnora.Security.API.MySQL.SdtGAMGX_IDE_Connection() ;
         }
      }

      /// <summary>
      /// Typed access to the base class's Sdt; the cast throws if the base holds an object of
      /// another type.
      /// </summary>
      public SdtGAMGX_IDE_Connection sdt
      {
         get { 
            return (SdtGAMGX_IDE_Connection)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

   }

}
