/*
 * Holds four Facebook sign-in settings as strings (client id, client secret, site address and
 * extra scope) and converts them between objects, XML and JSON. ToXml and FromXml go through the
 * framework XmlSerializer and the attributed gxTpr_ properties. readxml and writexml walk the
 * GeneXus reader and writer element by element over the same backing fields, and ToJSON passes
 * those fields to AddObjectProperty. The second class wraps one instance for REST data contracts
 * and forwards every member to it. readxml writes its errors to context, which only the
 * context-taking constructor sets here.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.XML;
using System.Xml;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Metadata;
using GeneXus.Programs;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[XmlType(TypeName =  "AuthenticationFacebookSDT" , Namespace = "jalnora.security" )]
	[XmlSerializerFormat]
	[XmlRoot(ElementName = "AuthenticationFacebookSDT")]
	[Serializable]
	public class SdtAuthenticationFacebookSDT : GxUserType
	{
		/// <summary>
		/// Sets the four values to empty strings but leaves context and sTagName unset.
		/// </summary>
		public SdtAuthenticationFacebookSDT( )
		{
			gxTv_SdtAuthenticationFacebookSDT_Clientid="";
			gxTv_SdtAuthenticationFacebookSDT_Clientsecret="";
			gxTv_SdtAuthenticationFacebookSDT_Siteurl="";
			gxTv_SdtAuthenticationFacebookSDT_Additionalscope="";

		}

		/// <summary>
		/// Keeps the context for readxml error reporting and calls initialize, which also clears
		/// sTagName.
		/// </summary>
		public SdtAuthenticationFacebookSDT( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; nothing in this class
		/// adds entries to it.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Looks value up in the shared table; a Hashtable yields null for an absent key, so with
		/// the empty table every lookup returns null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// Serializes under the given namespace, while FromXml reads only "jalnora.security";
			// other namespaces will not round-trip.
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			xmlSettings.OmitXmlDeclaration = !includeHeader;
			// The writer targets the in-memory stream, and the result is read back as text from
			// position 0.
			XmlWriter writer = XmlWriter.Create(stream, xmlSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Binding the empty prefix to sNameSpace makes the serializer write it as the default
			// namespace instead of a generated prefix.
			ns.Add(String.Empty, sNameSpace);

			xs.Serialize(writer, this, ns);

			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sReader = new StreamReader(stream);
			string result = sReader.ReadToEnd();
			stream.Close();

			return result;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input leaves every field as it was.
			if (s.Trim().Length == 0) return;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sReader = new StringReader(s);
			// Deserializes into a separate object, then copies the four values onto this instance
			// so that its context is kept.
			SdtAuthenticationFacebookSDT obj = (SdtAuthenticationFacebookSDT)xs.Deserialize(sReader);
			sReader.Close();
			SdtAuthenticationFacebookSDT sdt = this;
			sdt.gxTpr_Clientid = obj.gxTpr_Clientid;
			sdt.gxTpr_Clientsecret = obj.gxTpr_Clientsecret;
			sdt.gxTpr_Siteurl = obj.gxTpr_Siteurl;
			sdt.gxTpr_Additionalscope = obj.gxTpr_Additionalscope;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			// Starts at 1, so an element with no content (IsSimple not 0) returns success without
			// touching any field.
			short gxTags = 1;
			// Name of the opening element; the loop below stops when the reader comes back to a
			// node with this name.
			sTagName = oReader.Name;

			if ( oReader.IsSimple == 0 )
			{
				gxTags = oReader.Read();
				nOutParmCount = 0;
				// Reads children until the reader is on a node named sTagName whose node type is
				// not 1, or until a read returns 0 or less.
				while ( ( ( GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					readOk = 0;
               // The four checks are separate ifs rather than else-if, so after one value is read
               // and the reader advances, the next check can consume the following element in the
               // same pass; children in declared order are all read in one iteration.
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "ClientId") )
					{
						// Takes the element text as it is; an element absent from the input keeps
						// its previous value.
						gxTv_SdtAuthenticationFacebookSDT_Clientid = oReader.Value;
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   gxTags = oReader.Read();
					}
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "ClientSecret") )
					{
						gxTv_SdtAuthenticationFacebookSDT_Clientsecret = oReader.Value;
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   gxTags = oReader.Read();
					}
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "SiteURL") )
					{
						gxTv_SdtAuthenticationFacebookSDT_Siteurl = oReader.Value;
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   gxTags = oReader.Read();
					}
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "AdditionalScope") )
					{
						gxTv_SdtAuthenticationFacebookSDT_Additionalscope = oReader.Value;
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   gxTags = oReader.Read();
					}
					// Counts passes, not fields, and becomes the error code below.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known element matched in this pass, for example because of an unknown
					// tag.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						// For example, an unknown tag met on the second pass gives nOutParmCount 2
						// and a return of -2; the negative value also ends the loop.
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			return gxTags;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			// Behaves the same as the four-argument form with state included.
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace, bool sIncludeState)
		{
			// A blank name falls back to the type's XML name.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationFacebookSDT";
			}
			// Unlike the picture types, a blank namespace defaults to "jalnora.security" here, so
			// the root always declares one.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the ten-character marker "[*:nosend]" suppresses the
			// xmlns attribute, and the marker is stripped so the checks below compare against the
			// bare namespace.
			if (GeneXus.Utils.StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are right-trimmed, so trailing spaces do not reach the XML.
			oWriter.WriteElement("ClientId", StringUtil.RTrim( gxTv_SdtAuthenticationFacebookSDT_Clientid));
			// Each child repeats the xmlns only when the effective namespace is not
			// "jalnora.security".
			if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ClientSecret", StringUtil.RTrim( gxTv_SdtAuthenticationFacebookSDT_Clientsecret));
			if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SiteURL", StringUtil.RTrim( gxTv_SdtAuthenticationFacebookSDT_Siteurl));
			if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AdditionalScope", StringUtil.RTrim( gxTv_SdtAuthenticationFacebookSDT_Additionalscope));
			if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds the four values under their XML element names, untrimmed, and the output is the
		/// same whatever includeState is.
		/// </summary>
		public override void ToJSON(Boolean includeState)
		{
			AddObjectProperty("ClientId", gxTv_SdtAuthenticationFacebookSDT_Clientid, false);
			AddObjectProperty("ClientSecret", gxTv_SdtAuthenticationFacebookSDT_Clientsecret, false);
			AddObjectProperty("SiteURL", gxTv_SdtAuthenticationFacebookSDT_Siteurl, false);
			AddObjectProperty("AdditionalScope", gxTv_SdtAuthenticationFacebookSDT_Additionalscope, false);
		}

		#region Properties

		/// <summary>
		/// These element names match the names that readxml and writexml use, so both XML routes
		/// agree on the shape.
		/// </summary>
		[SoapElement(ElementName="ClientId" )]
		[XmlElement(ElementName="ClientId")]
		public string gxTpr_Clientid
		{
			get {
				return gxTv_SdtAuthenticationFacebookSDT_Clientid; 
			}
			set {
				gxTv_SdtAuthenticationFacebookSDT_Clientid = value;
			}
		}

		[SoapElement(ElementName="ClientSecret" )]
		[XmlElement(ElementName="ClientSecret")]
		public string gxTpr_Clientsecret
		{
			get {
				return gxTv_SdtAuthenticationFacebookSDT_Clientsecret; 
			}
			set {
				gxTv_SdtAuthenticationFacebookSDT_Clientsecret = value;
			}
		}

		[SoapElement(ElementName="SiteURL" )]
		[XmlElement(ElementName="SiteURL")]
		public string gxTpr_Siteurl
		{
			get {
				return gxTv_SdtAuthenticationFacebookSDT_Siteurl; 
			}
			set {
				gxTv_SdtAuthenticationFacebookSDT_Siteurl = value;
			}
		}

		[SoapElement(ElementName="AdditionalScope" )]
		[XmlElement(ElementName="AdditionalScope")]
		public string gxTpr_Additionalscope
		{
			get {
				return gxTv_SdtAuthenticationFacebookSDT_Additionalscope; 
			}
			set {
				gxTv_SdtAuthenticationFacebookSDT_Additionalscope = value;
			}
		}

		#endregion

		/// <summary>
		/// Resets the four values and sTagName to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationFacebookSDT_Clientid = "";
			gxTv_SdtAuthenticationFacebookSDT_Clientsecret = "";
			gxTv_SdtAuthenticationFacebookSDT_Siteurl = "";
			gxTv_SdtAuthenticationFacebookSDT_Additionalscope = "";
			sTagName = "";
			return  ;
		}
		#region Declaration

		/// <summary>
		/// Scratch state for readxml: readOk is reset on each pass, and nOutParmCount is reset on
		/// each call that has content.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtAuthenticationFacebookSDT_Clientid;
		protected string gxTv_SdtAuthenticationFacebookSDT_Clientsecret;
		protected string sTagName;
		protected string gxTv_SdtAuthenticationFacebookSDT_Siteurl;
		protected string gxTv_SdtAuthenticationFacebookSDT_Additionalscope;
		#endregion
	}
   /// <summary>
   /// Data contract view of one settings object for REST; every member reads from or writes to the
   /// wrapped sdt directly, so changes show on the wrapped instance.
   /// </summary>
   [DataContract(Name = @"AuthenticationFacebookSDT", Namespace = "jalnora.security")]
   public class SdtAuthenticationFacebookSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationFacebookSDT>, System.Web.SessionState.IRequiresSessionState
    {
		public SdtAuthenticationFacebookSDT_RESTInterface( ): base()
		{	
		}

		public SdtAuthenticationFacebookSDT_RESTInterface( SdtAuthenticationFacebookSDT psdt ): base(psdt)
		{	
		}

		#region Rest Interface

		/// <summary>
		/// The getter right-trims and the setter stores the value as given, so a value with
		/// trailing spaces reads back shorter.
		/// </summary>
		[DataMember( Name = "ClientId", Order = 0 )]
		public string gxTpr_Clientid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Clientid);
			}
			set { 
				sdt.gxTpr_Clientid = value;
			}
		}

		[DataMember( Name = "ClientSecret", Order = 1 )]
		public string gxTpr_Clientsecret
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Clientsecret);
			}
			set { 
				sdt.gxTpr_Clientsecret = value;
			}
		}

		/// <summary>
		/// Unlike ClientId and ClientSecret, SiteURL and AdditionalScope are returned untrimmed.
		/// </summary>
		[DataMember( Name = "SiteURL", Order = 2 )]
		public string gxTpr_Siteurl
		{
			get { 
				return sdt.gxTpr_Siteurl;
			}
			set { 
				sdt.gxTpr_Siteurl = value;
			}
		}

		[DataMember( Name = "AdditionalScope", Order = 3 )]
		public string gxTpr_Additionalscope
		{
			get { 
				return sdt.gxTpr_Additionalscope;
			}
			set { 
				sdt.gxTpr_Additionalscope = value;
			}
		}

		#endregion

		/// <summary>
		/// Typed access to the wrapped object held by the base class.
		/// </summary>
		public SdtAuthenticationFacebookSDT sdt
		{
			get { 
				return (SdtAuthenticationFacebookSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization does not run constructors, so the wrapped object would be
		/// null when the member setters run; this creates an empty one first and keeps any object
		/// already present.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationFacebookSDT() ;
			}
		}
	}
}
