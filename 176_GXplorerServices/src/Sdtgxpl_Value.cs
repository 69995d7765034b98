/*
 * Defines a serializable value cell made of a text Value and a separate IsNull flag, convertible
 * to and from XML and JSON. ToXml and FromXml use the .NET XmlSerializer over the public
 * properties. readxml and writexml walk a GeneXus reader or writer, following the same loop and
 * "[*:nosend]" namespace marker as the row type. Both constructors set Value to an empty string,
 * so it starts non-null.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[XmlRootAttribute(ElementName = "gxpl_Value" )]
	[System.ServiceModel.XmlSerializerFormat]
	[Serializable]
	[XmlType(TypeName =  "gxpl_Value" , Namespace = "GXplorerServices" )]
	public class Sdtgxpl_Value : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; a name with no entry
		/// yields null.
		/// </summary>
		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgxpl_Value_Value;
		protected string sTagName;
		protected bool gxTv_Sdtgxpl_Value_Isnull;
		public Sdtgxpl_Value( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Value_Value = "";
		}

		public Sdtgxpl_Value( IGxContext context)
		{
			this.context = context;
			initialize();
		}
		#region Json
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
		/// Writes with sNameSpace as the default namespace and omits the declaration unless
		/// includeHeader is set. The memory stream is rewound and read back as the result.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLVal;
			XmlSerializer oXmlSer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream oStream = new MemoryStream();
			XmlWriter oWriter = XmlWriter.Create(oStream, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			oXmlSer.Serialize(oWriter, this, ns);
			oStream.Seek(0, SeekOrigin.Begin);
			StreamReader oReader = new StreamReader(oStream);
			sXMLVal = oReader.ReadToEnd();
			oStream.Close();
			return sXMLVal;
		}

		public override void FromXml(string s, string name)
		{
			// Blank input leaves the value unchanged. Otherwise a fresh instance is deserialized
			// under GXplorerServices and both members are copied over.
			if (s.Trim().Length == 0) return;
			Sdtgxpl_Value oSDT;
			XmlSerializer oXmlSer = new XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader oStream = new StringReader(s);
			oSDT = (Sdtgxpl_Value)oXmlSer.Deserialize(oStream);
			oStream.Close();
			this.gxTpr_Value = oSDT.gxTpr_Value;
			this.gxTpr_Isnull = oSDT.gxTpr_Isnull;
		}

		/// <summary>
		/// Returns 1 for a simple element. Otherwise it reads children until the starting element's
		/// closing tag or a failed read. An unmatched child appends to the context's SOAP error
		/// text and returns minus the pass count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
					{
						// The reader's text is stored as is, without trimming.
						gxTv_Sdtgxpl_Value_Value = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "IsNull") )
					{
						// Only "true" or "1" sets the flag; any other text clears it.
						gxTv_Sdtgxpl_Value_Isnull = (bool)(Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))? 1 : 0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// Neither Value nor IsNull matched on this pass, so the pass count, negated,
					// ends the loop; a first-pass mismatch gives -1.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError  ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Value";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" writes no xmlns attribute and has the
			// 10-character marker stripped before the comparisons below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are dropped in XML output, though the stored text keeps them.
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgxpl_Value_Value));
			// When the outer namespace is not GXplorerServices, an xmlns of GXplorerServices is
			// written after each child element.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("IsNull", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_Value_Isnull)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// Unlike writexml, JSON output carries Value untrimmed.
			AddObjectProperty("Value", gxTv_Sdtgxpl_Value_Value, false);
			AddObjectProperty("IsNull", gxTv_Sdtgxpl_Value_Isnull, false);
			return;
		}

		[SoapElement(ElementName="Value" )]
		[XmlElement(ElementName="Value")]
		public string gxTpr_Value
		{
			get {
				return gxTv_Sdtgxpl_Value_Value ;
			}
			set {
				gxTv_Sdtgxpl_Value_Value = value;
			}
		}

		[XmlElement(ElementName="IsNull")]
		[SoapElement(ElementName="IsNull" )]
		public bool gxTpr_Isnull
		{
			get {
				return gxTv_Sdtgxpl_Value_Isnull ;
			}
			set {
				gxTv_Sdtgxpl_Value_Isnull = value;
			}
		}

		/// <summary>
		/// Called from the context constructor, so Value starts empty there too.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_Value_Value = "";
			sTagName = "";
			return  ;
		}

	}
}
