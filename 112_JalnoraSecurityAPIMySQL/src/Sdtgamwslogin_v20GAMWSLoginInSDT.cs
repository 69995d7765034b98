/*
 * Holds the login request for a web-service login in the XML namespace GAM: a login name, a
 * password and an optional CustomParameters object. writexml emits Login and Password and hands
 * CustomParameters to that type's own writexml. readxml matches child nodes and delegates the
 * CustomParameters subtree the same way. The CustomParameters member stays null until it is read,
 * assigned or parsed, because its getter creates it lazily. A null member is left out of both XML
 * and JSON. Sdtgamwslogin_v20GAMWSLoginInSDT_RESTInterface wraps an instance for REST, and reading
 * its CustomParameters member creates the nested object on the wrapped record.
 */
using System ;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;

namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [XmlRoot(ElementName="GAMWSLoginInSDT")]
   [XmlType(TypeName="GAMWSLoginInSDT" , Namespace="GAM" )]
   [XmlInclude( typeof( Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters ) )]
   [Serializable]
   public class Sdtgamwslogin_v20GAMWSLoginInSDT : GxUserType
   {
      /// <summary>
      /// This constructor leaves context unset, so a CustomParameters object created later by the
      /// getter or by readxml receives that unset context.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginInSDT( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login = "" ;
         gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password = "" ;
      }

      public Sdtgamwslogin_v20GAMWSLoginInSDT( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }


      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXML;
         XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream memStream = new MemoryStream();
         XmlWriter writer = XmlWriter.Create(memStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         ser.Serialize(writer, this, ns);
         memStream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(memStream);
         sXML = sr.ReadToEnd();
         memStream.Close();
         return sXML;
      }
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
            return;

         Sdtgamwslogin_v20GAMWSLoginInSDT obj;
         // The namespace is fixed to GAM and name is ignored. Reading obj.gxTpr_Customparameters
         // runs its lazy getter, so after FromXml this object's CustomParameters is never null,
         // even when the XML had none.
         XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
         StringReader reader = new StringReader(s);
         obj = (Sdtgamwslogin_v20GAMWSLoginInSDT)ser.Deserialize(reader);
         reader.Close();

         Sdtgamwslogin_v20GAMWSLoginInSDT local = this;
         local.gxTpr_Login = obj.gxTpr_Login;
         local.gxTpr_Password = obj.gxTpr_Password;
         local.gxTpr_Customparameters = obj.gxTpr_Customparameters;
      }

      public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         Int16 Combined_Count = 1 ;
         sTagName = oReader.Name ;
         if ( ( oReader.IsSimple == 0 ) )
         {
            Combined_Count = oReader.Read();
            nOutParmCount = 0;
            while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && ((Combined_Count>0)) )
            {
               readOk = 0;
               // Login and Password match only when the local name matches, NodeType is not 2 and
               // the namespace URI is exactly GAM. A Login in another namespace falls through as
               // unknown and fails the read.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Login") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login = oReader.Value ;
                  if ( ((Combined_Count>0)) )
                  {
                     readOk = 1;
                  }
                  Combined_Count = oReader.Read();
               }
               // These checks are separate ifs, not else-ifs. After Login is read and the reader
               // advances, the same iteration can also consume a following Password, while
               // nOutParmCount still rises only once.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Password") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password = oReader.Value ;
                  if ( ((Combined_Count>0)) )
                  {
                     readOk = 1;
                  }
                  Combined_Count = oReader.Read();
               }
               // Unlike Login and Password, CustomParameters is matched by local name alone,
               // without a namespace or node-type check.
               if ( StringUtil.StrCmp2(oReader.LocalName, "CustomParameters") )
               {
                  if ( ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters == null ) )
                  {
                     gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters = new Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters(context);
                  }
                  // The nested reader runs only when the element has content or attributes, so an
                  // empty, attribute-free element leaves a default CustomParameters object. A
                  // negative result from the nested reader leaves readOk at 0. The outer Read then
                  // overwrites the count, and the failure is reported below as the negated child
                  // count.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     Combined_Count = gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters.readxml(oReader, "CustomParameters");
                  }
                  if ( ((Combined_Count>0)) )
                  {
                     readOk = 1;
                  }
                  Combined_Count = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  Combined_Count = (short)(nOutParmCount*-1);
               }
            }
         }
         return Combined_Count ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         string sXTagGamVar ;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWSLoginInSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Login and Password are right-trimmed when written.
         oWriter.WriteElement("Login", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login));
         // When the caller's namespace is not GAM, each element gets its own xmlns attribute
         // declaring GAM.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Password", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters != null )
         {
            // If the enclosing namespace is already GAM, the nested writer gets the nosend marker
            // and omits a redundant xmlns. Otherwise it gets plain GAM and declares it.
            if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
            {
               sXTagGamVar = "[*:nosend]GAM" ;
            }
            else
            {
               sXTagGamVar = "GAM" ;
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters.writexml(oWriter, "CustomParameters", sXTagGamVar) ;
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      public override void ToJSON( bool includeState )
      {
         // JSON carries Login and Password as stored, without trimming, and omits CustomParameters
         // when it is null.
         AddObjectProperty("Login", gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login, false);
         AddObjectProperty("Password", gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password, false);
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters != null )
         {
            AddObjectProperty("CustomParameters", gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters, false);
         }
         return  ;
      }
      #endregion

      [XmlElement(ElementName="Login", Namespace="GAM"  )]
      [SoapElement(ElementName="Login" )]
      public string gxTpr_Login
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login = value;
            return  ;
         }

      }

      [XmlElement(ElementName="Password", Namespace="GAM"  )]
      [SoapElement(ElementName="Password" )]
      public string gxTpr_Password
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password = value;
            return  ;
         }

      }

      [XmlElement(ElementName="CustomParameters"  )]
      [SoapElement(ElementName="CustomParameters" )]
      public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters gxTpr_Customparameters
      {
         // Reading this property never yields null; it creates the nested object with this
         // instance's context. Test for absence with the IsNull method instead, because reading
         // here would create it.
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters = new Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters(context);
            }
            return gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters = value;
            return  ;
         }

      }

      /// <summary>
      /// Clearing the member makes writexml and ToJSON leave CustomParameters out.
      /// </summary>
      public void gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters_SetNull( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters = null;
         return  ;
      }

      public bool gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters_IsNull( )
      {
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets only Login, Password and the tag name. CustomParameters keeps whatever it held,
      /// which is null for a new object.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login = "" ;
         gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password = "" ;
         sTagName = "";
         return  ;
      }

      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Login ;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Password ;
      protected string sTagName ;
      protected Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters=null ;
   }

   /// <summary>
   /// Data-contract wrapper for REST. Its contract name includes the gamwslogin_v20 prefix, unlike
   /// the XML root name GAMWSLoginInSDT.
   /// </summary>
   [DataContract(Name = @"gamwslogin_v20GAMWSLoginInSDT", Namespace = "GAM")]
   public class Sdtgamwslogin_v20GAMWSLoginInSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginInSDT>, IRequiresSessionState
   {
      public Sdtgamwslogin_v20GAMWSLoginInSDT_RESTInterface( ) : base()
      {
      }

      public Sdtgamwslogin_v20GAMWSLoginInSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginInSDT psdt ) : base(psdt)
      {
         
      }

      #region Rest Properties
      [DataMember(Name="Login", Order=0)]
      public  String gxTpr_Login
      {
         get {
            // Login and Password are right-trimmed on the way out; values set through the wrapper
            // are stored untrimmed.
            return StringUtil.RTrim( sdt.gxTpr_Login) ;
         }

         set {
            sdt.gxTpr_Login = value;
         }

      }

      [DataMember(Name="Password", Order=1)]
      public  String gxTpr_Password
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Password) ;
         }

         set {
            sdt.gxTpr_Password = value;
         }

      }

      [DataMember(Name="CustomParameters", Order=2)]
      public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_RESTInterface gxTpr_Customparameters
      {
         get {
            // Goes through the record's lazy getter, so REST output always contains
            // CustomParameters and creates it on the wrapped record if it was null.
            return new Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_RESTInterface(sdt.gxTpr_Customparameters) ;
         }

         set {
            // The incoming wrapper must not be null, because its sdt is read to store the nested
            // object.
            sdt.gxTpr_Customparameters = value.sdt;
         }

      }

      #endregion
      #region Sdt Properties
      public Sdtgamwslogin_v20GAMWSLoginInSDT sdt
      {
         get {
            return (Sdtgamwslogin_v20GAMWSLoginInSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      #endregion
      /// <summary>
      /// The data-contract serializer bypasses constructors, so an empty login record is created
      /// before the member setters run.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v20GAMWSLoginInSDT() ;
         }
      }
   }
}
