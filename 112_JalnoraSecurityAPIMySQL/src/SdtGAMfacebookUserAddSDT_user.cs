/*
 * Holds four string fields of a user record (small picture, email, contact email, sex) and
 * converts them to and from XML and JSON for the GeneXus runtime. ToXml and FromXml go through the
 * .NET XmlSerializer, which is driven by the attributes on the gxTpr_ properties. readxml and
 * writexml use the runtime's own reader and writer and work on the gxTv_ fields directly. The
 * second class wraps an instance for DataContract-based REST serialization and forwards each
 * member to that instance. readxml keeps its progress in the instance fields sTagName, readOk and
 * nOutParmCount and resets them on each call.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Runtime.Serialization;
using GeneXus.Programs;
using GeneXus.Http;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMfacebookUserAddSDT.user")]
	[XmlType(TypeName="GAMfacebookUserAddSDT.user" , Namespace="http://api.facebook.com/1.0/" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMfacebookUserAddSDT_user : GxUserType
	{
		/// <summary>
		/// Sets all four fields to empty strings but does not assign the context or sTagName;
		/// readxml writes its errors through context, so use the context overload when reading with
		/// it.
		/// </summary>
		public SdtGAMfacebookUserAddSDT_user( )
		{
			gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small = "" ;
			gxTv_SdtGAMfacebookUserAddSDT_user_Email = "" ;
			gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email = "" ;
			gxTv_SdtGAMfacebookUserAddSDT_user_Sex = "" ;
		}

		/// <summary>
		/// Stores the runtime context that readxml uses for error messages, then blanks every field
		/// through initialize.
		/// </summary>
		public SdtGAMfacebookUserAddSDT_user(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Shared by all instances and never filled in this class, so JsonMap returns null for
		/// every key.
		/// </summary>
		static Hashtable mapper;
		/// <summary>
		/// Creates the map on first use; Hashtable returns null for an absent key rather than
		/// throwing.
		/// </summary>
		public override String JsonMap( String value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value]; ;
		}

		/// <summary>
		/// Serializes through XmlSerializer into a memory stream, rewinds the stream and reads the
		/// whole text back. sNameSpace becomes the default namespace with an empty prefix, and
		/// includeHeader false leaves out the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXMLValue;
			XmlSerializer sXMLSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			XmlWriterSettings sXMLWriterSettings = new XmlWriterSettings(); 
			sXMLWriterSettings.OmitXmlDeclaration = !includeHeader; 
			System.Xml.XmlWriter sXMLWriter = XmlWriter.Create(ms, sXMLWriterSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			sXMLSerializer.Serialize(sXMLWriter, this, ns);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sR = new System.IO.StreamReader(ms);
			sXMLValue = sR.ReadToEnd();
			ms.Close();
			return sXMLValue;
		}

		/// <summary>
		/// Empty or whitespace-only input returns at once and leaves every field as it was.
		/// Otherwise the text is deserialized into a temporary object in the fixed namespace and
		/// its four values are copied onto this instance, so the instance and its context stay the
		/// same.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return; 
			SdtGAMfacebookUserAddSDT_user sdt;
			XmlSerializer sXMLSerializer = new XmlSerializer(this.GetType(), "http://api.facebook.com/1.0/");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			sdt = (SdtGAMfacebookUserAddSDT_user) (sXMLSerializer.Deserialize(stringReader));
			stringReader.Close();
			SdtGAMfacebookUserAddSDT_user t = this;
			t.gxTpr_Pic_small = sdt.gxTpr_Pic_small;
			t.gxTpr_Email = sdt.gxTpr_Email;
			t.gxTpr_Contact_email = sdt.gxTpr_Contact_email;
			t.gxTpr_Sex = sdt.gxTpr_Sex;
		}

		/// <summary>
		/// Returns 1 with nothing read when the reader reports the wrapper as simple. Otherwise it
		/// walks the children until it reaches a node named like the wrapper whose node type is not
		/// 1, or until a read returns zero or less.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// The four checks run one after another within a single pass, so children in
					// the order pic_small, email, contact_email, sex can all be consumed in one
					// iteration. A match needs only the local name, not the namespace.
					if ( StringUtil.StrCmp2( oReader.LocalName, "pic_small") )
					{
						gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "email") )
					{
						gxTv_SdtGAMfacebookUserAddSDT_user_Email = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "contact_email") )
					{
						gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "sex") )
					{
						gxTv_SdtGAMfacebookUserAddSDT_user_Sex = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched nothing appends the wrapper name and raw XML to
					// context.sSOAPErrMsg and returns minus the pass count, ending the loop. For
					// example, an unknown child met on the third pass gives -3.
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

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name falls back to the class's element name. A namespace starting with the
		/// 10-character marker [*:nosend] has the marker stripped and gets no xmlns on the wrapper;
		/// for example, [*:nosend]GAM becomes GAM. Values are right-trimmed, so trailing spaces
		/// never reach the output.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMfacebookUserAddSDT.user";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") == 0)
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			else
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			oWriter.WriteElement("pic_small", StringUtil.RTrim( gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small));
			// After each child, an xmlns attribute with the fixed namespace is added whenever the
			// effective namespace differs from it, including when the caller passed an empty
			// namespace.
			if (StringUtil.StrCmp(sNameSpace, "http://api.facebook.com/1.0/") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://api.facebook.com/1.0/");
			}
			oWriter.WriteElement("email", StringUtil.RTrim( gxTv_SdtGAMfacebookUserAddSDT_user_Email));
			if (StringUtil.StrCmp(sNameSpace, "http://api.facebook.com/1.0/") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://api.facebook.com/1.0/");
			}
			oWriter.WriteElement("contact_email", StringUtil.RTrim( gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email));
			if (StringUtil.StrCmp(sNameSpace, "http://api.facebook.com/1.0/") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://api.facebook.com/1.0/");
			}
			oWriter.WriteElement("sex", StringUtil.RTrim( gxTv_SdtGAMfacebookUserAddSDT_user_Sex));
			if (StringUtil.StrCmp(sNameSpace, "http://api.facebook.com/1.0/") != 0)
			{
				oWriter.WriteAttribute("xmlns", "http://api.facebook.com/1.0/");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true);
		}

		/// <summary>
		/// Adds the four fields untrimmed, under the same names that the XML uses.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("pic_small", gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small, false);
			AddObjectProperty("email", gxTv_SdtGAMfacebookUserAddSDT_user_Email, false);
			AddObjectProperty("contact_email", gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email, false);
			AddObjectProperty("sex", gxTv_SdtGAMfacebookUserAddSDT_user_Sex, false);
		}

		[SoapElement(ElementName="pic_small")]
		[XmlElement(ElementName="pic_small")]
		public string gxTpr_Pic_small
		{
			get {
				return gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small; 
			}
			set {
				gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small = value;
			}
		}

		[SoapElement(ElementName="email")]
		[XmlElement(ElementName="email")]
		public string gxTpr_Email
		{
			get {
				return gxTv_SdtGAMfacebookUserAddSDT_user_Email; 
			}
			set {
				gxTv_SdtGAMfacebookUserAddSDT_user_Email = value;
			}
		}

		[SoapElement(ElementName="contact_email")]
		[XmlElement(ElementName="contact_email")]
		public string gxTpr_Contact_email
		{
			get {
				return gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email; 
			}
			set {
				gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email = value;
			}
		}

		[SoapElement(ElementName="sex")]
		[XmlElement(ElementName="sex")]
		public string gxTpr_Sex
		{
			get {
				return gxTv_SdtGAMfacebookUserAddSDT_user_Sex; 
			}
			set {
				gxTv_SdtGAMfacebookUserAddSDT_user_Sex = value;
			}
		}

		/// <summary>
		/// Resets the four fields and sTagName to empty strings; readxml resets the two counters
		/// itself.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small = "";
			gxTv_SdtGAMfacebookUserAddSDT_user_Email = "";
			gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email = "";
			gxTv_SdtGAMfacebookUserAddSDT_user_Sex = "";
			sTagName = "";
			return  ;
		}

		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMfacebookUserAddSDT_user_Pic_small;
		protected string gxTv_SdtGAMfacebookUserAddSDT_user_Email;
		protected string gxTv_SdtGAMfacebookUserAddSDT_user_Contact_email;
		protected string gxTv_SdtGAMfacebookUserAddSDT_user_Sex;
		protected string sTagName;
	}

	/// <summary>
	/// Exposes a wrapped instance to DataContract serialization under the same member names, in a
	/// fixed order. Getters right-trim and setters store values as given, so a value with trailing
	/// spaces reads back shorter.
	/// </summary>
	[DataContract(Name="GAMfacebookUserAddSDT.user", Namespace="http://api.facebook.com/1.0/")]
	public class SdtGAMfacebookUserAddSDT_user_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookUserAddSDT_user>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMfacebookUserAddSDT_user_RESTInterface( ) : base()
		{	
		}

		public SdtGAMfacebookUserAddSDT_user_RESTInterface( SdtGAMfacebookUserAddSDT_user psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="pic_small", Order=0)]
		public  string gxTpr_Pic_small
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Pic_small);
				}
			set { 
					sdt.gxTpr_Pic_small = value;
				}
		}

		[DataMember(Name="email", Order=1)]
		public  string gxTpr_Email
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Email);
				}
			set { 
					sdt.gxTpr_Email = value;
				}
		}

		[DataMember(Name="contact_email", Order=2)]
		public  string gxTpr_Contact_email
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Contact_email);
				}
			set { 
					sdt.gxTpr_Contact_email = value;
				}
		}

		[DataMember(Name="sex", Order=3)]
		public  string gxTpr_Sex
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Sex);
				}
			set { 
					sdt.gxTpr_Sex = value;
				}
		}


		/// <summary>
		/// Typed view of the base class's Sdt slot; every member above reads and writes through it.
		/// </summary>
		public SdtGAMfacebookUserAddSDT_user sdt
		{
			get { 
				return (SdtGAMfacebookUserAddSDT_user)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so without this hook Sdt could
		/// be null and the first setter would throw. The hook creates an empty instance only when
		/// none is present.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookUserAddSDT_user() ;
			}
		}
	}
}
