/*
 * Holds a Type string and an optional list of string Values, and turns them into XML or JSON and
 * back. The framework XmlSerializer handles ToXml and FromXml through the attributed gxTpr_
 * properties. readxml and writexml step through the GeneXus reader and writer by hand. The Values
 * field starts out null, is created lazily by its getters and by readxml, and is skipped by
 * writexml and ToJSON while it is null. Read failures are reported by appending text to the
 * context's sSOAPErrMsg.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Security.Principal;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using VeltaZa.Helpers;
using System.ServiceModel;
using Gams.Providers;
using VeltaZa.Web;
namespace GXplorer.Services
{
	#region Datacontracts

	[XmlSerializerFormat]
	[XmlRoot(ElementName="gxpl_Field.Filter")]
	[XmlType(TypeName="gxpl_Field.Filter" , Namespace="GXplorerServices" )]
	[Serializable]
	public class Sdtgxpl_Field_Filter : GxUserType
	{
		/// <summary>
		/// Parameterless constructor that XmlSerializer needs to build instances. It empties Type
		/// but does not set context and leaves Values null.
		/// </summary>
		public Sdtgxpl_Field_Filter( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Field_Filter_Type = "";
		}

		/// <summary>
		/// The context is stored first because readxml reports failures through it. initialize then
		/// sets the string fields to empty.
		/// </summary>
		public Sdtgxpl_Field_Filter(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is created lazily and serves every instance. Nothing in the shown
		/// code puts entries into it.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// A missing key in a Hashtable yields null, so every JsonMap lookup here returns null.
			return (string)mapper[value]; ;
		}

		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes into memory with sNameSpace as the default namespace and no element prefix. The
		/// XML declaration is left out unless includeHeader is true.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String xml;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter xmlWriter = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, ns);
			// The stream must be moved back to its start before reading; otherwise ReadToEnd would
			// return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			xml = reader.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Whitespace-only input is ignored. Other input is parsed into a separate instance in the
		/// GXplorerServices namespace, and only its Type and Values are copied, so this object's
		/// context and reader state are kept.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return ;
			Sdtgxpl_Field_Filter obj ;
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader reader = new StringReader(s);
			obj = (Sdtgxpl_Field_Filter)deserializer.Deserialize(reader);
			reader.Close();
			Sdtgxpl_Field_Filter sdt = this;
			sdt.gxTpr_Type = obj.gxTpr_Type;
			sdt.gxTpr_Values = obj.gxTpr_Values;
		}

		/// <summary>
		/// A simple element returns 1 without reading its children. The loop ends when a read
		/// returns zero or less, or when the reader reaches a node with the starting tag's name and
		/// the NodeType test fails. A pass that recognises neither Type nor Values logs the raw XML
		/// to context.sSOAPErrMsg and returns minus the pass number; a bad element on the first
		/// pass returns -1.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( (GXSoapError > 0) && ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) )
				{
					readOk = 0;
					// These two tests are independent. Once Type has been read the reader points
					// at the next node, which the Values test can match in the same pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						gxTv_Sdtgxpl_Field_Filter_Type = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Values") )
					{
						if ( gxTv_Sdtgxpl_Field_Filter_Values == null )
						{
							// The collection is created before any data is read, so a Values
							// element that is simple still ends up as an empty collection rather
							// than null.
							gxTv_Sdtgxpl_Field_Filter_Values = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Field_Filter_Values.readxmlcollection(oReader, "Values", "Value");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( );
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
		/// Type is always written, and Values only when non-null. If sNameSpace starts with the
		/// ten-character marker [*:nosend], no xmlns attribute is written on the start element and
		/// the marker is cut off before the comparisons below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			String sNameSpace1;
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "gxpl_Field.Filter";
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
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_Sdtgxpl_Field_Filter_Type));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if (gxTv_Sdtgxpl_Field_Filter_Values != null)
			{
				// If the namespace is already GXplorerServices, the collection gets the marked
				// form that this method itself treats as "write no xmlns"; otherwise it gets the
				// plain name.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Field_Filter_Values.writexmlcollection(oWriter, "Values", sNameSpace1, "Value", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// An empty Type is still emitted. Values is added only when the field is non-null, so JSON
		/// output tells a null collection apart from an empty one.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Type", gxTv_Sdtgxpl_Field_Filter_Type, false);

			if (gxTv_Sdtgxpl_Field_Filter_Values != null)
			{
				AddObjectProperty("Values", gxTv_Sdtgxpl_Field_Filter_Values, false);
			}
		}

		#endregion

		#region GeneXus properties

		[SoapElement(ElementName="Type")]
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type
		{
			get {
				return  gxTv_Sdtgxpl_Field_Filter_Type ;
			}

			set {
				gxTv_Sdtgxpl_Field_Filter_Type = (string)(value);
			}
		}

		/// <summary>
		/// Property used by XmlSerializer for Values. Its getter creates an empty collection on
		/// demand and casts the field, which throws InvalidCastException if a different
		/// IGxCollection type was stored through gxTpr_Values.
		/// </summary>
		[SoapElement(ElementName="Values")]
		[XmlArray(ElementName="Values")]
		[XmlArrayItemAttribute(ElementName="Value", IsNullable=false , Type= typeof(string) )]
		public GxSimpleCollection gxTpr_Values_GxSimpleCollection
		{
			get { 
				if ( gxTv_Sdtgxpl_Field_Filter_Values == null )
				{
					gxTv_Sdtgxpl_Field_Filter_Values = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Field_Filter_Values; 
			}
			set { 
				if ( gxTv_Sdtgxpl_Field_Filter_Values == null )
				{
					gxTv_Sdtgxpl_Field_Filter_Values = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Field_Filter_Values = value;
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Values
		{
			// Any read creates an empty collection, which turns _IsNull to false.
			get { 
				if ( gxTv_Sdtgxpl_Field_Filter_Values == null )
				{
					gxTv_Sdtgxpl_Field_Filter_Values = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Field_Filter_Values;
			}
			set {
				gxTv_Sdtgxpl_Field_Filter_Values = value;
			}
		}

		/// <summary>
		/// Once the field is null, writexml and ToJSON leave out Values until it is set or read
		/// again.
		/// </summary>
		public void gxTv_Sdtgxpl_Field_Filter_Values_SetNull()
		{
			gxTv_Sdtgxpl_Field_Filter_Values = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_Field_Filter_Values_IsNull()
		{
			if (gxTv_Sdtgxpl_Field_Filter_Values == null)
			{
				return true;
			}
			return false ;
		}

		#endregion

		/// <summary>
		/// Only the string fields are reset; Values stays null.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_Field_Filter_Type = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// Working state for readxml: readOk records whether the current pass matched,
		/// nOutParmCount numbers the passes, and sTagName is the element name the loop stops at.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgxpl_Field_Filter_Type ;
		[ObjectCollection(ItemType=typeof( string ))]
		protected IGxCollection gxTv_Sdtgxpl_Field_Filter_Values=null ;
		protected string sTagName;
		#endregion
	}
	#endregion
}
