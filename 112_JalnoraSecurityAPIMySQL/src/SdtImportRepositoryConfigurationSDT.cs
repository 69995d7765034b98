/*
 * Holds an import configuration: a package directory path, a nested SdtRepositoryCreateSDT, an
 * UpdateConnectionFile flag and an administrator role. It moves that configuration between XML,
 * JSON and a REST data contract. ToXml and FromXml use the .NET XmlSerializer over the attributed
 * gxTpr_ properties. readxml and writexml walk a GeneXus reader or writer and hand the
 * RepositoryCreate element to the nested object's own readxml and writexml. The nested object is
 * created on demand by its property getter and by readxml, and it is left out of writexml and
 * ToJSON output while its field is null. SdtImportRepositoryConfigurationSDT_RESTInterface wraps
 * one instance, forwards each property, and wraps the nested object in that object's own REST
 * interface.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlInclude registers SdtRepositoryCreateSDT with XmlSerializer for the RepositoryCreate
   /// property. XmlRoot and XmlType fix the root name and the "jalnora.security" type namespace.
   /// </summary>
   [XmlRoot(ElementName = "ImportRepositoryConfigurationSDT")]
   [XmlType(TypeName = "ImportRepositoryConfigurationSDT" , Namespace = "jalnora.security" )]
   [XmlInclude(typeof(SdtRepositoryCreateSDT))]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtImportRepositoryConfigurationSDT : GxUserType
   {
      /// <summary>
      /// The table is private and static, shared by all instances, and nothing in this class ever
      /// adds an entry to it.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// XmlSerializer needs this constructor. It sets the two strings to empty, leaves
      /// UpdateConnectionFile false and the nested object null, and does not assign context.
      /// </summary>
      public SdtImportRepositoryConfigurationSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath = "";

         gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole = "";

      }

      /// <summary>
      /// readxml appends its errors to this context, and the nested object is created with it.
      /// initialize then resets the strings.
      /// </summary>
      public SdtImportRepositoryConfigurationSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The table is created empty on the first call. Looking up any value that is not null
      /// therefore gives null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXml;
         System.Xml.Serialization.XmlSerializer ser;
         MemoryStream stream;
         System.Xml.XmlWriter writer;
         System.Xml.Serialization.XmlSerializerNamespaces ns;
         StreamReader reader;
         System.Xml.XmlWriterSettings settings;

         // The serializer's default namespace is the one the caller passes, so the output lands in
         // that namespace, while FromXml always reads "jalnora.security".
         ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), sNameSpace);
         stream = new MemoryStream();
         settings = new System.Xml.XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         writer = System.Xml.XmlWriter.Create(stream,settings);
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         ns.Add("", sNameSpace);
         ser.Serialize( writer, this, ns );
         // The seek is needed because the position sits at the end after writing; without it
         // ReadToEnd would return nothing.
         stream.Seek(0,SeekOrigin.Begin);
         reader = new StreamReader( stream);
         sXml = reader.ReadToEnd();
         stream.Close();
         return sXml ;


      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Input that is empty or only whitespace leaves every field unchanged, and a null string
         // throws at Trim.
         if ( s.Trim().Length == 0 )
            return ;
         SdtImportRepositoryConfigurationSDT obj;
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), "jalnora.security");
         StringReader sr = new StringReader(s);
         obj = (SdtImportRepositoryConfigurationSDT)( ser.Deserialize(sr) );
         sr.Close();
         // cloned is this instance itself, so the copies below overwrite its own fields.
         SdtImportRepositoryConfigurationSDT cloned = this ;
         cloned.gxTpr_Packagedirectorypath = obj.gxTpr_Packagedirectorypath;
         // Reading obj.gxTpr_Repositorycreate goes through the getter, which creates an empty
         // nested object when none was deserialized. After FromXml, this instance's nested object
         // is therefore never null.
         cloned.gxTpr_Repositorycreate = obj.gxTpr_Repositorycreate;
         cloned.gxTpr_Updateconnectionfile = obj.gxTpr_Updateconnectionfile;
         cloned.gxTpr_Administratorrole = obj.gxTpr_Administratorrole;
         return  ;
      }

      /// <summary>
      /// Fills the fields from the current element and returns a positive number on success, or
      /// minus the pass count at the first node that matches no field. For example, an unknown
      /// element met in the second pass gives -2.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short RcdFound = 1;
         sTagName = oReader.Name ;
         // A simple element is not parsed at all; the fields keep their values and 1 is returned.
         if ( oReader.IsSimple == 0 )
         {
            RcdFound = (short)(oReader.Read());
            nOutParmCount = 0;
            // The loop ends when the reader reaches a node with the opening tag's name whose type
            // is not 1, or once RcdFound drops to 0 or below.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RcdFound > 0 ) )
            {
               readOk = 0;
               // The checks are sequential ifs, so once one field is consumed and the reader has
               // moved on, the next check may match the following sibling in the same pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "PackageDirectoryPath") )
               {
                  gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepositoryCreate") )
               {
                  // The nested object is created only when missing and is given this instance's
                  // context, so an existing nested object is filled in place.
                  if ( gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate == null )
                  {
                     gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate = new SdtRepositoryCreateSDT(context);
                  }
                  // The nested readxml runs only for a non-simple element or one with attributes.
                  // Otherwise the nested object keeps its values, and RcdFound keeps the result of
                  // the last Read.
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     RcdFound = gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate.readxml(oReader, "RepositoryCreate");
                  }
                  // A nested failure returns a negative count, which leaves readOk unset for this
                  // match.
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UpdateConnectionFile") )
               {
                  // Only the values "true" and "1" give true; anything else, such as "0", "yes" or
                  // an empty value, gives false.
                  gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0)));
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AdministratorRole") )
               {
                  gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // The pass counter supplies the magnitude of the negative failure result.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  // Making RcdFound negative stops the loop and becomes the return value.
                  RcdFound = (short)(nOutParmCount*-1);
               }
            }
         }
         return RcdFound ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Passes true for sIncludeState, which the four-argument overload does not consult.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "ImportRepositoryConfigurationSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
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
         // String values are right-trimmed before writing, unlike in ToJSON.
         oWriter.WriteElement("PackageDirectoryPath", StringUtil.RTrim( gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // While the nested field is null, no RepositoryCreate element is written at all.
         if ( gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate != null )
         {
            string sNameSpace1 ;
            // When the parent already uses "jalnora.security", the nested element is given the
            // nosend marker so it does not repeat xmlns. Otherwise it declares the namespace
            // itself.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            // The nested writer handles the namespace marker itself, so no xmlns attribute is
            // added for this element here.
            gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate.writexml(oWriter, "RepositoryCreate", sNameSpace1);
         }
         oWriter.WriteElement("UpdateConnectionFile", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AdministratorRole", StringUtil.RTrim( gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds values untrimmed under the XML names. RepositoryCreate is added only when its field
      /// is not null, and includeState changes nothing.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("PackageDirectoryPath", gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath, false);

         if ( gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate != null )
         {
            AddObjectProperty("RepositoryCreate", gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate, false);
         }
         AddObjectProperty("UpdateConnectionFile", gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile, false);
         AddObjectProperty("AdministratorRole", gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole, false);
         return;
      }

      [XmlElement(ElementName="PackageDirectoryPath" )]
      [SoapElement(ElementName="PackageDirectoryPath" )]
      public string gxTpr_Packagedirectorypath
      {
         get {
            return gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath ;
         }

         set {
            gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath = value;
         }

      }

      /// <summary>
      /// Reading this property never yields null, because a missing nested object is first created
      /// with this context. Any read therefore also makes RepositoryCreate appear in writexml and
      /// ToJSON output.
      /// </summary>
      [XmlElement(ElementName="RepositoryCreate")]
      [SoapElement(ElementName="RepositoryCreate")]
      public SdtRepositoryCreateSDT gxTpr_Repositorycreate
      {
         get {
            if ( gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate == null )
            {
               gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate = new SdtRepositoryCreateSDT(context);
            }
            return gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate ;
         }

         set {
            gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate = value;
         }

      }

      /// <summary>
      /// Clearing the field makes writexml and ToJSON omit RepositoryCreate until the next read of
      /// gxTpr_Repositorycreate creates it again.
      /// </summary>
      public void gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate_SetNull()
      {
         gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate = null;
         return  ;
      }

      /// <summary>
      /// Tests the field directly, so unlike the property getter it never creates the object.
      /// </summary>
      public bool gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate_IsNull( )
      {
         if ( gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate == null )
         {
            return true ;
         }
         return false ;
      }

      [XmlElement(ElementName="UpdateConnectionFile"   )]
      [SoapElement(ElementName="UpdateConnectionFile" )]
      public bool gxTpr_Updateconnectionfile
      {
         get {
            return gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile ;
         }

         set {
            gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile = value;
         }

      }

      [XmlElement(ElementName="AdministratorRole"   )]
      [SoapElement(ElementName="AdministratorRole" )]
      public string gxTpr_Administratorrole
      {
         get {
            return gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole ;
         }

         set {
            gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole = value;
         }

      }

      /// <summary>
      /// Resets the two strings and sTagName only; UpdateConnectionFile and the nested object keep
      /// their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath = "";
         gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName hold readxml's progress as instance fields, and each
      /// call rewrites them.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtImportRepositoryConfigurationSDT_Packagedirectorypath;
      protected string gxTv_SdtImportRepositoryConfigurationSDT_Administratorrole;
      protected string sTagName;
      protected bool gxTv_SdtImportRepositoryConfigurationSDT_Updateconnectionfile;
      /// <summary>
      /// Null until readxml, FromXml or the property getter creates it, and back to null after
      /// SetNull.
      /// </summary>
      protected SdtRepositoryCreateSDT gxTv_SdtImportRepositoryConfigurationSDT_Repositorycreate=null ;
   }

   /// <summary>
   /// Wraps one SdtImportRepositoryConfigurationSDT for DataContract serialization, with members
   /// written in the Order given.
   /// </summary>
   [DataContract(Name = @"ImportRepositoryConfigurationSDT", Namespace = "jalnora.security")]
   public class SdtImportRepositoryConfigurationSDT_RESTInterface : GxGenericCollectionItem<SdtImportRepositoryConfigurationSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtImportRepositoryConfigurationSDT_RESTInterface( ) : base()
      {
      }

      public SdtImportRepositoryConfigurationSDT_RESTInterface( SdtImportRepositoryConfigurationSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name = "PackageDirectoryPath", Order = 0 )]
      public  string gxTpr_Packagedirectorypath
      {
         // The two string properties are right-trimmed when read; the flag and the nested object
         // pass through unchanged.
         get {
            return StringUtil.RTrim( sdt.gxTpr_Packagedirectorypath) ;
         }

         set {
            sdt.gxTpr_Packagedirectorypath = value;
         }

      }

      /// <summary>
      /// Each read builds a new wrapper around the nested object, which the sdt getter creates when
      /// it is missing. The setter stores the wrapper's inner object, not the wrapper itself.
      /// </summary>
      [DataMember( Name = "RepositoryCreate", Order = 1 )]
      public  SdtRepositoryCreateSDT_RESTInterface gxTpr_Repositorycreate
      {
         get {
            return new SdtRepositoryCreateSDT_RESTInterface(sdt.gxTpr_Repositorycreate) ;
         }

         set {
            sdt.gxTpr_Repositorycreate = value.sdt;
         }

      }

      [DataMember( Name = "UpdateConnectionFile", Order = 2 )]
      public  bool gxTpr_Updateconnectionfile
      {
         get {
            return sdt.gxTpr_Updateconnectionfile ;
         }

         set {
            sdt.gxTpr_Updateconnectionfile = value;
         }

      }

      [DataMember( Name = "AdministratorRole", Order = 3 )]
      public  string gxTpr_Administratorrole
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Administratorrole) ;
         }

         set {
            sdt.gxTpr_Administratorrole = value;
         }

      }

      #endregion

      /// <summary>
      /// A typed view of the base class's Sdt, cast to SdtImportRepositoryConfigurationSDT.
      /// </summary>
      public SdtImportRepositoryConfigurationSDT sdt
      {
         get {
            return (SdtImportRepositoryConfigurationSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer skips constructors, so sdt may be null when member setters run. An
      /// empty instance is created first so those setters have an object to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtImportRepositoryConfigurationSDT() ;
         }
      }
   }
}
