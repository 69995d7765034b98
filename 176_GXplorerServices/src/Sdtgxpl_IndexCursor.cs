/*
 * Holds a cursor position made of three integers, IndexEntryIndex, RowNumberIndex and
 * CurrentRowValue, and converts it to and from XML and JSON. ToXml and FromXml use XmlSerializer
 * with the attributed properties. readxml and writexml handle the same three elements by hand
 * through the GeneXus reader and writer. ToJSON always emits all three values, which default to 0.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;

namespace GXplorer.Services
{
	[XmlRoot(ElementName="gxpl_IndexCursor")]
	[XmlType(TypeName="gxpl_IndexCursor" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_IndexCursor : GxUserType
	{
		/// <summary>
		/// Leaves context unset, which readxml needs for its error messages.
		/// </summary>
		public Sdtgxpl_IndexCursor( )
		{
			/* Constructor for serialization */
		}

		public Sdtgxpl_IndexCursor(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Shared and created empty on first use; while it holds no entries, the lookup returns
		/// null for any name.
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

		/// <summary>
		/// Serializes through XmlSerializer into memory. The declaration is written only when
		/// includeHeader is true, and the stream is rewound before it is read back into a string.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream()
			    , ms = stream;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms,
			new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			s.Serialize(writer , this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			string xml = sr.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Blank input leaves the values unchanged. Otherwise the three integers are copied from a
		/// temporary instance deserialized in the GXplorerServices namespace.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader stringReader = new StringReader(s);
			Sdtgxpl_IndexCursor sdt;						
			sdt = (Sdtgxpl_IndexCursor) ser.Deserialize(stringReader);
			stringReader.Close();
			Sdtgxpl_IndexCursor thisObj = this;
			thisObj.gxTpr_Indexentryindex= sdt.gxTpr_Indexentryindex;
			thisObj.gxTpr_Rownumberindex= sdt.gxTpr_Rownumberindex;
			thisObj.gxTpr_Currentrowvalue= sdt.gxTpr_Currentrowvalue;
		}

		/// <summary>
		/// Uses the same loop as the filter type: it reads until the matching end node, one pass
		/// may consume several fields, and an unrecognised child appends to context.sSOAPErrMsg and
		/// returns minus the pass count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short ret = 1;
			sTagName = (string) oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				ret = oReader.Read();
				nOutParmCount = 0;
				while ( ( (GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( ret > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp(oReader.LocalName, "IndexEntryIndex") == 0 )
					{
						// The text is parsed with "." as the decimal separator and then cast to
						// int, which drops any fractional part.
						gxTv_Sdtgxpl_IndexCursor_Indexentryindex = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RowNumberIndex") == 0 )
					{
						gxTv_Sdtgxpl_IndexCursor_Rownumberindex = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "CurrentRowValue") == 0 )
					{
						gxTv_Sdtgxpl_IndexCursor_Currentrowvalue = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( ret > 0 )
						{
							readOk = 1;
						}
						ret = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = (string)(context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( ));
						context.sSOAPErrMsg = (string)(context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML( ));
						ret = (short)(nOutParmCount*-1);
					}
				}
			}
			return ret ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Unlike the filter type, an empty namespace defaults to GXplorerServices. The
		/// "[*:nosend]" prefix suppresses the xmlns attribute and is stripped from the namespace.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_IndexCursor";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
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
			// Str formats the value with a width of 8 and no decimals, and Trim removes any
			// padding, so 42 is written as 42.
			oWriter.WriteElement("IndexEntryIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_IndexCursor_Indexentryindex), 8, 0)));
			// The xmlns attribute is written only when the outer namespace differs from
			// GXplorerServices.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("RowNumberIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_IndexCursor_Rownumberindex), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("CurrentRowValue", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_IndexCursor_Currentrowvalue), 8, 0)));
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
			AddObjectProperty("IndexEntryIndex", gxTv_Sdtgxpl_IndexCursor_Indexentryindex, false);

			AddObjectProperty("RowNumberIndex", gxTv_Sdtgxpl_IndexCursor_Rownumberindex, false);

			AddObjectProperty("CurrentRowValue", gxTv_Sdtgxpl_IndexCursor_Currentrowvalue, false);
		}

		[XmlElement(ElementName="IndexEntryIndex")]
		[SoapElement(ElementName="IndexEntryIndex")]
		public int gxTpr_Indexentryindex
		{
			get {
				return gxTv_Sdtgxpl_IndexCursor_Indexentryindex;
			}

			set {
				gxTv_Sdtgxpl_IndexCursor_Indexentryindex = value;
			}

		}

		[XmlElement(ElementName="RowNumberIndex")]
		[SoapElement(ElementName="RowNumberIndex")]
		public int gxTpr_Rownumberindex
		{
			get {
				return gxTv_Sdtgxpl_IndexCursor_Rownumberindex;
			}

			set {
				gxTv_Sdtgxpl_IndexCursor_Rownumberindex = value;
			}

		}

		[XmlElement(ElementName="CurrentRowValue")]
		[SoapElement(ElementName="CurrentRowValue")]
		public int gxTpr_Currentrowvalue
		{
			get {
				return gxTv_Sdtgxpl_IndexCursor_Currentrowvalue;
			}

			set {
				gxTv_Sdtgxpl_IndexCursor_Currentrowvalue = value;
			}

		}

		/// <summary>
		/// Only the tag name needs resetting; the integer fields already start at 0.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		#region Declaration
		/// <summary>
		/// readOk, nOutParmCount and sTagName are per-instance working state for readxml.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_Sdtgxpl_IndexCursor_Indexentryindex ;
		protected int gxTv_Sdtgxpl_IndexCursor_Rownumberindex ;
		protected int gxTv_Sdtgxpl_IndexCursor_Currentrowvalue ;
		protected string sTagName;
		#endregion
	}
}
