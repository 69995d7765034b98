/*
 * Holds six string settings (Version, PrivateEncryptKey, FileName, Package, ClassName, Method) and
 * moves them between JSON, XML and a REST data contract. readxml and writexml walk the elements by
 * hand through the GeneXus reader and writer, using the same six names in the same order. ToXml
 * and FromXml instead go through XmlSerializer, which takes its names from the attributes on the
 * gxTpr_ properties. FromXml deserializes into a throwaway instance and copies the values back, so
 * this object keeps its identity. The REST class at the end forwards to a wrapped instance and
 * trims trailing spaces on read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	// -----------------------------------------------------------
	// Struct AuthenticationCustomSDT
	// -----------------------------------------------------------
	[XmlRoot("AuthenticationCustomSDT")]
	[XmlType(TypeName="AuthenticationCustomSDT", Namespace="jalnora.security")]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtAuthenticationCustomSDT : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer and by the REST wrapper; it blanks the six values but, unlike
		/// initialize, does not assign sTagName or context.
		/// </summary>
		public SdtAuthenticationCustomSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationCustomSDT_Version = "";
			gxTv_SdtAuthenticationCustomSDT_Privateencryptkey = "";
			gxTv_SdtAuthenticationCustomSDT_Filename = "";
			gxTv_SdtAuthenticationCustomSDT_Package = "";
			gxTv_SdtAuthenticationCustomSDT_Classname = "";
			gxTv_SdtAuthenticationCustomSDT_Method = "";
		}

		/// <summary>
		/// Stores the context before initialize runs; readxml's error path appends to
		/// context.sSOAPErrMsg, and this is the only place in this class that assigns context.
		/// </summary>
		public SdtAuthenticationCustomSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		#region Json
		/// <summary>
		/// Static, so one map is shared by every instance; JsonMap creates it lazily on its first
		/// call, and nothing in this class adds entries, so the lookup returns null for any key.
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

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// The JSON keys match the element names that writexml writes and readxml matches, so
			// both formats name each field alike.
			AddObjectProperty("Version", gxTv_SdtAuthenticationCustomSDT_Version, false);
			AddObjectProperty("PrivateEncryptKey", gxTv_SdtAuthenticationCustomSDT_Privateencryptkey, false);
			AddObjectProperty("FileName", gxTv_SdtAuthenticationCustomSDT_Filename, false);
			AddObjectProperty("Package", gxTv_SdtAuthenticationCustomSDT_Package, false);
			AddObjectProperty("ClassName", gxTv_SdtAuthenticationCustomSDT_Classname, false);
			AddObjectProperty("Method", gxTv_SdtAuthenticationCustomSDT_Method, false);
		}
		#endregion

		public override string ToXml(bool includeHeader, bool includeState,
									 string name, string sNameSpace)
		{
			string sXml;
			// The serializer takes sNameSpace as its default namespace, and ns maps the empty
			// prefix to it so elements come out without a prefix; element names come from the
			// XmlRoot and XmlElement attributes.
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();

			System.IO.Stream writerStream = stream;
			
			System.Xml.XmlWriterSettings settings = new  System.Xml.XmlWriterSettings();
			// When includeHeader is false the XML declaration is left out of the result.
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(writerStream,settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);

			// Rewinds the memory stream so the reader starts at the first serialized byte instead
			// of the end position left by writing.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXml = sr.ReadToEnd();

			stream.Close();
			return sXml;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input returns early and leaves the current values
			// unchanged; a null s throws on Trim.
			if (s.Trim().Length == 0)
				return;
			SdtAuthenticationCustomSDT deserialized;
			// The namespace is always jalnora.security, whatever name is passed; XmlSerializer
			// throws if the root element or namespace in s does not match this type.
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);

			deserialized = (SdtAuthenticationCustomSDT)ser.Deserialize(sr);

			sr.Close();

			// Copying field by field into this, rather than replacing the object, means callers
			// already holding this instance see the new values.
			SdtAuthenticationCustomSDT obj = this;
			obj.gxTpr_Version = deserialized.gxTpr_Version;
			obj.gxTpr_Privateencryptkey = deserialized.gxTpr_Privateencryptkey;
			obj.gxTpr_Filename = deserialized.gxTpr_Filename;
			obj.gxTpr_Package = deserialized.gxTpr_Package;
			obj.gxTpr_Classname = deserialized.gxTpr_Classname;
			obj.gxTpr_Method = deserialized.gxTpr_Method;

		}

		public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// When IsSimple is non-zero, the method returns 1 without reading any child.
			Int16 result = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				result = oReader.Read();
				nOutParmCount = 0; 
				// Loops until it reaches the closing tag named like the start tag, or until result
				// drops to zero or below through end of input or an error. Each pass tests all six
				// names in sequence, so one pass can consume several known elements in a row.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (result > 0))
				{
					// readOk records whether this pass matched any known element, and it decides
					// whether the error branch below runs.
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "Version"))
					{
						gxTv_SdtAuthenticationCustomSDT_Version = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "PrivateEncryptKey"))
					{
						gxTv_SdtAuthenticationCustomSDT_Privateencryptkey = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "FileName"))
					{
						gxTv_SdtAuthenticationCustomSDT_Filename = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Package"))
					{
						gxTv_SdtAuthenticationCustomSDT_Package = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ClassName"))
					{
						gxTv_SdtAuthenticationCustomSDT_Classname = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Method"))
					{
						gxTv_SdtAuthenticationCustomSDT_Method = oReader.Value;
						if (result > 0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					// nOutParmCount counts passes, so the error result shows which pass failed: an
					// unknown element found on the third pass gives result -3, and that negative
					// value also ends the loop.
					nOutParmCount = (Int16)(nOutParmCount + 1);
					if (readOk == 0)
					{
						// Errors build up as text on the context instead of being thrown, and the
						// raw XML of the unmatched node is appended for diagnosis.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						result = (short)(nOutParmCount * -1);
					}
				}
			}
			return result;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Blank name or namespace fall back to AuthenticationCustomSDT and jalnora.security.
		/// Values are right-trimmed on output, and sIncludeState is unused.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationCustomSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			// The wrapper element takes sName. The children always have fixed names and a fixed
			// order: Version, PrivateEncryptKey, FileName, Package, ClassName, Method, the same
			// names readxml matches.
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker [*:nosend] writes no xmlns on the
			// wrapper. The marker is stripped before the checks below, so
			// "[*:nosend]jalnora.security" also suppresses the attribute on every child.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Keeps all but the first 10 characters: for "[*:nosend]jalnora.security", 26
				// characters long, Right takes 26 - 10 = 16, which leaves "jalnora.security".
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Version));
			// An xmlns attribute for jalnora.security follows each child only when the effective
			// namespace differs from it.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("PrivateEncryptKey", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Privateencryptkey));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("FileName", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Filename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Package", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Package));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ClassName", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Classname));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Method", StringUtil.RTrim( gxTv_SdtAuthenticationCustomSDT_Method));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// These XmlElement names drive ToXml and FromXml. The getters return stored values
		/// untrimmed, unlike the getters of the REST wrapper.
		/// </summary>
		[XmlElement(ElementName="Version")]
		[SoapElement(ElementName="Version" )]
		public  string gxTpr_Version
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Version; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Version = value;
			}
		}

		[XmlElement(ElementName="PrivateEncryptKey")]
		[SoapElement(ElementName="PrivateEncryptKey" )]
		public  string gxTpr_Privateencryptkey
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Privateencryptkey; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Privateencryptkey = value;
			}
		}

		[XmlElement(ElementName="FileName")]
		[SoapElement(ElementName="FileName" )]
		public  string gxTpr_Filename
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Filename; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Filename = value;
			}
		}

		[XmlElement(ElementName="Package")]
		[SoapElement(ElementName="Package" )]
		public  string gxTpr_Package
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Package; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Package = value;
			}
		}

		[XmlElement(ElementName="ClassName")]
		[SoapElement(ElementName="ClassName" )]
		public  string gxTpr_Classname
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Classname; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Classname = value;
			}
		}
		[XmlElement(ElementName="Method")]
		[SoapElement(ElementName="Method" )]
		public  string gxTpr_Method
		{
			get { 
				return gxTv_SdtAuthenticationCustomSDT_Method; 
			}
			set { 
				gxTv_SdtAuthenticationCustomSDT_Method = value;
			}
		}	
		/// <summary>
		/// Called by the context constructor; resets the six values to empty and clears sTagName,
		/// which readxml overwrites when it starts.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtAuthenticationCustomSDT_Version = "";
			gxTv_SdtAuthenticationCustomSDT_Privateencryptkey = "";
			gxTv_SdtAuthenticationCustomSDT_Filename = "";
			gxTv_SdtAuthenticationCustomSDT_Package = "";
			gxTv_SdtAuthenticationCustomSDT_Classname = "";
			gxTv_SdtAuthenticationCustomSDT_Method = "";
			sTagName = "";
	        return;
		}

		 

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml; they are held per
		/// instance and rewritten on each call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtAuthenticationCustomSDT_Version;
		protected string gxTv_SdtAuthenticationCustomSDT_Privateencryptkey;
		protected string gxTv_SdtAuthenticationCustomSDT_Filename;
		protected string gxTv_SdtAuthenticationCustomSDT_Package;
		protected string gxTv_SdtAuthenticationCustomSDT_Classname;
		protected string gxTv_SdtAuthenticationCustomSDT_Method;
		protected string sTagName;

	}
	#region Rest interface

	/// <summary>
	/// Data-contract view for REST bodies. Each getter right-trims the wrapped value and each
	/// setter stores the value as given. Order 0 to 5 follows the same field order that writexml
	/// uses.
	/// </summary>
	[DataContract(Name = @"AuthenticationCustomSDT", Namespace = "jalnora.security")]
	public class SdtAuthenticationCustomSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationCustomSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationCustomSDT_RESTInterface() : base()
		{
		}

		public SdtAuthenticationCustomSDT_RESTInterface( SdtAuthenticationCustomSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Version", Order=0)] 
		public  string gxTpr_Version
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Version); 
			}
			set { 
				sdt.gxTpr_Version = value;
			}
		}

		[DataMember(Name="PrivateEncryptKey", Order=1)] 
		public  string gxTpr_Privateencryptkey
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Privateencryptkey); 
			}
			set { 
				sdt.gxTpr_Privateencryptkey = value;
			}
		}

		[DataMember(Name="FileName", Order=2)] 
		public  string gxTpr_Filename
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Filename); 
			}
			set { 
				sdt.gxTpr_Filename = value;
			}
		}

		[DataMember(Name="Package", Order=3)] 
		public  string gxTpr_Package
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Package); 
			}
			set { 
				sdt.gxTpr_Package = value;
			}
		}

		[DataMember(Name="ClassName", Order=4)] 
		public  string gxTpr_Classname
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Classname); 
			}
			set { 
				sdt.gxTpr_Classname = value;
			}
		}

		[DataMember(Name="Method", Order=5)] 
		public  string gxTpr_Method
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Method); 
			}
			set { 
				sdt.gxTpr_Method = value;
			}
		}

		/// <summary>
		/// Typed access to the base class's Sdt, cast to SdtAuthenticationCustomSDT; the setter
		/// stores whatever instance it is given.
		/// </summary>
		public SdtAuthenticationCustomSDT sdt
		{
			get { 
				return (SdtAuthenticationCustomSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so sdt can be null when
		/// deserialization starts; creating an instance here gives the property setters an object
		/// to write to before they run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationCustomSDT() ;
			}
		}
	}
	#endregion
}
