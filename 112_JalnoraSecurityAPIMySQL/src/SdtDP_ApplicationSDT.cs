/*
 * A record of four strings (GUID, Version, Name and Description) that can be written to and read
 * back from XML and JSON, plus a wrapper that exposes the same fields for REST data-contract
 * serialization. ToXml and FromXml go through XmlSerializer, driven by the property attributes,
 * while readxml and writexml walk the GeneXus reader and writer element by element. The REST
 * wrapper holds one SdtDP_ApplicationSDT and forwards each property to it, trimming trailing
 * spaces on reads. Both constructors start every field as an empty string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML;
using System.IO;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName = "DP_ApplicationSDT")]
	[XmlType(TypeName =  "DP_ApplicationSDT" , Namespace = "jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtDP_ApplicationSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs a parameterless constructor to build the object; this one leaves
		/// context unset and does not clear sTagName.
		/// </summary>
		public SdtDP_ApplicationSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_ApplicationSDT_Guid = "";
			gxTv_SdtDP_ApplicationSDT_Version = "";
			gxTv_SdtDP_ApplicationSDT_Name = "";
			gxTv_SdtDP_ApplicationSDT_Description = "";
		}

		/// <summary>
		/// Keeps the context that readxml later writes its error messages to.
		/// </summary>
		public SdtDP_ApplicationSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance; nothing in this class adds entries, so
		/// JsonMap returns null for every key.
		/// </summary>
		private static Hashtable mapper;
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value]; ;
		}

		/// <summary>
		/// The name and includeState arguments are not used; the root element name comes from the
		/// XmlRoot attribute, and sNameSpace becomes the default namespace through the empty
		/// prefix.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s = "";
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings()
			{
				OmitXmlDeclaration = !includeHeader
			};
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);
			// The serializer leaves the stream positioned at its end, so it is rewound before
			// reading the text back.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}
		/// <summary>
		/// Blank input returns at once and leaves the fields as they were. Otherwise a new object
		/// is deserialized under the fixed namespace and its four values are copied onto this
		/// instance, so existing references to it stay valid.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtDP_ApplicationSDT loadObject;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader stringReader = new StringReader(s);
			loadObject = (SdtDP_ApplicationSDT)((SdtDP_ApplicationSDT)ser.Deserialize(stringReader));
			stringReader.Close();
			SdtDP_ApplicationSDT obj = this;
			obj.gxTpr_Guid = loadObject.gxTpr_Guid;
			obj.gxTpr_Version = loadObject.gxTpr_Version;
			obj.gxTpr_Name = loadObject.gxTpr_Name;
			obj.gxTpr_Description = loadObject.gxTpr_Description;
		}
		public override short readxml(GXXMLReader oReader, string sName)
		{
			// A self-closing element returns 1 without reading any further, keeping the current
			// field values.
			short nRet = (short)(1);
			sTagName = oReader.Name;
			bool calssIsSimple = (oReader.IsSimple !=0);
			if(!calssIsSimple) {
			nRet = oReader.Read();
			nOutParmCount = (short)(0);
			// Loops until the reader is back on a non-element node with the starting tag's name
			// (the closing tag), or until a read fails or an error makes nRet negative.
			while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || (oReader.NodeType == 1)) && nRet > 0)
			{
				readOk = (short)(0);
				// Each match advances the reader, so one pass can take several fields when they
				// arrive in GUID, Version, Name, Description order.
				if ( StringUtil.StrCmp2( oReader.LocalName, "GUID") )
				{
					gxTv_SdtDP_ApplicationSDT_Guid = oReader.Value;
					if ( nRet > 0 )
					{
						readOk = (short)(1);
					}
					nRet = oReader.Read();
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Version") )
				{
					gxTv_SdtDP_ApplicationSDT_Version = oReader.Value;
					if ( nRet > 0 )
					{
						readOk = (short)(1);
					}
					nRet = oReader.Read();
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
				{
					gxTv_SdtDP_ApplicationSDT_Name = oReader.Value;
					if ( nRet > 0 )
					{
						readOk = (short)(1);
					}
					nRet = oReader.Read();
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Description") )
				{
					gxTv_SdtDP_ApplicationSDT_Description = oReader.Value;
					if ( nRet > 0 )
					{
						readOk = (short)(1);
					}
					nRet = oReader.Read();
				}
				nOutParmCount = (short)(nOutParmCount + 1);
				// A pass that matched no known element records the error and ends the loop with
				// the negated pass count; an unknown element on the third pass gives -3.
				if ( readOk == 0 )
				{
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					nRet = (short)(nOutParmCount * -1);
				}
			}
			}
			return nRet;
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// sIncludeState is ignored. A blank name or namespace falls back to the type's defaults.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_ApplicationSDT";

			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";

			}
			oWriter.WriteStartElement(sName);
			// A namespace beginning with the 10-character marker "[*:nosend]" is not emitted, and
			// the marker is stripped. For example "[*:nosend]jalnora.security" becomes
			// "jalnora.security", so the children below get no xmlns either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are written with trailing spaces removed. After each child, an xmlns
			// attribute is written only when the effective namespace differs from the type's own.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTpr_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTpr_Version));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTpr_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTpr_Description));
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
		/// includeState is ignored; the four fields are always added in this fixed order, none
		/// flagged true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTpr_Guid, false);

			AddObjectProperty("Version", gxTpr_Version, false);

			AddObjectProperty("Name", gxTpr_Name, false);

			AddObjectProperty("Description", gxTpr_Description, false);
			return;
		}
		#endregion

		#region Getters and Setters
		[XmlElement(ElementName="GUID")]
		[SoapElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get { 
				return gxTv_SdtDP_ApplicationSDT_Guid; 
			}
			set { 
				gxTv_SdtDP_ApplicationSDT_Guid = value;
			}
		}

		[XmlElement(ElementName="Version")]
		[SoapElement(ElementName="Version")]
		public string gxTpr_Version
		{
			get { 
				return gxTv_SdtDP_ApplicationSDT_Version; 
			}
			set { 
				gxTv_SdtDP_ApplicationSDT_Version = value;
			}
		}

		[SoapElement(ElementName="Name")]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtDP_ApplicationSDT_Name; 
			}
			set { 
				gxTv_SdtDP_ApplicationSDT_Name = value;
			}
		}

		[SoapElement(ElementName="Description")]
		[XmlElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get { 
				return gxTv_SdtDP_ApplicationSDT_Description; 
			}
			set { 
				gxTv_SdtDP_ApplicationSDT_Description = value;
			}
		}

		#endregion

		/// <summary>
		/// Unlike the parameterless constructor, this also resets sTagName, which readxml
		/// overwrites on each call.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtDP_ApplicationSDT_Guid = "";
			gxTv_SdtDP_ApplicationSDT_Version = "";
			gxTv_SdtDP_ApplicationSDT_Name = "";
			gxTv_SdtDP_ApplicationSDT_Description = "";
			sTagName = "";
			return  ;
		}

		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_ApplicationSDT_Guid;
		protected string gxTv_SdtDP_ApplicationSDT_Version;
		protected string gxTv_SdtDP_ApplicationSDT_Name;
		protected string gxTv_SdtDP_ApplicationSDT_Description;
		protected string sTagName;
	}

	/// <summary>
	/// Data-contract view of the record, where Order fixes the member sequence. Getters trim
	/// trailing spaces, while setters store values untouched, so a padded value read back comes out
	/// shorter.
	/// </summary>
	[DataContract(Name = @"DP_ApplicationSDT", Namespace = "jalnora.security")]
	public class SdtDP_ApplicationSDT_RESTInterface : GxGenericCollectionItem<SdtDP_ApplicationSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_ApplicationSDT_RESTInterface() : base()
		{
		}

		public SdtDP_ApplicationSDT_RESTInterface( SdtDP_ApplicationSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="GUID", Order=0)]
		public  string gxTpr_Guid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name="Version", Order=1)]
		public  string gxTpr_Version
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Version);
			}
			set { 
				sdt.gxTpr_Version = value;
			}
		}

		[DataMember(Name="Name", Order=2)]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name="Description", Order=3)]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}
			set { 
				sdt.gxTpr_Description = value;
			}
		}
		#endregion

		/// <summary>
		/// Casts the base item held by GxGenericCollectionItem back to the concrete type.
		/// </summary>
		public SdtDP_ApplicationSDT sdt
		{
			get { 
				return (SdtDP_ApplicationSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this hook sdt would be null
		/// when the property setters run during deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_ApplicationSDT() ;
			}
		}
	}
}
