/*
 * Holds one id/value pair from the connection info's property list and converts it to and from XML
 * and JSON, following the same scheme as its parent type. ToXml and FromXml go through
 * XmlSerializer. readxml and writexml walk the Id and Value elements through the GeneXus reader
 * and writer, and ToJSON adds both strings through AddObjectProperty.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.Http.Client;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="ConnectionInfoSDT.Property")]
	[XmlType(TypeName="ConnectionInfoSDT.Property" ,Namespace="jalnora.security" )]
	[Serializable]
	public class SdtConnectionInfoSDT_Property : GxUserType
	{
		/// <summary>
		/// Both strings start empty so a new instance holds no nulls; this constructor does not
		/// assign context.
		/// </summary>
		public SdtConnectionInfoSDT_Property( )
		{
			/* Constructor for serialization */
			gxTv_SdtConnectionInfoSDT_Property_Id = "";
			gxTv_SdtConnectionInfoSDT_Property_Value = "";

		}

		public SdtConnectionInfoSDT_Property(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Private and never filled within this class, so JsonMap returns null for every key.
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

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string serialized;
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(stream,new XmlWriterSettings(){
				OmitXmlDeclaration = !includeHeader
			});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xs.Serialize(xmlWriter, this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			serialized = reader.ReadToEnd();
			stream.Close();
			return serialized;
		}

		/// <summary>
		/// Blank input is ignored, and s must not be null. Both values are copied from a
		/// deserialized temporary instance into this one, so references to this object stay valid.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 ) return;
			SdtConnectionInfoSDT_Property tmp1;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
			var stringReader = new StringReader(s);
			tmp1 = (SdtConnectionInfoSDT_Property)xs.Deserialize(stringReader);
			stringReader.Close();
			SdtConnectionInfoSDT_Property obj = this;
			obj.gxTpr_Id = tmp1.gxTpr_Id;
			obj.gxTpr_Value = tmp1.gxTpr_Value;
		}

		/// <summary>
		/// Loops until the closing tag of the element it started on, with 1 returned untouched when
		/// IsSimple is non-zero. Because the Id and Value checks are sequential ifs, the two
		/// children can come in either order. The first unrecognized child ends the read with minus
		/// the pass number, so a first child that is neither Id nor Value returns -1 and appends
		/// its raw XML to context.sSOAPErrMsg.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( ! ( (oReader.IsSimple != 0) ) )
			{
				GXSoapError = (short)(oReader.Read());
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
					{
						gxTv_SdtConnectionInfoSDT_Property_Id = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
					{
						gxTv_SdtConnectionInfoSDT_Property_Value = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					nOutParmCount = (short)(nOutParmCount+1);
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

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Values are right-trimmed before writing, so trailing spaces are lost on a round trip
		/// through readxml.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// Only the element name has a default here. A blank namespace is written as an empty
			// xmlns, and each field then declares jalnora.security itself.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "ConnectionInfoSDT.Property";
			}
			oWriter.WriteStartElement(sName);
			// The parent passes "[*:nosend]jalnora.security" when it has already declared the
			// namespace. The marker suppresses xmlns here and is cut off before the field
			// comparisons.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Property_Id));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Property_Value));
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
		/// Both fields are emitted on every call, even when they are empty strings.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_SdtConnectionInfoSDT_Property_Id, false);
			AddObjectProperty("Value", gxTv_SdtConnectionInfoSDT_Property_Value, false);
			return;
		}
		#endregion

		#region Properties


		[  XmlElement(ElementName="Id")]
		[  SoapElement(ElementName="Id" )]
		public string gxTpr_Id
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Property_Id; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Property_Id = value;
			}
		}

		[  XmlElement(ElementName="Value")]
		[  SoapElement(ElementName="Value" )]
		public string gxTpr_Value
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Property_Value; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Property_Value = value;
			}
		}


		#endregion

		#region Initialization

		/// <summary>
		/// Resets both values and the readxml scratch tag, and is run by the context constructor.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtConnectionInfoSDT_Property_Id = "";
			gxTv_SdtConnectionInfoSDT_Property_Value = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration
	
		/// <summary>
		/// Scratch state for readxml, shared by every call on this instance, so concurrent reads on
		/// one object must be avoided.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected string gxTv_SdtConnectionInfoSDT_Property_Id;
		protected string gxTv_SdtConnectionInfoSDT_Property_Value;
		#endregion
	}

}
