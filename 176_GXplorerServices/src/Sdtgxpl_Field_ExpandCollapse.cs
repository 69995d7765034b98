/*
 * Holds a Type string and an optional list of string Values, and converts them to and from XML and
 * JSON. ToXml and FromXml use the framework XmlSerializer, which works through the attributed
 * gxTpr_ properties. readxml and writexml walk the GeneXus reader and writer one element at a
 * time. Values stays null until a getter, a setter or readxml supplies one, and writexml and
 * ToJSON leave a null Values out of their output. readxml writes its error text to the context's
 * sSOAPErrMsg.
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
	[XmlRoot(ElementName="gxpl_Field.ExpandCollapse")]
	[XmlType(TypeName="gxpl_Field.ExpandCollapse" , Namespace="GXplorerServices" )]
	[Serializable]
	public class Sdtgxpl_Field_ExpandCollapse : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs a parameterless constructor to build instances. This one sets Type
		/// to empty, does not assign context and leaves Values null.
		/// </summary>
		public Sdtgxpl_Field_ExpandCollapse( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_Field_ExpandCollapse_Type = "";
		}

		/// <summary>
		/// Stores the context before anything else, because readxml appends its error text to
		/// context.sSOAPErrMsg. It then resets the fields through initialize.
		/// </summary>
		public Sdtgxpl_Field_ExpandCollapse(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// One table is shared by all instances and is created on the first JsonMap call. The shown
		/// code adds no entries to it.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// Hashtable returns null for a key it does not hold, so with an empty table every name
			// maps to null.
			return (string)mapper[value]; ;
		}

		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Serializes into a MemoryStream with sNameSpace as the default namespace. Mapping the
		/// empty prefix to that namespace keeps the elements unprefixed, and includeHeader false
		/// drops the XML declaration.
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
			// Rewinds the stream so that ReadToEnd starts at the first written byte rather than at
			// the end.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			xml = reader.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. Other input is deserialized
		/// in the GXplorerServices namespace into a new instance, and only Type and Values are
		/// copied over, so this object keeps its own context and tag state.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return ;
			Sdtgxpl_Field_ExpandCollapse obj ;
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "GXplorerServices");
			StringReader reader = new StringReader(s);
			obj = (Sdtgxpl_Field_ExpandCollapse)deserializer.Deserialize(reader);
			reader.Close();
			Sdtgxpl_Field_ExpandCollapse sdt = this;
			sdt.gxTpr_Type = obj.gxTpr_Type;
			sdt.gxTpr_Values = obj.gxTpr_Values;
		}

		/// <summary>
		/// Returns 1 at once when the element is simple. Otherwise it reads child elements until
		/// the reader is back at a node named like the starting tag and the NodeType test fails, or
		/// until a read returns zero or less. Each pass raises nOutParmCount by one. A pass that
		/// matches neither Type nor Values appends the raw XML to context.sSOAPErrMsg and sets the
		/// result to minus the pass count, which ends the loop; an unknown element on the third
		/// pass gives -3.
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
					// The Type and Values checks can both succeed in one pass. After Type is read
					// the reader has moved on, so the next node can still match Values.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						gxTv_Sdtgxpl_Field_ExpandCollapse_Type = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Values") )
					{
						if ( gxTv_Sdtgxpl_Field_ExpandCollapse_Values == null )
						{
							// The collection is created here so that readxmlcollection has a
							// target. A simple Values element skips that call but still leaves an
							// empty, non-null collection.
							gxTv_Sdtgxpl_Field_ExpandCollapse_Values = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Field_ExpandCollapse_Values.readxmlcollection(oReader, "Values", "Value");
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
		/// Writes Type every time and Values only when it is non-null. A namespace that begins with
		/// the ten-character marker [*:nosend] writes no xmlns attribute on the start element and
		/// is then stripped. For example, [*:nosend]GXplorerServices becomes GXplorerServices for
		/// the checks below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			String sNameSpace1;
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "gxpl_Field.ExpandCollapse";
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
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_Sdtgxpl_Field_ExpandCollapse_Type));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if (gxTv_Sdtgxpl_Field_ExpandCollapse_Values != null)
			{
				// When the resolved namespace already is GXplorerServices, the collection gets the
				// marked form, the same marker this method handles above. Otherwise it gets the
				// plain name.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Field_ExpandCollapse_Values.writexmlcollection(oWriter, "Values", sNameSpace1, "Value", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Type is always emitted, even when it is empty. Values is emitted only when non-null, so
		/// a null collection and an empty one produce different JSON.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Type", gxTv_Sdtgxpl_Field_ExpandCollapse_Type, false);

			if (gxTv_Sdtgxpl_Field_ExpandCollapse_Values != null)
			{
				AddObjectProperty("Values", gxTv_Sdtgxpl_Field_ExpandCollapse_Values, false);
			}
		}

		#endregion

		#region GeneXus properties

		[SoapElement(ElementName="Type")]
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type
		{
			get {
				return  gxTv_Sdtgxpl_Field_ExpandCollapse_Type ;
			}

			set {
				gxTv_Sdtgxpl_Field_ExpandCollapse_Type = (string)(value);
			}
		}

		/// <summary>
		/// This is the view of Values that XmlSerializer uses. The getter creates an empty
		/// collection when none exists and casts the field, so an IGxCollection of another type
		/// assigned through gxTpr_Values throws InvalidCastException here.
		/// </summary>
		[SoapElement(ElementName="Values")]
		[XmlArray(ElementName="Values")]
		[XmlArrayItemAttribute(ElementName="Value", IsNullable=false , Type= typeof(string) )]
		public GxSimpleCollection gxTpr_Values_GxSimpleCollection
		{
			get { 
				if ( gxTv_Sdtgxpl_Field_ExpandCollapse_Values == null )
				{
					gxTv_Sdtgxpl_Field_ExpandCollapse_Values = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Field_ExpandCollapse_Values; 
			}
			set { 
				if ( gxTv_Sdtgxpl_Field_ExpandCollapse_Values == null )
				{
					gxTv_Sdtgxpl_Field_ExpandCollapse_Values = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Field_ExpandCollapse_Values = value;
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Values
		{
			// Reading this property creates an empty collection, so after any get the _IsNull
			// method returns false.
			get { 
				if ( gxTv_Sdtgxpl_Field_ExpandCollapse_Values == null )
				{
					gxTv_Sdtgxpl_Field_ExpandCollapse_Values = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Field_ExpandCollapse_Values;
			}
			set {
				gxTv_Sdtgxpl_Field_ExpandCollapse_Values = value;
			}
		}

		/// <summary>
		/// Setting the field to null makes writexml and ToJSON omit Values until a getter or setter
		/// supplies a collection again.
		/// </summary>
		public void gxTv_Sdtgxpl_Field_ExpandCollapse_Values_SetNull()
		{
			gxTv_Sdtgxpl_Field_ExpandCollapse_Values = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_Field_ExpandCollapse_Values_IsNull()
		{
			if (gxTv_Sdtgxpl_Field_ExpandCollapse_Values == null)
			{
				return true;
			}
			return false ;
		}

		#endregion

		/// <summary>
		/// Values is left untouched here, so it stays null until it is first needed.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_Field_ExpandCollapse_Type = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// These fields are working state for readxml. readOk marks whether the current pass
		/// matched a known element, nOutParmCount counts passes, and sTagName holds the starting
		/// element name that the loop stops on.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgxpl_Field_ExpandCollapse_Type ;
		[ObjectCollection(ItemType=typeof( string ))]
		protected IGxCollection gxTv_Sdtgxpl_Field_ExpandCollapse_Values=null ;
		protected string sTagName;
		#endregion
	}
	#endregion
}
