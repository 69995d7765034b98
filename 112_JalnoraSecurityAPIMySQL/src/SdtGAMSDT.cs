/*
 * Defines a data type with a single Version number and moves it between in-memory form, XML and
 * JSON, plus a REST wrapper that exposes the same field as a data contract. XML has two paths:
 * ToXml/FromXml use the framework XmlSerializer, while readxml/writexml walk a GeneXus reader or
 * writer element by element. Read failures on the second path are reported through the context's
 * SOAP error text. The REST wrapper writes straight through to the wrapped object and creates that
 * object before deserialization.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Collections;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using GeneXus.Programs;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMSDT")]
	[XmlType(TypeName="GAMSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMSDT : GxUserType
	{
		public SdtGAMSDT( )
		{
			/* Constructor for serialization */
		}

		public SdtGAMSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		#region Json
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			// The map is created empty and nothing in this class adds entries, so every lookup
			// returns null from the Hashtable indexer.
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xml;
			XmlSerializer xs = new  XmlSerializer(this.GetType(),sNameSpace);
			MemoryStream ms = new MemoryStream();
			XmlWriterSettings settingsWriter = new XmlWriterSettings(); 
			settingsWriter.OmitXmlDeclaration = !includeHeader;
			XmlWriter tw = XmlWriter.Create(ms,settingsWriter);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Registering the namespace with an empty prefix makes it the default namespace, so
			// elements are written without a prefix.
			ns.Add("",sNameSpace);
			xs.Serialize(tw, this, ns );
			// Rewinds the stream, which the serializer left at its end, so the reader returns the
			// whole document.
			ms.Seek(0,System.IO.SeekOrigin.Begin);

			StreamReader sr = new StreamReader(ms);
			xml = sr.ReadToEnd();
			ms.Close();
			
			return xml;
		}


		public override void FromXml(string s, string name)
		{
			// Blank input leaves the current values unchanged; a null string throws from Trim.
			if ( s.Trim().Length == 0 )
				return;
			SdtGAMSDT op;
			XmlSerializer xs = new XmlSerializer(this.GetType(),"jalnora.security");
			StringReader sr = new StringReader(s);
			op = ( SdtGAMSDT) xs.Deserialize(sr);
			sr.Close();
			SdtGAMSDT obj;
			// Values are copied from a temporary instance into this one, so existing references to
			// this object see the new Version.
			obj = this; 
			obj.gxTpr_Version = op.gxTpr_Version ;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short output = 1;
			sTagName = oReader.Name;

			// When IsSimple is nonzero, no children are read and 1 is returned.
			if ( oReader.IsSimple == 0 )
			{
				output = oReader.Read();
				nOutParmCount = 0;
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && output > 0)
				{
					readOk=(short)(0);
					if ( StringUtil.StrCmp2( oReader.LocalName, "Version") )
					{
						gxTv_SdtGAMSDT_Version = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// An unrecognized child leaves readOk at 0. The error text is appended and
					// output becomes minus the number of passes so far, e.g. -2 when the second
					// pass fails, which also ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						output =  (short)(nOutParmCount*-1);
					}
				}
			}
			return output;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			if  (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMSDT";
			}
			if  (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute and is stripped, e.g. "[*:nosend]jalnora.security" becomes
			// "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Formatted with width 4 and no decimals, then trimmed, so 3 is written as "3".
			oWriter.WriteElement("Version", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMSDT_Version), 4, 0)));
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

		public override void ToJSON(bool includeState)
		{
			// includeState is not consulted; Version is always added.
			AddObjectProperty("Version", gxTv_SdtGAMSDT_Version, false);
		}

		[XmlElement(ElementName="Version")]
		[SoapElement(ElementName="Version")]
		public short gxTpr_Version
		{
			get {
				return gxTv_SdtGAMSDT_Version; 
			}
			set {
				gxTv_SdtGAMSDT_Version = (short)(value);
			}
		}

		public void  initialize( )
		{
			sTagName = "";
			return  ;
		}


		#endregion

		#region Declaration
		protected short gxTv_SdtGAMSDT_Version;
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		#endregion
	}
	[DataContractAttribute(Name = "GAMSDT", Namespace = "jalnora.security")]
	public class SdtGAMSDT_RESTInterface : GxGenericCollectionItem<SdtGAMSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMSDT_RESTInterface() : base()
		{	
		}

		public SdtGAMSDT_RESTInterface( SdtGAMSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember( Name = "Version", Order = 0 )]
		public Nullable<short> gxTpr_Version
		{
			get { 
				return sdt.gxTpr_Version;
			}

			set { 
				// A null from the client stores 0, because GetValueOrDefault supplies the default.
				sdt.gxTpr_Version = (short)value.GetValueOrDefault();
			}
		}


		#endregion

		#region Rest Properties
		public SdtGAMSDT sdt
		{
			get { 
				return (SdtGAMSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		#endregion

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMSDT() ;
			}
		}
	}
}
