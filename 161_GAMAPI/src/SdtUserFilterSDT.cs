/*
 * Holds twelve user-related values (texts, three flags and two numeric ids) and converts them
 * between several formats: .NET XmlSerializer XML, the GeneXus GXXMLReader/GXXMLWriter element
 * stream, JSON object properties, and a DataContract wrapper for REST. The two constructors start
 * the object differently: the parameterless one only blanks the strings, while the context one
 * calls initialize, which also sets AuthenticationTypeName to "Local". readxml and writexml use
 * the same element names as the XmlElement attributes on the gxTpr_ properties, so both XML paths
 * read and write the same shape. The REST class keeps no values of its own and forwards every
 * property to a wrapped instance, converting the two ids to and from text.
 */
using System;
using System.Collections;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace GAM.API
{
	/// <summary>
	/// ToXml and FromXml both serialize this class with XmlSerializer, so these attributes together
	/// with the XmlElement attributes on the gxTpr_ properties set the root name, the namespace and
	/// the child element names.
	/// </summary>
	[XmlRoot(ElementName="UserFilterSDT")]
	[XmlType(TypeName="UserFilterSDT" , Namespace="GAM" )]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtUserFilterSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. It does not call initialize,
		/// so AuthenticationTypeName starts as "" rather than "Local", context stays unset, and the
		/// flags and ids keep their default false and 0.
		/// </summary>
		public SdtUserFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtUserFilterSDT_Namespace = "";

			gxTv_SdtUserFilterSDT_Authenticationtypename = "";

			gxTv_SdtUserFilterSDT_Name = "";

			gxTv_SdtUserFilterSDT_Email = "";

			gxTv_SdtUserFilterSDT_Names = "";

			gxTv_SdtUserFilterSDT_Externalid = "";

			gxTv_SdtUserFilterSDT_Gender = "";

		}

		/// <summary>
		/// readxml adds its error text to context.sSOAPErrMsg, so an instance that reads through
		/// readxml needs to be built with this constructor.
		/// </summary>
		public SdtUserFilterSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance. It is created empty on the first call
		/// and nothing in this class adds entries, so every lookup returns null.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion
		/// <summary>
		/// The output depends only on includeHeader and sNameSpace. The element names come from the
		/// class attributes.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLData;
			XmlSerializer xmlSerializer;
			MemoryStream stream;
			XmlWriter writer;
			XmlWriterSettings sXMLWriterSettings;
			XmlSerializerNamespaces ns;
			StreamReader sr;
			xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace) ;
			stream = new MemoryStream() ;
			sXMLWriterSettings = new XmlWriterSettings();
			// With includeHeader false, the XML declaration line is left out.
			sXMLWriterSettings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream,sXMLWriterSettings)  ;
			ns = new XmlSerializerNamespaces();
			// Maps the empty prefix to sNameSpace, so elements are written without a prefix.
			ns.Add(String.Empty, sNameSpace);
			xmlSerializer.Serialize(writer, this, ns);
			// The serializer leaves the stream position at the end, so it is moved back to the
			// start before the text is read out.
			stream.Seek(0, SeekOrigin.Begin);
			sr = new StreamReader(stream);
			sXMLData = sr.ReadToEnd();
			stream.Close();
			return sXMLData;
		}

		/// <summary>
		/// Empty or whitespace-only input returns at once and leaves every field unchanged. The
		/// namespace is fixed to "GAM", so the XML has to use it. The text is deserialized into a
		/// temporary object and each property is then copied onto this instance, which keeps its
		/// own context.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length == 0)
				return;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "GAM");
			StringReader sr = new StringReader(s);
			SdtUserFilterSDT sTest = (SdtUserFilterSDT)(serializer.Deserialize(sr));
			sr.Close();
			SdtUserFilterSDT sDeserObj = this; 
			sDeserObj.gxTpr_Namespace = sTest.gxTpr_Namespace ;
			sDeserObj.gxTpr_Authenticationtypename = sTest.gxTpr_Authenticationtypename ;
			sDeserObj.gxTpr_Name = sTest.gxTpr_Name ;
			sDeserObj.gxTpr_Email = sTest.gxTpr_Email ;
			sDeserObj.gxTpr_Names = sTest.gxTpr_Names ;
			sDeserObj.gxTpr_Externalid = sTest.gxTpr_Externalid ;
			sDeserObj.gxTpr_Isblocked = sTest.gxTpr_Isblocked ;
			sDeserObj.gxTpr_Isactive = sTest.gxTpr_Isactive ;
			sDeserObj.gxTpr_Isdeleted = sTest.gxTpr_Isdeleted ;
			sDeserObj.gxTpr_Securitypolicyid = sTest.gxTpr_Securitypolicyid ;
			sDeserObj.gxTpr_Gender = sTest.gxTpr_Gender ;
			sDeserObj.gxTpr_Roleid = sTest.gxTpr_Roleid ;
		}

		/// <summary>
		/// Returns 1 when every child is recognized or when IsSimple is nonzero (in that case
		/// nothing is read). Otherwise it returns the last Read() result once that is no longer
		/// positive, or the negative pass count when a child is not recognized.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				// readOk, nOutParmCount and sTagName are instance fields, so each call resets them
				// here before scanning.
				nOutParmCount = 0; 
				// Keeps looping while the current node's name differs from the opening tag or its
				// node type is 1. It stops on a node named like the opening tag whose type is not
				// 1, or once a read fails.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1) ) && (GXSoapError > 0) )
				{
					// The branches below are separate ifs, not else-ifs. After one branch advances
					// the reader, a later branch can match the next element in the same pass. For
					// example, NameSpace followed by AuthenticationTypeName are both taken in one
					// pass, so nOutParmCount counts passes, not elements.
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtUserFilterSDT_Namespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "AuthenticationTypeName") )
					{
						gxTv_SdtUserFilterSDT_Authenticationtypename = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
					{
						gxTv_SdtUserFilterSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "EMail") )
					{
						gxTv_SdtUserFilterSDT_Email = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Names") )
					{
						gxTv_SdtUserFilterSDT_Names = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "ExternalId") )
					{
						gxTv_SdtUserFilterSDT_Externalid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "IsBlocked") )
					{
						// Only the exact text "true" or "1" gives true. Any other value, including
						// empty text, gives false. IsActive and IsDeleted are read the same way.
						gxTv_SdtUserFilterSDT_Isblocked = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value,"true")==0)||(StringUtil.StrCmp(oReader.Value,"1")==0)) ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "IsActive") )
					{
						gxTv_SdtUserFilterSDT_Isactive = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value,"true")==0)||(StringUtil.StrCmp(oReader.Value,"1")==0)) ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "IsDeleted") )
					{
						gxTv_SdtUserFilterSDT_Isdeleted = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value,"true")==0)||(StringUtil.StrCmp(oReader.Value,"1")==0)) ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecurityPolicyId") )
					{
						// The text is parsed with "." as the decimal point and then cast to int.
						// RoleId below is parsed the same way and cast to long.
						gxTv_SdtUserFilterSDT_Securitypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Gender") )
					{
						gxTv_SdtUserFilterSDT_Gender = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RoleId") )
					{
						gxTv_SdtUserFilterSDT_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No branch matched in this pass. The tag name and the raw XML of the current
					// node are appended to the context message, and the result is set to the
					// negative pass count, which ends the loop. For example, an unknown element on
					// the third pass returns -3.
					if ( ( readOk == 0 ) )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			// The state flag is passed as true, but the four-argument overload does not read it.
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank element name falls back to "UserFilterSDT", and a blank namespace falls back
			// to "GAM".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "UserFilterSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" gets no xmlns on
			// the root element, and the marker is stripped. For example, "[*:nosend]GAM" becomes
			// "GAM", so the per-child checks below also skip their attribute.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed on output, so trailing spaces are not written.
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Namespace));
			// After each child element, an xmlns attribute of "GAM" is written only when the
			// effective namespace is something other than "GAM".
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Authenticationtypename));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Email));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Names", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Names));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Externalid));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Flags are written through BoolToStr. readxml accepts "true" or "1" when reading them
			// back.
			oWriter.WriteElement("IsBlocked", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Isblocked)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("IsActive", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Isactive)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("IsDeleted", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Isdeleted)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// The id is formatted by Str with 9 digits and no decimals, then trimmed, so 42 is
			// written as "42". RoleId below uses 12 digits.
			oWriter.WriteElement("SecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Securitypolicyid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Gender", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Gender));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Roleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// The parameterless form always asks for state to be included.
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds the twelve values in the same order as the XML. Unlike writexml, strings are passed
		/// as stored, without right-trimming.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("NameSpace", gxTv_SdtUserFilterSDT_Namespace, false);
			AddObjectProperty("AuthenticationTypeName", gxTv_SdtUserFilterSDT_Authenticationtypename, false);
			AddObjectProperty("Name", gxTv_SdtUserFilterSDT_Name, false);
			AddObjectProperty("EMail", gxTv_SdtUserFilterSDT_Email, false);
			AddObjectProperty("Names", gxTv_SdtUserFilterSDT_Names, false);
			AddObjectProperty("ExternalId", gxTv_SdtUserFilterSDT_Externalid, false);
			AddObjectProperty("IsBlocked", gxTv_SdtUserFilterSDT_Isblocked, false);
			AddObjectProperty("IsActive", gxTv_SdtUserFilterSDT_Isactive, false);
			AddObjectProperty("IsDeleted", gxTv_SdtUserFilterSDT_Isdeleted, false);
			AddObjectProperty("SecurityPolicyId", gxTv_SdtUserFilterSDT_Securitypolicyid, false);
			AddObjectProperty("Gender", gxTv_SdtUserFilterSDT_Gender, false);
			AddObjectProperty("RoleId", gxTv_SdtUserFilterSDT_Roleid, false);
		}

		/// <summary>
		/// The element names here match the names that readxml looks for and writexml emits, so
		/// FromXml and readxml accept the same child names.
		/// </summary>
		[  SoapElement( ElementName = "NameSpace" )]
		[  XmlElement( ElementName = "NameSpace"   )]
		public string gxTpr_Namespace
		{
			get { 
				return gxTv_SdtUserFilterSDT_Namespace; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Namespace = value;
			}
		}

		[  SoapElement( ElementName = "AuthenticationTypeName" )]
		[  XmlElement( ElementName = "AuthenticationTypeName"   )]
		public string gxTpr_Authenticationtypename
		{
			get { 
				return gxTv_SdtUserFilterSDT_Authenticationtypename; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Authenticationtypename = value;
			}
		}

		[  SoapElement( ElementName = "Name" )]
		[  XmlElement( ElementName = "Name"   )]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtUserFilterSDT_Name; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Name = value;
			}
		}

		[  SoapElement( ElementName = "EMail" )]
		[  XmlElement( ElementName = "EMail"   )]
		public string gxTpr_Email
		{
			get { 
				return gxTv_SdtUserFilterSDT_Email; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Email = value;
			}
		}

		[  SoapElement( ElementName = "Names" )]
		[  XmlElement( ElementName = "Names"   )]
		public string gxTpr_Names
		{
			get { 
				return gxTv_SdtUserFilterSDT_Names; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Names = value;
			}
		}

		[  SoapElement( ElementName = "ExternalId" )]
		[  XmlElement( ElementName = "ExternalId"   )]
		public string gxTpr_Externalid
		{
			get { 
				return gxTv_SdtUserFilterSDT_Externalid; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Externalid = value;
			}
		}

		[  SoapElement( ElementName = "IsBlocked" )]
		[  XmlElement( ElementName = "IsBlocked"   )]
		public bool gxTpr_Isblocked
		{
			get { 
				return gxTv_SdtUserFilterSDT_Isblocked; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Isblocked = value;
			}
		}

		[  SoapElement( ElementName = "IsActive" )]
		[  XmlElement( ElementName = "IsActive"   )]
		public bool gxTpr_Isactive
		{
			get { 
				return gxTv_SdtUserFilterSDT_Isactive; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Isactive = value;
			}
		}

		[  SoapElement( ElementName = "IsDeleted" )]
		[  XmlElement( ElementName = "IsDeleted"   )]
		public bool gxTpr_Isdeleted
		{
			get { 
				return gxTv_SdtUserFilterSDT_Isdeleted; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Isdeleted = value;
			}
		}

		[  SoapElement( ElementName = "SecurityPolicyId" )]
		[  XmlElement( ElementName = "SecurityPolicyId"   )]
		public int gxTpr_Securitypolicyid
		{
			get { 
				return gxTv_SdtUserFilterSDT_Securitypolicyid; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Securitypolicyid = value;
			}
		}

		[  SoapElement( ElementName = "Gender" )]
		[  XmlElement( ElementName = "Gender"   )]
		public string gxTpr_Gender
		{
			get { 
				return gxTv_SdtUserFilterSDT_Gender; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Gender = value;
			}
		}

		[  SoapElement( ElementName = "RoleId" )]
		[  XmlElement( ElementName = "RoleId"   )]
		public long gxTpr_Roleid
		{
			get { 
				return gxTv_SdtUserFilterSDT_Roleid; 
			}
			set { 
				gxTv_SdtUserFilterSDT_Roleid = value;
			}
		}

		/// <summary>
		/// Sets AuthenticationTypeName to "Local", unlike the parameterless constructor. Flags and
		/// ids keep their defaults of false and 0.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtUserFilterSDT_Namespace = "";
			gxTv_SdtUserFilterSDT_Authenticationtypename = "Local";
			gxTv_SdtUserFilterSDT_Name = "";
			gxTv_SdtUserFilterSDT_Email = "";
			gxTv_SdtUserFilterSDT_Names = "";
			gxTv_SdtUserFilterSDT_Externalid = "";
			gxTv_SdtUserFilterSDT_Gender = "";
			sTagName = "";
			return  ;
		}



		#region Declaration

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state used only by readxml.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtUserFilterSDT_Securitypolicyid;
		protected long gxTv_SdtUserFilterSDT_Roleid;
		protected string gxTv_SdtUserFilterSDT_Namespace;
		protected string gxTv_SdtUserFilterSDT_Authenticationtypename;
		protected string gxTv_SdtUserFilterSDT_Email;
		protected string gxTv_SdtUserFilterSDT_Names;
		protected string gxTv_SdtUserFilterSDT_Gender;
		protected string sTagName;
		protected bool gxTv_SdtUserFilterSDT_Isblocked;
		protected bool gxTv_SdtUserFilterSDT_Isactive;
		protected bool gxTv_SdtUserFilterSDT_Isdeleted;
		protected string gxTv_SdtUserFilterSDT_Name;
		protected string gxTv_SdtUserFilterSDT_Externalid;
		#endregion
	}
	/// <summary>
	/// Data contract named "UserFilterSDT" in namespace "GAM". Each property forwards to the
	/// wrapped sdt instance, with Order 0 to 11 following the XML element order.
	/// </summary>
	[DataContract(Name="UserFilterSDT", Namespace="GAM")]
	public class SdtUserFilterSDT_RESTInterface : GxGenericCollectionItem<SdtUserFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserFilterSDT_RESTInterface( ) : base()
		{	
		}

		public SdtUserFilterSDT_RESTInterface( SdtUserFilterSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember( Name="NameSpace", Order=0 )]
		public  string gxTpr_Namespace
		{
			get { 
				// Most string getters right-trim the stored value. Name and ExternalId are
				// returned as stored.
				return StringUtil.RTrim( sdt.gxTpr_Namespace);
			}
			set { 
				// Setters store the value as given. Trimming only happens on the way out.
				sdt.gxTpr_Namespace = value;
			}
		}

		[DataMember( Name="AuthenticationTypeName", Order=1 )]
		public  string gxTpr_Authenticationtypename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename);
			}
			set { 
				sdt.gxTpr_Authenticationtypename = value;
			}
		}

		[DataMember( Name="Name", Order=2 )]
		public  string gxTpr_Name
		{
			get { 
				return sdt.gxTpr_Name;
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name="EMail", Order=3 )]
		public  string gxTpr_Email
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Email);
			}
			set { 
				sdt.gxTpr_Email = value;
			}
		}

		[DataMember( Name="Names", Order=4 )]
		public  string gxTpr_Names
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Names);
			}
			set { 
				sdt.gxTpr_Names = value;
			}
		}

		[DataMember( Name="ExternalId", Order=5 )]
		public  string gxTpr_Externalid
		{
			get { 
				return sdt.gxTpr_Externalid;
			}
			set { 
				sdt.gxTpr_Externalid = value;
			}
		}

		[DataMember( Name="IsBlocked", Order=6 )]
		public bool gxTpr_Isblocked
		{
			get { 
				return sdt.gxTpr_Isblocked;
			}
			set { 
				sdt.gxTpr_Isblocked = value;
			}
		}

		[DataMember( Name="IsActive", Order=7 )]
		public bool gxTpr_Isactive
		{
			get { 
				return sdt.gxTpr_Isactive;
			}
			set { 
				sdt.gxTpr_Isactive = value;
			}
		}

		[DataMember( Name="IsDeleted", Order=8 )]
		public bool gxTpr_Isdeleted
		{
			get { 
				return sdt.gxTpr_Isdeleted;
			}
			set { 
				sdt.gxTpr_Isdeleted = value;
			}
		}

		/// <summary>
		/// The id is exposed as text. The getter formats with Str and strips leading padding, so
		/// 1234 becomes "1234". The setter parses with "." as the decimal point and casts back to
		/// int, so "1234" becomes 1234.
		/// </summary>
		[DataMember( Name="SecurityPolicyId", Order=9 )]
		public  string gxTpr_Securitypolicyid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));
			}
			set { 
				sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="Gender", Order=10 )]
		public  string gxTpr_Gender
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Gender);
			}
			set { 
				sdt.gxTpr_Gender = value;
			}
		}

		/// <summary>
		/// Same text conversion as SecurityPolicyId, but with 12 digits and a cast to long.
		/// </summary>
		[DataMember( Name="RoleId", Order=11 )]
		public  string gxTpr_Roleid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}
			set { 
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		#endregion

		/// <summary>
		/// Typed view of the base Sdt value. The getter casts it to this class, and the setter
		/// stores it back into Sdt.
		/// </summary>
		public SdtUserFilterSDT sdt
		{
			get { 
				return (SdtUserFilterSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// A data contract serializer can build this object without running a constructor, so sdt
		/// could be null when the property setters run. This creates one first, using the
		/// parameterless constructor, so AuthenticationTypeName starts as "" and context is unset.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserFilterSDT() ;
			}
		}
	}
}
