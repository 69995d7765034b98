/*
 * Holds an LDAP server entry, a Name string and an integer Port, and converts it to and from XML,
 * SOAP-style XML and JSON for the GeneXus runtime. ToXml and FromXml use the .NET XmlSerializer
 * over the gxTpr_ properties. readxml and writexml handle the two child elements by hand, parsing
 * and formatting Port as text. A DataContract wrapper exposes the same instance for REST payloads,
 * with Port as a nullable integer.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using System.IO;

namespace Jalnora.Security.API.MySQL
{
  [XmlRoot(ElementName = "AuthenticationLDAPSDT.Server")]
  [XmlType(TypeName = "AuthenticationLDAPSDT.Server", Namespace = "jalnora.security")]
  [Serializable]
  [XmlSerializerFormat]
  public class SdtAuthenticationLDAPSDT_Server : GxUserType
  {
    /// <summary>
    /// Port is not assigned here, so it starts at the int default of 0.
    /// </summary>
    public SdtAuthenticationLDAPSDT_Server()
    {
      gxTv_SdtAuthenticationLDAPSDT_Server_Name = (String) ("");
      return;
    }

    public SdtAuthenticationLDAPSDT_Server(IGxContext context)
    {
      this.context = context;
      initialize();
    }

    /// <summary>
    /// The static map starts empty and nothing shown fills it, so each lookup returns null.
    /// </summary>
    public override String JsonMap(String value)
    {
      if (mapper == null)
      {
        mapper = new Hashtable();
      }
      return (String)(mapper[value]);
    }

    public override String ToXml(bool includeHeader, bool includeState, String name, String sNameSpace)
    {
      String xmlStr;
      XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
      System.IO.MemoryStream memStr = new System.IO.MemoryStream();
      System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
      settings.OmitXmlDeclaration = !includeHeader;
      System.Xml.XmlWriter wtr;
      wtr = System.Xml.XmlWriter.Create(memStr, settings);
      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      ns.Add(String.Empty, sNameSpace);
      serializer.Serialize(wtr, this, ns);

      memStr.Seek(0, System.IO.SeekOrigin.Begin);
      System.IO.StreamReader rdr = new System.IO.StreamReader(memStr);
      xmlStr = rdr.ReadToEnd();
      memStr.Close();

      return xmlStr;
    }

    /// <summary>
    /// Blank input leaves Name and Port unchanged. Otherwise both values are copied from a freshly
    /// deserialized instance in the jalnora.security namespace.
    /// </summary>
    public override void FromXml(String s, String name)
    {
      if (s.Trim().Length==0)
         return;
      SdtAuthenticationLDAPSDT_Server deserialized;
      XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
      System.IO.StringReader sr = new System.IO.StringReader(s);
      deserialized = (SdtAuthenticationLDAPSDT_Server)(serializer.Deserialize(sr));
      sr.Close();

      this.gxTpr_Name = deserialized.gxTpr_Name;
      this.gxTpr_Port = deserialized.gxTpr_Port;
      return;
    }

    /// <summary>
    /// Reads Name and Port children until the closing tag that matches the opening one. After a
    /// Name match the reader has advanced, so a Port element that follows is taken in the same
    /// pass. A pass that matches neither element logs the raw XML to context.sSOAPErrMsg and
    /// returns minus the pass count, for example -1 if the first child is unknown.
    /// </summary>
    public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
    {
      short GXSoapError = 1;
      sTagName = oReader.Name;
      if (oReader.IsSimple == 0)
      {
        GXSoapError = oReader.Read();
        nOutParmCount = 0;
        while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
        {
          readOk = 0;
          if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
          {
            gxTv_SdtAuthenticationLDAPSDT_Server_Name = oReader.Value;
            if ( GXSoapError > 0 )
            {
              readOk = 1;
            }
            GXSoapError = oReader.Read();
          }
          if ( StringUtil.StrCmp2(oReader.LocalName, "Port") )
          {
            // The text is parsed with a period as the decimal separator and then cast to int,
            // which truncates, so 389 stays 389 and 389.7 becomes 389.
            gxTv_SdtAuthenticationLDAPSDT_Server_Port = (int)(NumberUtil.Val( oReader.Value, "."));
            if ( GXSoapError > 0 )
            {
              readOk = 1;
            }
            GXSoapError = oReader.Read();
          }
          nOutParmCount = (short)(nOutParmCount + 1);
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

    public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
    {
      writexml(oWriter, sName, sNameSpace, true);
    }

    /// <summary>
    /// A [*:nosend] prefix drops the outer xmlns and is stripped before the per-child namespace
    /// check. Each child is followed by an xmlns of jalnora.security only when the remaining
    /// namespace differs from it.
    /// </summary>
    public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
    {

      if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
      {
        sName = "AuthenticationLDAPSDT.Server";
      }
      oWriter.WriteStartElement(sName);
      if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
      {
        oWriter.WriteAttribute("xmlns", sNameSpace);
      }
      else
      {
        sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
      }
      oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_Server_Name));
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
        oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      // Port is formatted as a number of length 5 with no decimals and then trimmed, so 636 is
      // written as 636.
      oWriter.WriteElement("Port", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationLDAPSDT_Server_Port), 5, 0)));
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
        oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      oWriter.WriteEndElement();
    }

    public override void ToJSON()
    {
      ToJSON(true) ;
      return;
    }

    /// <summary>
    /// Name is written untrimmed and Port as its integer value.
    /// </summary>
    public override void ToJSON(bool includeState)
    {
      AddObjectProperty("Name", gxTv_SdtAuthenticationLDAPSDT_Server_Name, false);
      AddObjectProperty("Port", gxTv_SdtAuthenticationLDAPSDT_Server_Port, false);
      return;
    }

    [SoapElement(ElementName = "Name")]
    [XmlElement(ElementName = "Name")]
    public String gxTpr_Name
    {
      get {
        return gxTv_SdtAuthenticationLDAPSDT_Server_Name; 
      }
      set {
        gxTv_SdtAuthenticationLDAPSDT_Server_Name = (String)(value);
      }
    }

    [SoapElement(ElementName = "Port")]
    [XmlElement(ElementName = "Port")]
    public int gxTpr_Port
    {
      get {
        return gxTv_SdtAuthenticationLDAPSDT_Server_Port; 
      }
      set {
        gxTv_SdtAuthenticationLDAPSDT_Server_Port = (int)(value);
      }
    }

    /// <summary>
    /// Port is not reset here, so an instance built with the context constructor keeps the default
    /// of 0.
    /// </summary>
    public void initialize( )
    {
      gxTv_SdtAuthenticationLDAPSDT_Server_Name = "";
      sTagName = "";
      return  ;
    }



    private static Hashtable mapper;
    protected short readOk;
    protected short nOutParmCount;
    protected int gxTv_SdtAuthenticationLDAPSDT_Server_Port;
    protected String gxTv_SdtAuthenticationLDAPSDT_Server_Name;
    protected String sTagName;
  }

  #region Rest interface
  [DataContract(Name = @"AuthenticationLDAPSDT.Server", Namespace = "jalnora.security")]
  public class SdtAuthenticationLDAPSDT_Server_RESTInterface : GxGenericCollectionItem<SdtAuthenticationLDAPSDT_Server>, System.Web.SessionState.IRequiresSessionState
  {
    public SdtAuthenticationLDAPSDT_Server_RESTInterface() : base()
    {	
    }

    public SdtAuthenticationLDAPSDT_Server_RESTInterface( SdtAuthenticationLDAPSDT_Server psdt ) : base(psdt)
    {	
    }

    #region Rest Properties
    [DataMember(Name = "Name", Order = 0)]
    public  String gxTpr_Name
    {
      get {
        return StringUtil.RTrim(sdt.gxTpr_Name) ;
      }
      set {
        sdt.gxTpr_Name = (String)(value);
      }
    }

    /// <summary>
    /// The getter never returns null. A null from the client is stored as 0, which is the same as
    /// the field's default.
    /// </summary>
    [DataMember(Name = "Port", Order = 1)]
    public  Nullable<int> gxTpr_Port
    {
      get {
        return sdt.gxTpr_Port ;
      }
      set {
        sdt.gxTpr_Port = (int)(value.HasValue ? value.Value : 0);
      }
    }

    #endregion

    #region Rest Initialization
    /// <summary>
    /// DataContract deserialization skips constructors, so this creates the wrapped instance before
    /// Name and Port are set through it.
    /// </summary>
    [OnDeserializing]
    private void checkSdt( StreamingContext ctx )
    {
      if ( sdt == null )
      {
        sdt = new SdtAuthenticationLDAPSDT_Server() ;
      }
    }
    #endregion

    /// <summary>
    /// Gives typed access to the base Sdt value. The cast throws if Sdt holds a different type.
    /// </summary>
    public SdtAuthenticationLDAPSDT_Server sdt
    {
      get {
        return (SdtAuthenticationLDAPSDT_Server)Sdt;
      }
      set {
        Sdt = value;
      }
    }
  }
  #endregion
}
