/*
 * Holds twelve filter values (an application id, eight strings, a flag and two integers) and moves
 * them between XML, JSON and a REST data contract. Framework XML goes through XmlSerializer in
 * ToXml and FromXml. The platform's own reader and writer go through readxml and writexml. JSON is
 * built by ToJSON through AddObjectProperty. The four formats use the same element names, so the
 * public gxTpr_ attributes, the literal names in readxml, writexml and ToJSON, and the DataMember
 * names must all change together. SdtPermissionFilterSDT_RESTInterface wraps one instance and
 * forwards every member to it, converting numbers to and from text on the way.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Web;
using System.IO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Microsoft.SqlServer.Server;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Http.Client;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlRoot and XmlType fix the root name and the namespace that XmlSerializer uses in ToXml and
   /// FromXml. FromXml also hard-codes the same namespace, so the two must stay equal.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="PermissionFilterSDT")]
   [XmlType(TypeName="PermissionFilterSDT" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtPermissionFilterSDT : GxUserType
   {
      /// <summary>
      /// Shared by all instances and created lazily by JsonMap. No code shown here adds entries, so
      /// a lookup finds nothing and returns null.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Used when a serializer builds an instance. It never sets context and leaves Token empty,
      /// whereas initialize sets Token to "*". An instance built this way therefore starts with a
      /// different Token from one built through the context constructor.
      /// </summary>
      public SdtPermissionFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtPermissionFilterSDT_Guid = "";
         gxTv_SdtPermissionFilterSDT_Name = "";
         gxTv_SdtPermissionFilterSDT_Name_expression = "";
         gxTv_SdtPermissionFilterSDT_Descripcion = "";
         gxTv_SdtPermissionFilterSDT_Accesstype = "";
         gxTv_SdtPermissionFilterSDT_Isautomaticpermission = "";
         gxTv_SdtPermissionFilterSDT_Inherited = "";
         gxTv_SdtPermissionFilterSDT_Token = "";
      }

      /// <summary>
      /// context must be set before readxml runs, because readxml appends its error text to
      /// context.sSOAPErrMsg.
      /// </summary>
      public SdtPermissionFilterSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Returns the entry stored under value, or null when there is none. The table is created on
      /// the first call.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// name and includeState are not used. sNameSpace becomes both the serializer's default
      /// namespace and the unprefixed namespace, so elements are written without a prefix.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXml;
         XmlSerializer s = new XmlSerializer( this.GetType(), sNameSpace);
         MemoryStream ms = new MemoryStream();
         XmlWriter writer;
         XmlWriterSettings xws = new XmlWriterSettings();
         // When includeHeader is false, the <?xml ...?> declaration is left out of the result.
         xws.OmitXmlDeclaration = !includeHeader;
         writer = XmlWriter.Create(ms, xws);
         XmlSerializerNamespaces sNs = new XmlSerializerNamespaces();
         sNs.Add("",sNameSpace);
         s.Serialize( writer , this, sNs );
         // The stream must be rewound to its start before the reader can read back what the
         // serializer wrote into it.
         ms.Seek(0,SeekOrigin.Begin);
         StreamReader sr = new StreamReader(ms);
         sXml = sr.ReadToEnd();
         ms.Close();
         return sXml ;
      }

      public override void FromXml(string s, string name)
      {
         // Blank or whitespace-only input leaves every property unchanged. A null s throws at
         // Trim.
         if (s.Trim().Length == 0)
            return;
         SdtPermissionFilterSDT new_sdt;
         // The serializer cannot fill an existing instance, so the XML is read into a new object
         // and each property is copied onto this one. The namespace is always "jalnora.security",
         // whatever the name argument is.
         XmlSerializer s1 = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader r1 = new StringReader(s);
         new_sdt = (SdtPermissionFilterSDT) (s1.Deserialize(r1));
         r1.Close();
         SdtPermissionFilterSDT sdt = (SdtPermissionFilterSDT)(this);
         // All twelve public properties are copied here, so a property added to the class must
         // also be added to this list, or FromXml will silently drop it.
         sdt.gxTpr_Applicationid = new_sdt.gxTpr_Applicationid;
         sdt.gxTpr_Guid = new_sdt.gxTpr_Guid;
         sdt.gxTpr_Name = new_sdt.gxTpr_Name;
         sdt.gxTpr_Name_expression = new_sdt.gxTpr_Name_expression;
         sdt.gxTpr_Descripcion = new_sdt.gxTpr_Descripcion;
         sdt.gxTpr_Accesstype = new_sdt.gxTpr_Accesstype;
         sdt.gxTpr_Isautomaticpermission = new_sdt.gxTpr_Isautomaticpermission;
         sdt.gxTpr_Inherited = new_sdt.gxTpr_Inherited;
         sdt.gxTpr_Token = new_sdt.gxTpr_Token;
         sdt.gxTpr_Loadproperties = new_sdt.gxTpr_Loadproperties;
         sdt.gxTpr_Start = new_sdt.gxTpr_Start;
         sdt.gxTpr_Limit = new_sdt.gxTpr_Limit;
      }

      /// <summary>
      /// Returns 1 when the read succeeds or the element is empty (IsSimple not 0). It returns the
      /// reader's non-positive result if a Read fails. If no known child is found in a pass, it
      /// returns minus the number of passes made. For example, when the third pass meets an unknown
      /// element, nOutParmCount is 3, so the method returns -3 and the loop stops.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                    string sName )
      {
         short GXSoapError = 1;
         // The outer element's name is kept so the loop can stop at its matching end tag. The loop
         // goes on while the current node has another name or is a start tag (XmlNodeType 1).
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // The checks are separate ifs, not else-ifs. After one match advances the reader,
               // the next check tests the new node, so children in this order can be consumed in a
               // single pass, while out-of-order children need further passes.
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
               {
                  // The text is parsed with "." as the decimal separator, and the cast to long
                  // drops any fraction.
                  gxTv_SdtPermissionFilterSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtPermissionFilterSDT_Guid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtPermissionFilterSDT_Name = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name_Expression") )
               {
                  gxTv_SdtPermissionFilterSDT_Name_expression = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Descripcion") )
               {
                  gxTv_SdtPermissionFilterSDT_Descripcion = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AccessType") )
               {
                  gxTv_SdtPermissionFilterSDT_Accesstype = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsAutomaticPermission") )
               {
                  gxTv_SdtPermissionFilterSDT_Isautomaticpermission = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Inherited") )
               {
                  gxTv_SdtPermissionFilterSDT_Inherited = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Token") )
               {
                  gxTv_SdtPermissionFilterSDT_Token = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LoadProperties") )
               {
                  // Only the texts true or 1 give true. Any other text, including an empty
                  // element, gives false.
                  gxTv_SdtPermissionFilterSDT_Loadproperties = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Start") )
               {
                  // Parsed the same way as ApplicationId and cast to int. Limit below follows the
                  // same rule.
                  gxTv_SdtPermissionFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Limit") )
               {
                  gxTv_SdtPermissionFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount counts passes of the loop, not elements read.
               nOutParmCount = (short)(nOutParmCount+1);
               // readOk stays 0 only when no name in this pass matched. The raw XML of the unknown
               // node is added to the context message, and the negative pass count both ends the
               // loop and becomes the return value.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName+ StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
            return GXSoapError ;
      }

      /// <summary>
      /// Writes with includeState true. The four-argument overload never reads that argument.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace,
                                    bool sIncludeState)
      {
         // A blank name or namespace falls back to the type's own element name and namespace.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sName))) )
         {
            sName = "PermissionFilterSDT";
         }
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the ten characters [*:nosend] suppresses the root's xmlns
         // attribute, and that prefix is then cut off. For example, "[*:nosend]jalnora.security"
         // gives no xmlns on the root and leaves "jalnora.security", so the children get none
         // either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Formatted to 12 digits with no decimals and then trimmed, so 42 is written as "42".
         // Start and Limit use a width of 6.
         oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtPermissionFilterSDT_Applicationid), 12, 0)));
         // Each child gets its own xmlns="jalnora.security" attribute whenever the parent was
         // written under a different namespace. This keeps the children in the type's own
         // namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Guid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name_Expression", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Name_expression));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Descripcion", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Descripcion));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AccessType", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Accesstype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsAutomaticPermission", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Isautomaticpermission));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Inherited", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Inherited));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Token", StringUtil.RTrim( gxTv_SdtPermissionFilterSDT_Token));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // BoolToStr's output is what readxml must accept when reading LoadProperties back, and
         // readxml only treats true or 1 as set.
         oWriter.WriteElement("LoadProperties", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtPermissionFilterSDT_Loadproperties)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtPermissionFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtPermissionFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Closes the element opened with sName.
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
      }

      /// <summary>
      /// includeState is not used. Unlike writexml, strings are added without trimming, and numbers
      /// are added as values, not formatted text.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("ApplicationId", gxTv_SdtPermissionFilterSDT_Applicationid, false);
         AddObjectProperty("GUID", gxTv_SdtPermissionFilterSDT_Guid, false);
         AddObjectProperty("Name", gxTv_SdtPermissionFilterSDT_Name, false);
         AddObjectProperty("Name_Expression", gxTv_SdtPermissionFilterSDT_Name_expression, false);
         AddObjectProperty("Descripcion", gxTv_SdtPermissionFilterSDT_Descripcion, false);
         AddObjectProperty("AccessType", gxTv_SdtPermissionFilterSDT_Accesstype, false);
         AddObjectProperty("IsAutomaticPermission", gxTv_SdtPermissionFilterSDT_Isautomaticpermission, false);
         AddObjectProperty("Inherited", gxTv_SdtPermissionFilterSDT_Inherited, false);
         AddObjectProperty("Token", gxTv_SdtPermissionFilterSDT_Token, false);
         AddObjectProperty("LoadProperties", gxTv_SdtPermissionFilterSDT_Loadproperties, false);
         AddObjectProperty("Start", gxTv_SdtPermissionFilterSDT_Start, false);
         AddObjectProperty("Limit", gxTv_SdtPermissionFilterSDT_Limit, false);
         return  ;
      }



      /// <summary>
      /// Each XmlElement name matches the name used by readxml, writexml and ToJSON, so
      /// XmlSerializer output lines up with the manual reader and writer. These setters, like the
      /// ones below, store the value as given, with no trimming or checks.
      /// </summary>
      [SoapElement(ElementName="ApplicationId" )]
      [XmlElement(ElementName="ApplicationId"   )]
      public long gxTpr_Applicationid
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Applicationid ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Applicationid = value;
         }

      }

      [SoapElement(ElementName="GUID" )]
      [XmlElement(ElementName="GUID"   )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Guid ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Guid = value;
         }

      }

      [SoapElement(ElementName="Name" )]
      [XmlElement(ElementName="Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Name ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Name = value;
         }

      }

      [SoapElement(ElementName="Name_Expression" )]
      [XmlElement(ElementName="Name_Expression"   )]
      public string gxTpr_Name_expression
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Name_expression ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Name_expression = value;
         }

      }

      [SoapElement(ElementName="Descripcion" )]
      [XmlElement(ElementName="Descripcion"   )]
      public string gxTpr_Descripcion
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Descripcion ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Descripcion = value;
         }

      }

      [SoapElement(ElementName="AccessType" )]
      [XmlElement(ElementName="AccessType"   )]
      public string gxTpr_Accesstype
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Accesstype ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Accesstype = value;
         }

      }

      [SoapElement(ElementName="IsAutomaticPermission" )]
      [XmlElement(ElementName="IsAutomaticPermission"   )]
      public string gxTpr_Isautomaticpermission
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Isautomaticpermission ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Isautomaticpermission = value;
         }

      }

      [SoapElement(ElementName="Inherited" )]
      [XmlElement(ElementName="Inherited"   )]
      public string gxTpr_Inherited
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Inherited ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Inherited = value;
         }

      }

      [SoapElement(ElementName="Token" )]
      [XmlElement(ElementName="Token"   )]
      public string gxTpr_Token
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Token ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Token = value;
         }

      }

      /// <summary>
      /// XmlSerializer writes this bool in its own text form. FromXml reads it back through the
      /// same serializer, not through readxml's true-or-1 rule.
      /// </summary>
      [SoapElement(ElementName="LoadProperties" )]
      [XmlElement(ElementName="LoadProperties"   )]
      public bool gxTpr_Loadproperties
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Loadproperties ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Loadproperties = value;
         }

      }

      [SoapElement(ElementName="Start" )]
      [XmlElement(ElementName="Start"   )]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Start ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Start = value;
         }

      }

      [SoapElement(ElementName="Limit" )]
      [XmlElement(ElementName="Limit"   )]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtPermissionFilterSDT_Limit ;
         }

         set {
            gxTv_SdtPermissionFilterSDT_Limit = value;
         }

      }

      /// <summary>
      /// Resets only the strings and sTagName. The integers, ApplicationId and LoadProperties keep
      /// their current values, which on a new instance are 0 and false. Token gets "*", unlike the
      /// parameterless constructor, which gives it an empty string.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtPermissionFilterSDT_Guid = "";
         gxTv_SdtPermissionFilterSDT_Name = "";
         gxTv_SdtPermissionFilterSDT_Name_expression = "";
         gxTv_SdtPermissionFilterSDT_Descripcion = "";
         gxTv_SdtPermissionFilterSDT_Accesstype = "";
         gxTv_SdtPermissionFilterSDT_Isautomaticpermission = "";
         gxTv_SdtPermissionFilterSDT_Inherited = "";
         gxTv_SdtPermissionFilterSDT_Token = "*";
         sTagName = "";
         return  ;
      }



      /// <summary>
      /// readOk and nOutParmCount are scratch values for a single readxml call, kept as fields on
      /// the instance.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_SdtPermissionFilterSDT_Start;
      protected int gxTv_SdtPermissionFilterSDT_Limit;
      protected long gxTv_SdtPermissionFilterSDT_Applicationid;
      protected string gxTv_SdtPermissionFilterSDT_Guid;
      protected string gxTv_SdtPermissionFilterSDT_Name;
      protected string gxTv_SdtPermissionFilterSDT_Name_expression;
      protected string gxTv_SdtPermissionFilterSDT_Descripcion;
      protected string gxTv_SdtPermissionFilterSDT_Accesstype;
      protected string gxTv_SdtPermissionFilterSDT_Isautomaticpermission;
      protected string gxTv_SdtPermissionFilterSDT_Inherited;
      protected string gxTv_SdtPermissionFilterSDT_Token;
      protected string sTagName;
      protected bool gxTv_SdtPermissionFilterSDT_Loadproperties;
   }
   #region Rest interface
   /// <summary>
   /// DataContract wrapper around one SdtPermissionFilterSDT. Order fixes the member order, and
   /// numbers that the inner type holds as long travel as text. IRequiresSessionState tells ASP.NET
   /// to give handlers that use this type access to session state.
   /// </summary>
   [DataContractAttribute( Name="PermissionFilterSDT", Namespace ="jalnora.security")]
   public class SdtPermissionFilterSDT_RESTInterface : GxGenericCollectionItem< SdtPermissionFilterSDT >, System.Web.SessionState.IRequiresSessionState
   {
      public SdtPermissionFilterSDT_RESTInterface( ) : base()
      {	
      }

      /// <summary>
      /// Wraps psdt itself, so later setter calls change that same instance.
      /// </summary>
      public SdtPermissionFilterSDT_RESTInterface( SdtPermissionFilterSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name="ApplicationId", Order=0 )]
      public  string gxTpr_Applicationid
      {
         get { 
            // Rendered with Str to 12 digits and then left-trimmed. The setter parses the text
            // with "." as the decimal separator, so "15" stores 15.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0)) ;
         }

         set { 
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="GUID", Order=1 )]
      public  string gxTpr_Guid
      {
         get { 
            // Like every string getter here, this one right-trims the value, while the setter
            // stores the incoming text untrimmed.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set { 
            sdt.gxTpr_Guid = value;
         }

      }

      [DataMember( Name="Name", Order=2 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set { 
            sdt.gxTpr_Name = value;
         }

      }

      [DataMember( Name="Name_Expression", Order=3 )]
      public  string gxTpr_Name_expression
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name_expression) ;
         }

         set { 
            sdt.gxTpr_Name_expression = value;
         }

      }

      [DataMember( Name="Descripcion", Order=4 )]
      public  string gxTpr_Descripcion
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Descripcion) ;
         }

         set { 
            sdt.gxTpr_Descripcion = value;
         }

      }

      [DataMember( Name="AccessType", Order=5 )]
      public  string gxTpr_Accesstype
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Accesstype) ;
         }

         set { 
            sdt.gxTpr_Accesstype = value;
         }

      }

      [DataMember( Name="IsAutomaticPermission", Order=6 )]
      public  string gxTpr_Isautomaticpermission
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Isautomaticpermission) ;
         }

         set { 
            sdt.gxTpr_Isautomaticpermission = value;
         }

      }

      [DataMember( Name="Inherited", Order=7 )]
      public  string gxTpr_Inherited
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Inherited) ;
         }

         set { 
            sdt.gxTpr_Inherited = value;
         }

      }

      [DataMember( Name="Token", Order=8 )]
      public  string gxTpr_Token
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Token) ;
         }

         set { 
            sdt.gxTpr_Token = value;
         }

      }

      [DataMember( Name="LoadProperties", Order=9 )]
      public bool gxTpr_Loadproperties
      {
         get { 
            // Passed straight through, with no text conversion.
            return sdt.gxTpr_Loadproperties ;
         }

         set { 
            sdt.gxTpr_Loadproperties = value;
         }

      }

      /// <summary>
      /// The getter always has a value. A null sent by a client is stored as 0 through
      /// GetValueOrDefault, so null and 0 cannot be told apart afterwards.
      /// </summary>
      [DataMember( Name="Start", Order=10 )]
      public Nullable<int> gxTpr_Start
      {
         get { 
            return sdt.gxTpr_Start ;
         }

         set { 
            sdt.gxTpr_Start = (int)value.GetValueOrDefault();
         }

      }

      /// <summary>
      /// Same rule as Start: a null sent by a client is stored as 0.
      /// </summary>
      [DataMember( Name="Limit", Order=11 )]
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
      /// Gives a typed view of the base class's Sdt. Every REST member reads and writes through it.
      /// </summary>
      public SdtPermissionFilterSDT sdt
      {
         get { 
            return (SdtPermissionFilterSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContract deserialization does not run constructors, so sdt would be null when member
      /// setters run. This creates an instance first, through the parameterless constructor, so it
      /// starts with an empty Token and no context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtPermissionFilterSDT() ;
         }
      }

   }
   #endregion
}
