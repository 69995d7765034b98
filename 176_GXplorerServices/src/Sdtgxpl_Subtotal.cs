/*
 * Holds one subtotal, a decimal Value and an integer TotItems, and converts it to and from XML and
 * JSON. ToXml and FromXml use the .NET XmlSerializer, which reaches Value through a double
 * property. readxml and writexml use the GeneXus reader and writer and write numbers as trimmed
 * fixed-width text. Program code works with the exact decimal property.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Resources;
using System.Xml;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[XmlRoot(ElementName="gxpl_Subtotal")]
	[XmlType(TypeName="gxpl_Subtotal" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_Subtotal : GxUserType
	{
		private static System.Collections.Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		/// <summary>
		/// Both backing values default to 0, and zeros are still written to XML and JSON.
		/// </summary>
		protected int gxTv_Sdtgxpl_Subtotal_Totitems;
		protected decimal gxTv_Sdtgxpl_Subtotal_Value;
		protected string sTagName;
		public Sdtgxpl_Subtotal( )
		{
			/* Constructor for serialization */
		}

		public Sdtgxpl_Subtotal(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		override public string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}

		#endregion Json

		#region Xml Serializers
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;

			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.IO.MemoryStream stream = memoryStream;

			System.Xml.XmlWriter xmlWriter;
			System.Xml.Serialization.XmlSerializerNamespaces lookup;

			System.IO.StreamReader streamReader;

			System.Xml.XmlWriterSettings xmlwSettings = new System.Xml.XmlWriterSettings();
			xmlwSettings.OmitXmlDeclaration = !includeHeader;
			xmlWriter = XmlWriter.Create(stream, xmlwSettings);

			lookup = new System.Xml.Serialization.XmlSerializerNamespaces();
			lookup.Add(String.Empty, sNameSpace);

			serializer.Serialize(xmlWriter, this, lookup);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			streamReader = new System.IO.StreamReader(memoryStream);

			sXml = streamReader.ReadToEnd();
			memoryStream.Close();

			return sXml;
		}


		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0) return;

			Sdtgxpl_Subtotal deserialized;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sReader = new System.IO.StringReader(s);
			deserialized = (Sdtgxpl_Subtotal)serializer.Deserialize(sReader);

			sReader.Close();
			Sdtgxpl_Subtotal obj = this;
			// Only Value and TotItems are copied; the deserialized instance is then discarded.
			obj.gxTpr_Value = deserialized.gxTpr_Value;
			obj.gxTpr_Totitems = deserialized.gxTpr_Totitems;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The child loop works as in gxpl_Line: each child must be Value or TotItems. Any
				// other child appends to context.sSOAPErrMsg and ends the read with minus the
				// iteration count.
				while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && (GXSoapError > 0) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
					{
						// The element text is parsed with "." as the decimal separator.
						gxTv_Sdtgxpl_Subtotal_Value = NumberUtil.Val( oReader.Value, ".");
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "TotItems") )
					{
						// The parsed decimal is cast to int, which drops any fraction toward zero,
						// so "7.9" becomes 7. A value outside the int range throws
						// OverflowException.
						gxTv_Sdtgxpl_Subtotal_Totitems = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+((sTagName==null) ? "" : sTagName)+StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Subtotal";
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
			// Value is formatted at width 12 with 2 decimals and then trimmed, so 1234.5 is
			// written as "1234.50".
			oWriter.WriteElement("Value", StringUtil.Trim( StringUtil.Str( gxTv_Sdtgxpl_Subtotal_Value, 12, 2)));
			// When the enclosing namespace is not GXplorerServices, an explicit xmlns for
			// GXplorerServices follows each child that is written.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// TotItems uses width 8 with no decimals, so 15 is written as "15".
			oWriter.WriteElement("TotItems", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_Subtotal_Totitems), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		override public void ToJSON()
		{
			ToJSON(true) ;
		}

		override public void ToJSON(bool includeState)
		{
			// Both members are always emitted, including when they are zero.
			AddObjectProperty("Value", gxTv_Sdtgxpl_Subtotal_Value, false);
			AddObjectProperty("TotItems", gxTv_Sdtgxpl_Subtotal_Totitems, false);
		}


		[SoapElement(ElementName="Value" )]
		[XmlElement(ElementName="Value"  )]
		public double gxTpr_Value_double
		{
			get {
				return (double)(gxTv_Sdtgxpl_Subtotal_Value);
			}

			set {
				gxTv_Sdtgxpl_Subtotal_Value = (decimal)(value);
			}

		}

		[SoapIgnore]
		[XmlIgnore]
		public decimal gxTpr_Value
		{
			get {
				return gxTv_Sdtgxpl_Subtotal_Value;
			}

			set {
				gxTv_Sdtgxpl_Subtotal_Value= value;
			}
		}

		[SoapElement(ElementName="TotItems" )]
		[XmlElement(ElementName="TotItems"  )]
		public int gxTpr_Totitems
		{
			get {
				return gxTv_Sdtgxpl_Subtotal_Totitems;
			}

			set {
				gxTv_Sdtgxpl_Subtotal_Totitems= value;
			}
		}

		public void initialize()
		{
			sTagName = "";
			return  ;
		}



		#endregion Xml Serializers
	}
}
