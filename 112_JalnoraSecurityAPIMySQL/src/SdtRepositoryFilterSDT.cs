/*
 * Defines a repository filter carrying an Id, a GUID, a Name, a NameSpace and the paging values
 * Start and Limit. It converts the filter between in-memory form, XML and JSON, and adds a REST
 * data-contract wrapper over it. ToXml/FromXml go through the framework XmlSerializer, while
 * readxml/writexml walk a GeneXus reader or writer and log read failures to the context's SOAP
 * error text. The REST wrapper reads and writes through to the wrapped filter, sending Id as text
 * and Start and Limit as nullable numbers. Strings start as empty strings from either constructor,
 * and the integers start at 0.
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
	[XmlRoot(ElementName="RepositoryFilterSDT")]
	[XmlType(TypeName="RepositoryFilterSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtRepositoryFilterSDT : GxUserType
	{
		public SdtRepositoryFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositoryFilterSDT_Guid = "";
			gxTv_SdtRepositoryFilterSDT_Name = "";
			gxTv_SdtRepositoryFilterSDT_Namespace = "";
		}

		public SdtRepositoryFilterSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		#region Json
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// Returns null for every name, because the map starts empty and this class never fills
			// it.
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
			ns.Add("",sNameSpace);
			xs.Serialize(tw, this, ns );
			// Rewinds the stream before reading it back as text, so the reader starts at the
			// beginning.
			ms.Seek(0,System.IO.SeekOrigin.Begin);

			StreamReader sr = new StreamReader(ms);
			xml = sr.ReadToEnd();
			ms.Close();
			
			return xml;
		}


		public override void FromXml(string s, string name)
		{
			// Blank input returns with all fields unchanged; a null string throws from Trim.
			if ( s.Trim().Length == 0 )
				return;
			SdtRepositoryFilterSDT op;
			XmlSerializer xs = new XmlSerializer(this.GetType(),"jalnora.security");
			StringReader sr = new StringReader(s);
			op = ( SdtRepositoryFilterSDT) xs.Deserialize(sr);
			sr.Close();
			SdtRepositoryFilterSDT obj;
			// Deserializes into a temporary and copies all six fields onto this instance, so the
			// caller's reference keeps its identity.
			obj = this; 
			obj.gxTpr_Id = op.gxTpr_Id ;
			obj.gxTpr_Guid = op.gxTpr_Guid ;
			obj.gxTpr_Name = op.gxTpr_Name ;
			obj.gxTpr_Namespace = op.gxTpr_Namespace ;
			obj.gxTpr_Start = op.gxTpr_Start ;
			obj.gxTpr_Limit = op.gxTpr_Limit ;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short output = 1;
			sTagName = oReader.Name;

			if ( oReader.IsSimple == 0 )
			{
				output = oReader.Read();
				nOutParmCount = 0;
				// Continues until the reader is back on a node named like the opening tag that is
				// not of type 1, or until a Read or an error makes output non-positive.
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && output > 0)
				{
					readOk=(short)(0);
					// The six checks are separate ifs, not else-ifs. After a matched field's Read
					// advances the reader, the later checks test the new node in the same pass.
					// Children in declared order can therefore be consumed together, while
					// nOutParmCount rises only once per pass.
					if ( StringUtil.StrCmp2( oReader.LocalName, "Id") )
					{
						// Numbers are parsed with "." as the decimal separator and then cast to
						// int.
						gxTv_SdtRepositoryFilterSDT_Id = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "GUID") )
					{
						gxTv_SdtRepositoryFilterSDT_Guid = (string)(oReader.Value);
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
					{
						gxTv_SdtRepositoryFilterSDT_Name = (string)(oReader.Value);
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtRepositoryFilterSDT_Namespace = (string)(oReader.Value);
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Start") )
					{
						gxTv_SdtRepositoryFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Limit") )
					{
						gxTv_SdtRepositoryFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( output >= 0 )
						{
							readOk = 1;
						}
						output = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// readOk stays 0 only when no check matched in this pass. The raw XML is then
					// appended to the error text, and output becomes the negated pass count, e.g.
					// -3 on the third pass, which ends the loop.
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
				sName = "RepositoryFilterSDT";
			}
			if  (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// The "[*:nosend]" prefix suppresses the root xmlns attribute and is cut off by
			// removing its 10 characters, leaving the real namespace for the per-child checks
			// below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Id uses width 9, and Start and Limit use width 6, each with no decimals and trimmed,
			// so an Id of 42 is written as "42".
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryFilterSDT_Id), 9, 0)));
			// Each child is written with an explicit xmlns whenever the effective namespace
			// differs from jalnora.security, so children stay in that namespace under a foreign
			// root.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// String fields are written with trailing blanks removed.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryFilterSDT_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtRepositoryFilterSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtRepositoryFilterSDT_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryFilterSDT_Start), 6, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryFilterSDT_Limit), 6, 0)));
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
			// JSON uses the same names as the XML elements, but strings are added untrimmed and
			// includeState is not consulted.
			AddObjectProperty("Id", gxTv_SdtRepositoryFilterSDT_Id, false);
			AddObjectProperty("GUID", gxTv_SdtRepositoryFilterSDT_Guid, false);

			AddObjectProperty("Name", gxTv_SdtRepositoryFilterSDT_Name, false);

			AddObjectProperty("NameSpace", gxTv_SdtRepositoryFilterSDT_Namespace, false);

			AddObjectProperty("Start", gxTv_SdtRepositoryFilterSDT_Start, false);

			AddObjectProperty("Limit", gxTv_SdtRepositoryFilterSDT_Limit, false);
		}

		[SoapElement(ElementName="Id")]
		[XmlElement(ElementName="Id")]
		public int gxTpr_Id
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Id; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Id = (int)(value);
			}
		}

		[XmlElement(ElementName="GUID")]
		[SoapElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Guid; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Guid = (string)(value);
			}
		}

		[XmlElement(ElementName="Name")]
		[SoapElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Name; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Name = (string)(value);
			}
		}

		[SoapElement(ElementName="NameSpace")]
		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Namespace; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Namespace = (string)(value);
			}
		}

		[SoapElement(ElementName="Start")]
		[XmlElement(ElementName="Start")]
		public int gxTpr_Start
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Start; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Start = (int)(value);
			}
		}

		[SoapElement(ElementName="Limit")]
		[XmlElement(ElementName="Limit")]
		public int gxTpr_Limit
		{
			get {
				return gxTv_SdtRepositoryFilterSDT_Limit; 
			}
			set {
				gxTv_SdtRepositoryFilterSDT_Limit = (int)(value);
			}
		}

		public void  initialize( )
		{
			// Resets only the strings and the tag name; the integer fields are not touched.
			gxTv_SdtRepositoryFilterSDT_Guid = "";
			gxTv_SdtRepositoryFilterSDT_Name = "";
			gxTv_SdtRepositoryFilterSDT_Namespace = "";
			sTagName = "";
			return  ;
		}


		#endregion

		#region Declaration
		/// <summary>
		/// Scratch values for readxml: readOk flags whether the current pass matched a field, and
		/// nOutParmCount counts passes for the negative error code.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtRepositoryFilterSDT_Id;
		protected int gxTv_SdtRepositoryFilterSDT_Start;
		protected int gxTv_SdtRepositoryFilterSDT_Limit;
		protected string gxTv_SdtRepositoryFilterSDT_Guid;
		protected string gxTv_SdtRepositoryFilterSDT_Name;
		protected string gxTv_SdtRepositoryFilterSDT_Namespace;
		/// <summary>
		/// Name of the element readxml started on, used to recognise its closing node.
		/// </summary>
		protected string sTagName;
		#endregion
	}
	[DataContractAttribute(Name = "RepositoryFilterSDT", Namespace = "jalnora.security")]
	public class SdtRepositoryFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryFilterSDT_RESTInterface() : base()
		{	
		}

		public SdtRepositoryFilterSDT_RESTInterface( SdtRepositoryFilterSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember( Name = "Id", Order = 0 )]
		public string gxTpr_Id
		{
			get { 
				// Id travels as text: Str pads it to 9 characters and LTrim removes the padding,
				// so 42 becomes "42". The setter parses the text back with "." as the decimal
				// separator.
				return StringUtil.LTrim( StringUtil.Str(sdt.gxTpr_Id, 9, 0));
			}

			set { 
				sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "GUID", Order = 1 )]
		public string gxTpr_Guid
		{
			get { 
				// Strings are returned with trailing blanks trimmed.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}

			set { 
				sdt.gxTpr_Guid = (string)(value);
			}
		}

		[DataMember( Name = "Name", Order = 2 )]
		public string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				sdt.gxTpr_Name = (string)(value);
			}
		}

		[DataMember( Name = "NameSpace", Order = 3 )]
		public string gxTpr_Namespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Namespace);
			}

			set { 
				sdt.gxTpr_Namespace = (string)(value);
			}
		}

		[DataMember( Name = "Start", Order = 4 )]
		public Nullable<int> gxTpr_Start
		{
			get { 
				return sdt.gxTpr_Start;
			}

			set { 
				// A null from the client stores 0, so a missing Start cannot be told apart from an
				// explicit 0. Limit behaves the same way.
				sdt.gxTpr_Start = (int)value.GetValueOrDefault();
			}
		}

		[DataMember( Name = "Limit", Order = 5 )]
		public Nullable<int> gxTpr_Limit
		{
			get { 
				return sdt.gxTpr_Limit;
			}

			set { 
				sdt.gxTpr_Limit = (int)value.GetValueOrDefault();
			}
		}


		#endregion

		#region Rest Properties
		public SdtRepositoryFilterSDT sdt
		{
			get { 
				return (SdtRepositoryFilterSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		#endregion

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Creates the filter before deserialization fills members, since DataContract
			// deserialization runs no constructor and every setter writes through sdt.
			if ( sdt == null )
			{
				sdt = new SdtRepositoryFilterSDT() ;
			}
		}
	}
}
