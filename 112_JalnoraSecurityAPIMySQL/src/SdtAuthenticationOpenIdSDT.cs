/*
 * Holds two OpenID settings, a text Version and an integer Timeout, and converts them to and from
 * XML and JSON along three separate paths. ToXml and FromXml hand the whole object to
 * XmlSerializer, steered by the attributes on the class and the two properties. readxml and
 * writexml walk the elements one at a time through the GeneXus reader and writer. ToJSON pushes
 * both values into the base type's property bag. Every path reads or writes the same two backing
 * fields, so a new setting must be added to each of them.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.XML;
using System.Xml.Schema;
using System.Web.Services.Protocols;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Resources;
using System.ServiceModel;
using System.Runtime.Serialization.Json;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Data carrier for OpenID settings; the XML element names and the "jalnora.security"
	/// namespace must match readxml, writexml and FromXml.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationOpenIdSDT" )]
	[XmlType(TypeName="AuthenticationOpenIdSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtAuthenticationOpenIdSDT : GxUserType
	{
		/// <summary>
		/// Sets only Version and leaves context unassigned, which is enough for the serializers but
		/// not for readxml, since readxml writes its errors to context.
		/// </summary>
		public SdtAuthenticationOpenIdSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationOpenIdSDT_Version = "";
		}

		public SdtAuthenticationOpenIdSDT(IGxContext context)
		{
			this.context = context;	
			// Must run after context is set; besides Version it clears sTagName, the scratch field
			// that readxml uses.
			initialize();
		}

		public override string JsonMap(string value)
		{
			// The static table is created on first use and shared by every instance; Hashtable
			// yields null for a key it does not hold, so the cast returns null.
			if (mapper == null)
			{
				mapper = new Hashtable ();
			}
			return (string) mapper [value]; ;
		}
		
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string outStr;
			// The caller's namespace becomes the default namespace, and the empty prefix added
			// below keeps it from being written with a generated prefix.
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			using (System.Xml.XmlWriter xmlWriter = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }))
			{
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				ns.Add("", sNameSpace);
				serializer.Serialize(xmlWriter, this, ns);
			}
			// The writer leaves the stream positioned at its end, so it must be rewound or
			// ReadToEnd would return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			using (StreamReader streamReader = new StreamReader(stream))
			{
				outStr = streamReader.ReadToEnd();
			}
			stream.Close();

			return outStr;
		}

		public override void FromXml(string s , string name)
		{
			// Input that is only whitespace leaves the current values untouched.
			if (string.IsNullOrEmpty(s.Trim()))
				return;
			SdtAuthenticationOpenIdSDT obj;
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
			using (System.IO.StringReader reader = new System.IO.StringReader(s))
			{
				// Deserializes into a fresh object and then copies its two values across, so
				// callers that hold this instance see the new values.
				obj = (SdtAuthenticationOpenIdSDT)deserializer.Deserialize(reader);
			}
			gxTpr_Version = obj.gxTpr_Version;
			gxTpr_Timeout = obj.gxTpr_Timeout;
			return ;
		}

		
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;

				// Keeps reading until it reaches the end tag that matches the opening tag name, or
				// until an error makes GXSoapError zero or negative.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Both checks can match in one pass: after Version is read and the reader
					// advances, a Timeout element that follows directly is consumed in the same
					// pass.
					if ( StringUtil.StrCmp2( oReader.LocalName, "Version") )
					{
						gxTv_SdtAuthenticationOpenIdSDT_Version = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Timeout") )
					{
						// Parses with "." as the decimal separator and truncates to int, so "30.9"
						// gives 30.
						gxTv_SdtAuthenticationOpenIdSDT_Timeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// An element that matches neither name stops the loop with the negated pass
					// count; an unknown element in the third pass returns -3.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{

			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "AuthenticationOpenIdSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" writes no xmlns on
			// the outer element; the marker is stripped and the rest is used for the comparisons
			// below.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtAuthenticationOpenIdSDT_Version));
			// When the outer namespace differs, an xmlns for jalnora.security is written after
			// each child element.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Formats the value as a 5-wide number with no decimals and trims it, so 300 is
			// written as "300".
			oWriter.WriteElement("Timeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationOpenIdSDT_Timeout), 5, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		public override void ToJSON(bool includeState)
		{
			// The false argument is passed through unchanged to the base type's AddObjectProperty.
			AddObjectProperty("Version", gxTv_SdtAuthenticationOpenIdSDT_Version, false);
			AddObjectProperty("Timeout", gxTv_SdtAuthenticationOpenIdSDT_Timeout, false);
		}

		[SoapElement(ElementName="Version" )]
		[XmlElement(ElementName="Version"   )]
		public  string gxTpr_Version
		{
			get {
				return gxTv_SdtAuthenticationOpenIdSDT_Version; 
			}
			set { 
				gxTv_SdtAuthenticationOpenIdSDT_Version = value;
			}
		}

		[SoapElement(ElementName="Timeout" )]
		[XmlElement(ElementName="Timeout"   )]
		public  int gxTpr_Timeout
		{
			get {
				return gxTv_SdtAuthenticationOpenIdSDT_Timeout; 
			}
			set { 
				gxTv_SdtAuthenticationOpenIdSDT_Timeout = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtAuthenticationOpenIdSDT_Version = "";
			sTagName = "";
			return  ;
		}

			/// <summary>
			/// Shared by all instances and filled by nothing in this class.
			/// </summary>
			private static Hashtable mapper;
			/// <summary>
			/// readOk and nOutParmCount are per-call scratch state for readxml, kept as fields and
			/// reset on each pass and each call.
			/// </summary>
			protected short readOk;
			protected short nOutParmCount;
			protected int gxTv_SdtAuthenticationOpenIdSDT_Timeout;
			protected string gxTv_SdtAuthenticationOpenIdSDT_Version;
			protected string sTagName;
	}
}
