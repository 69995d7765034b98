/*
 * Holds an LDAP role record of three strings (Path, User, Password) and converts it to and from
 * XML, SOAP-style XML and JSON for the GeneXus runtime. ToXml and FromXml go through the .NET
 * XmlSerializer, which follows the XmlElement attributes on the gxTpr_ properties. readxml and
 * writexml walk the child elements by hand through GeneXus reader and writer objects. Both paths
 * read and write the same protected fields, and the gxTpr_ properties are the public way to reach
 * them. A second class wraps an instance for DataContract-based REST payloads and right-trims
 * values on the way out.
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
  [XmlRoot(ElementName = "AuthenticationLDAPSDT.Role")]
  [XmlType(TypeName = "AuthenticationLDAPSDT.Role", Namespace = "jalnora.security")]
  [Serializable]
  [XmlSerializerFormat]
  public class SdtAuthenticationLDAPSDT_Role : GxUserType
  {
    /// <summary>
    /// This constructor leaves context unset, but readxml appends to context.sSOAPErrMsg on a read
    /// error, so readxml needs an instance built with the context constructor.
    /// </summary>
    public SdtAuthenticationLDAPSDT_Role()
    {
      gxTv_SdtAuthenticationLDAPSDT_Role_Path = (String) ("");
      gxTv_SdtAuthenticationLDAPSDT_Role_User = (String) ("");
      gxTv_SdtAuthenticationLDAPSDT_Role_Password = (String) ("");
      return;
    }

    public SdtAuthenticationLDAPSDT_Role(IGxContext context)
    {
      this.context = context;
      initialize();
    }

    /// <summary>
    /// The static map is shared by all instances and starts empty. Nothing shown adds entries to
    /// it, so each lookup returns null.
    /// </summary>
    public override String JsonMap(String value)
    {
      if (mapper == null)
      {
        mapper = new Hashtable();
      }
      return (String)(mapper[value]);
    }

    /// <summary>
    /// The empty prefix is bound to sNameSpace, so elements come out in that default namespace with
    /// no prefix. includeHeader decides whether the XML declaration is kept. The stream is rewound
    /// before it is read back because writing leaves its position at the end.
    /// </summary>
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
    /// Empty or whitespace-only input returns and leaves the fields unchanged. Otherwise a fresh
    /// instance is deserialized in the jalnora.security namespace and its three values are copied
    /// onto this object, so this object and its context stay in place.
    /// </summary>
    public override void FromXml(String s, String name)
    {
      if (s.Trim().Length==0)
         return;
      SdtAuthenticationLDAPSDT_Role deserialized;
      XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
      System.IO.StringReader sr = new System.IO.StringReader(s);
      deserialized = (SdtAuthenticationLDAPSDT_Role)(serializer.Deserialize(sr));
      sr.Close();

      this.gxTpr_Path = deserialized.gxTpr_Path;
      this.gxTpr_User = deserialized.gxTpr_User;
      this.gxTpr_Password = deserialized.gxTpr_Password;
      return;
    }

    /// <summary>
    /// Reads children of the element whose name is saved in sTagName until that element's closing
    /// tag. Each pass resets readOk, then tests Path, User and Password in that order. A match
    /// stores the value and advances the reader, so children that appear in that order can all be
    /// consumed in one pass. The method returns a positive value on success.
    /// </summary>
    public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
    {
      short GXSoapError = 1;
      sTagName = oReader.Name;
      // When IsSimple is nonzero, no children are read, the fields keep their values and 1 is
      // returned.
      if (oReader.IsSimple == 0)
      {
        GXSoapError = oReader.Read();
        nOutParmCount = 0;
        // The loop continues while the reader is not on a closing node named sTagName and no read
        // has failed. A start tag with that name still counts as inside.
        while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
        {
          readOk = 0;
          if ( StringUtil.StrCmp2(oReader.LocalName, "Path") )
          {
            gxTv_SdtAuthenticationLDAPSDT_Role_Path = oReader.Value;
            if ( GXSoapError > 0 )
            {
              readOk = 1;
            }
            GXSoapError = oReader.Read();
          }
          if ( StringUtil.StrCmp2(oReader.LocalName, "User") )
          {
            gxTv_SdtAuthenticationLDAPSDT_Role_User = oReader.Value;
            if ( GXSoapError > 0 )
            {
              readOk = 1;
            }
            GXSoapError = oReader.Read();
          }
          if ( StringUtil.StrCmp2(oReader.LocalName, "Password") )
          {
            gxTv_SdtAuthenticationLDAPSDT_Role_Password = oReader.Value;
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
            // A pass that matched nothing logs the raw XML and ends the loop with minus the pass
            // count. For example, an unknown element on the third pass returns -3.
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
    /// A blank name defaults to AuthenticationLDAPSDT.Role. A namespace that starts with the
    /// 10-character marker [*:nosend] suppresses xmlns on the outer element and is then stripped,
    /// so [*:nosend]jalnora.security becomes jalnora.security. Each child is followed by an xmlns
    /// attribute of jalnora.security only when the remaining namespace differs from it. Values are
    /// right-trimmed.
    /// </summary>
    public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
    {

      if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
      {
        sName = "AuthenticationLDAPSDT.Role";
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
      oWriter.WriteElement("Path", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_Role_Path));
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
        oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      oWriter.WriteElement("User", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_Role_User));
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
        oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      oWriter.WriteElement("Password", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_Role_Password));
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
    /// All three values go out untrimmed, unlike in writexml and the REST getters.
    /// </summary>
    public override void ToJSON(bool includeState)
    {
      AddObjectProperty("Path", gxTv_SdtAuthenticationLDAPSDT_Role_Path, false);
      AddObjectProperty("User", gxTv_SdtAuthenticationLDAPSDT_Role_User, false);
      AddObjectProperty("Password", gxTv_SdtAuthenticationLDAPSDT_Role_Password, false);
      return;
    }

    [SoapElement(ElementName = "Path")]
    [XmlElement(ElementName = "Path")]
    public String gxTpr_Path
    {
      get {
        return gxTv_SdtAuthenticationLDAPSDT_Role_Path; 
      }
      set {
        gxTv_SdtAuthenticationLDAPSDT_Role_Path = (String)(value);
      }
    }

    [SoapElement(ElementName = "User")]
    [XmlElement(ElementName = "User")]
    public String gxTpr_User
    {
      get {
        return gxTv_SdtAuthenticationLDAPSDT_Role_User; 
      }
      set {
        gxTv_SdtAuthenticationLDAPSDT_Role_User = (String)(value);
      }
    }

    [SoapElement(ElementName = "Password")]
    [XmlElement(ElementName = "Password")]
    public String gxTpr_Password
    {
      get {
        return gxTv_SdtAuthenticationLDAPSDT_Role_Password; 
      }
      set {
        gxTv_SdtAuthenticationLDAPSDT_Role_Password = (String)(value);
      }
    }

    /// <summary>
    /// Resets the three fields and sTagName to empty. In the shown code it is called by the context
    /// constructor.
    /// </summary>
    public void initialize( )
    {
      gxTv_SdtAuthenticationLDAPSDT_Role_Path = "";
      gxTv_SdtAuthenticationLDAPSDT_Role_User = "";
      gxTv_SdtAuthenticationLDAPSDT_Role_Password = "";
      sTagName = "";
      return  ;
    }



    private static Hashtable mapper;
    protected short readOk;
    protected short nOutParmCount;
    protected String gxTv_SdtAuthenticationLDAPSDT_Role_Path;
    protected String gxTv_SdtAuthenticationLDAPSDT_Role_User;
    protected String gxTv_SdtAuthenticationLDAPSDT_Role_Password;
    protected String sTagName;
  }

  #region Rest interface
  /// <summary>
  /// Exposes the wrapped instance's values as Path, User and Password, in that order. Getters
  /// right-trim, and setters pass values through unchanged.
  /// </summary>
  [DataContract(Name = @"AuthenticationLDAPSDT.Role", Namespace = "jalnora.security")]
  public class SdtAuthenticationLDAPSDT_Role_RESTInterface : GxGenericCollectionItem<SdtAuthenticationLDAPSDT_Role>, System.Web.SessionState.IRequiresSessionState
  {
    public SdtAuthenticationLDAPSDT_Role_RESTInterface() : base()
    {	
    }

    public SdtAuthenticationLDAPSDT_Role_RESTInterface( SdtAuthenticationLDAPSDT_Role psdt ) : base(psdt)
    {	
    }

    #region Rest Properties
    [DataMember(Name = "Path", Order = 0)]
    public  String gxTpr_Path
    {
      get {
        return StringUtil.RTrim(sdt.gxTpr_Path) ;
      }
      set {
        sdt.gxTpr_Path = (String)(value);
      }
    }

    [DataMember(Name = "User", Order = 1)]
    public  String gxTpr_User
    {
      get {
        return StringUtil.RTrim(sdt.gxTpr_User) ;
      }
      set {
        sdt.gxTpr_User = (String)(value);
      }
    }

    [DataMember(Name = "Password", Order = 2)]
    public  String gxTpr_Password
    {
      get {
        return StringUtil.RTrim(sdt.gxTpr_Password) ;
      }
      set {
        sdt.gxTpr_Password = (String)(value);
      }
    }

    #endregion

    #region Rest Initialization
    /// <summary>
    /// DataContract deserialization does not run constructors, so the wrapped instance would be
    /// null when members are set. This creates an empty one first.
    /// </summary>
    [OnDeserializing]
    private void checkSdt( StreamingContext ctx )
    {
      if ( sdt == null )
      {
        sdt = new SdtAuthenticationLDAPSDT_Role() ;
      }
    }
    #endregion

    /// <summary>
    /// Gives typed access to the base Sdt value. The cast throws if Sdt holds a different type.
    /// </summary>
    public SdtAuthenticationLDAPSDT_Role sdt
    {
      get {
        return (SdtAuthenticationLDAPSDT_Role)Sdt;
      }
      set {
        Sdt = value;
      }
    }
  }
  #endregion
}
