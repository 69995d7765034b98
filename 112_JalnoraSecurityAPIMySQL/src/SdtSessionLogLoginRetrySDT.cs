/*
 * Holds one record of a user login string and a short count, and moves it between object form, XML
 * and JSON. ToXml and FromXml go through the .NET XmlSerializer, while readxml and writexml walk
 * the elements by hand through the GeneXus XML reader and writer. readxml appends its errors to
 * context.sSOAPErrMsg, so it needs an instance built with the context-taking constructor. The REST
 * interface class exposes the same two fields through a data contract and forwards each get and
 * set to a wrapped instance.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="SessionLogLoginRetrySDT")]
	[XmlType(TypeName="SessionLogLoginRetrySDT" , Namespace="jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtSessionLogLoginRetrySDT : GxUserType
	{
		/// <summary>
		/// Used by serializers: Userlogin starts as an empty string, Number stays 0, and no context
		/// is assigned.
		/// </summary>
		public SdtSessionLogLoginRetrySDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtSessionLogLoginRetrySDT_Userlogin = "";

		}

		public SdtSessionLogLoginRetrySDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}


		/// <summary>
		/// The static mapper is created empty and nothing is ever added to it, so a Hashtable
		/// lookup returns null for every key.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}


		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			// name and includeState are ignored; the root element name comes from the XmlRoot
			// attribute.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings writerSettings= new System.Xml.XmlWriterSettings ();
			writerSettings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create (memStream, writerSettings);
			System.Xml.Serialization.XmlSerializerNamespaces noNamespace = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			noNamespace.Add("", sNameSpace);
			ser.Serialize(writer, this, noNamespace);
			// The writer leaves the stream at its end, so it must be rewound before reading the
			// text back.
			memStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(memStream);
			sXml = sr.ReadToEnd();
			memStream.Close();
			return sXml;

		}

		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0 ) return;
			Jalnora.Security.API.MySQL.SdtSessionLogLoginRetrySDT deserialized;
			// The namespace here is fixed to "jalnora.security", whereas ToXml uses the one the
			// caller passes.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			deserialized =(Jalnora.Security.API.MySQL.SdtSessionLogLoginRetrySDT ) ser.Deserialize(sr);
			sr.Close();
			// Only the two data fields are copied from the deserialized object, so this instance
			// keeps its own context.
			this.gxTpr_Userlogin = deserialized.gxTpr_Userlogin;
			this.gxTpr_Number = deserialized.gxTpr_Number;
		}

		public override short readxml( GXXMLReader oReader ,String sName)
		{
			// A positive value means success; an empty (simple) element returns 1 and leaves both
			// fields unchanged.
			short GXSoapError = 1;

			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Reads child elements until the closing tag of the starting element, or until an
				// error makes GXSoapError zero or negative.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && ( GXSoapError > 0))
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserLogin") )
					{
						gxTv_SdtSessionLogLoginRetrySDT_Userlogin = (string)((string)(oReader.Value));
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Number") )
					{
						// Parsed with "." as the decimal separator and then cast to short.
						gxTv_SdtSessionLogLoginRetrySDT_Number = (short)(NumberUtil.Val( oReader.Value, "."));
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts every pass of the loop so that an error can report which pass failed.
					nOutParmCount = (short)(nOutParmCount + 1);
					// If no known child matched on this pass, the raw XML is logged and
					// GXSoapError becomes minus the pass count; for example, an unknown element on
					// the third pass gives -3, which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{
			if ( StringUtil.RTrim( sName) == "" )
			{
				sName = "SessionLogLoginRetrySDT";
			}
			if ( StringUtil.RTrim( sNameSpace) == "" )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A "[*:nosend]" prefix suppresses the xmlns on the root and is then cut off (10
			// characters). For example, "[*:nosend]jalnora.security" becomes "jalnora.security",
			// so the children get no xmlns either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("UserLogin", StringUtil.RTrim( gxTv_SdtSessionLogLoginRetrySDT_Userlogin));
			// Each child element gets its own xmlns when the outer namespace differs, so the
			// fields stay in "jalnora.security" wherever the record is embedded.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Formatted with length 4 and 0 decimals, then trimmed; for example, 7 is written as
			// "7".
			oWriter.WriteElement("Number", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSessionLogLoginRetrySDT_Number), 4, 0)));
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
		/// includeState is ignored; both properties are always added.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserLogin", gxTv_SdtSessionLogLoginRetrySDT_Userlogin, false);


			AddObjectProperty("Number", gxTv_SdtSessionLogLoginRetrySDT_Number, false);
		}

		[  XmlElement(ElementName="UserLogin")]
		[  SoapElement(ElementName="UserLogin" )]
		public  string gxTpr_Userlogin
		{
			get {
				return gxTv_SdtSessionLogLoginRetrySDT_Userlogin ;
			}

			set {
				gxTv_SdtSessionLogLoginRetrySDT_Userlogin = (string)(value);
			}

		}

		[  SoapElement(ElementName="Number" )]
		[  XmlElement(ElementName="Number"   )]
		public short gxTpr_Number
		{
			get {
				return gxTv_SdtSessionLogLoginRetrySDT_Number ;
			}

			set {
				gxTv_SdtSessionLogLoginRetrySDT_Number = (short)(value);
			}

		}

		public void initialize( )
		{
			gxTv_SdtSessionLogLoginRetrySDT_Userlogin = "";
			sTagName = "";
			return  ;
		}

		#region Declaration


		protected short gxTv_SdtSessionLogLoginRetrySDT_Number;
		/// <summary>
		/// Scratch state for readxml: readOk flags whether the current pass matched a child, and
		/// nOutParmCount counts the passes.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		/// <summary>
		/// The start tag's name, which readxml uses to detect its closing tag.
		/// </summary>
		protected string sTagName;
		protected  string gxTv_SdtSessionLogLoginRetrySDT_Userlogin ;
		/// <summary>
		/// Static, so it is shared by all instances.
		/// </summary>
		private static Hashtable mapper;
		#endregion
	}
	[DataContractAttribute( Name = "SessionLogLoginRetrySDT" , Namespace = "jalnora.security" )]
	public class SdtSessionLogLoginRetrySDT_RESTInterface : GxGenericCollectionItem<SdtSessionLogLoginRetrySDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSessionLogLoginRetrySDT_RESTInterface( ) : base()
		{
		}

		public SdtSessionLogLoginRetrySDT_RESTInterface( SdtSessionLogLoginRetrySDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="UserLogin", Order=0)] 
		public  string gxTpr_Userlogin
		{
			get {
				return sdt.gxTpr_Userlogin ;
			}

			set {
				sdt.gxTpr_Userlogin = (string)(value);
			}

		}

		[DataMember(Name="Number", Order=1)] 
		public Nullable<short> gxTpr_Number
		{
			get {
				return sdt.gxTpr_Number ;
			}

			set {
				// A null Number is stored as 0.
				sdt.gxTpr_Number = (short)(value.GetValueOrDefault())  ;
			}

		}

		/// <summary>
		/// Runs before the data contract fills the members; the property setters dereference sdt,
		/// so an instance must exist first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtSessionLogLoginRetrySDT() ;
			}
		}
		#endregion

		/// <summary>
		/// A typed view over the base class's Sdt, cast to this record type.
		/// </summary>
		public Jalnora.Security.API.MySQL.SdtSessionLogLoginRetrySDT sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtSessionLogLoginRetrySDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

	}
}
