/*
 * Holds a single string id for the status part of a Twitter user record and converts it between
 * XML, JSON and a REST data contract. XmlSerializer paths use the XmlElement-tagged gxTpr_Id
 * property, while readxml and writexml handle the GeneXus reader and writer by hand. Both paths
 * share one backing field. SdtGAMtwitterUserSDT_status_RESTInterface wraps an instance and
 * forwards id to it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using GeneXus.XML;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using GeneXus.Procedure;
using GeneXus.Security;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// GeneXus Storage SDT: This code is implemented in .NET to serialize and deserialize SDT Objects.
	/// </summary>
	[XmlRoot(ElementName="GAMtwitterUserSDT.status")]
	[XmlType(TypeName="GAMtwitterUserSDT.status" , Namespace="jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMtwitterUserSDT_status : GxUserType
	{
		/// <summary>
		/// Serializer constructor: sets id to empty but leaves context unset, which readxml needs
		/// for error messages.
		/// </summary>
		public SdtGAMtwitterUserSDT_status( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMtwitterUserSDT_status_Id = "";

		}

		/// <summary>
		/// Sets context first, then blanks id and the remembered tag name.
		/// </summary>
		public SdtGAMtwitterUserSDT_status(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// The table starts empty and is never filled here, so the result is always null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Writes through XmlSerializer to memory with sNameSpace as default namespace, then
		/// rewinds and returns the text; includeHeader controls the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser;
			ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream;
			System.IO.MemoryStream tempStream;
			tempStream = stream = new System.IO.MemoryStream();
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			var settings = new XmlWriterSettings { OmitXmlDeclaration = !includeHeader };
			writer = XmlWriter.Create(tempStream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sreader = new System.IO.StreamReader(stream);
			s = sreader.ReadToEnd();
			stream.Close();
			return s;
		}

		/// <summary>
		/// Blank input is ignored; otherwise a new instance is deserialized in the jalnora.security
		/// namespace and only its id is copied onto this object.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
			{
				return;
			}
			XmlSerializer ser;
			ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sreader;
			sreader = new System.IO.StringReader(s);
			SdtGAMtwitterUserSDT_status obj;
			obj = ((SdtGAMtwitterUserSDT_status)(ser.Deserialize(sreader)));
			sreader.Close();
			SdtGAMtwitterUserSDT_status sdt;
			sdt = this;
			sdt.gxTpr_Id = obj.gxTpr_Id;
		}

		/// <summary>
		/// Returns 1 when the element is simple or every child is id, and otherwise minus the count
		/// of children visited, for example -2 if the second child is unknown.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on the closing tag of the element it started on,
				// or a read fails.
				while (((GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					readOk = 0;
					// Matching is on the local name, so any prefix on the child tag is ignored.
					if (StringUtil.StrCmp2(oReader.LocalName, "id"))
					{
						gxTv_SdtGAMtwitterUserSDT_status_Id = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)((nOutParmCount) + 1);
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// The negative count both reports the position of the bad child and ends
						// the loop.
						GXSoapError = (short)(nOutParmCount * -1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Only the element name gets a default here; an empty namespace is not replaced.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMtwitterUserSDT.status";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character [*:nosend] marker skips the root xmlns
			// attribute and has that prefix removed before the child check.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("id", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_status_Id));
			// The id element gets its own xmlns only when the effective namespace is not
			// jalnora.security.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Emits id untrimmed, whereas the XML writer right-trims it.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("id", gxTv_SdtGAMtwitterUserSDT_status_Id, false);
		}
		[SoapElement(ElementName="id")]
		[XmlElement(ElementName="id")]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_status_Id; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_status_Id = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtGAMtwitterUserSDT_status_Id = "";
			sTagName = "";
		}

		#region Declaration
		 protected short readOk;
		 protected short nOutParmCount;
		 protected string gxTv_SdtGAMtwitterUserSDT_status_Id;
		 protected string sTagName;
		#endregion
	}

	#region Rest interface 
	/// <summary>
	/// Data contract wrapper exposing the same name and namespace as the XML root.
	/// </summary>
	[DataContract(Name = @"GAMtwitterUserSDT.status", Namespace = "jalnora.security")]
	public class SdtGAMtwitterUserSDT_status_RESTInterface : GxGenericCollectionItem<SdtGAMtwitterUserSDT_status>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMtwitterUserSDT_status_RESTInterface() : base()
		{	
		}

		public SdtGAMtwitterUserSDT_status_RESTInterface( SdtGAMtwitterUserSDT_status psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// Right-trims on read and stores setter input unchanged.
		/// </summary>
		[DataMember(Name="id", Order=0)]
		public  string gxTpr_Id 
		{ 
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Id);
			}
			set {
				sdt.gxTpr_Id = value;
			}
		}


		#endregion

		public SdtGAMtwitterUserSDT_status sdt
		{
			get { 
				return (SdtGAMtwitterUserSDT_status)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates an empty wrapped object before members are set during deserialization, so the id
		/// setter has an instance to write to.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMtwitterUserSDT_status() ;
			}
		}
	}
	#endregion
}
