/*
 * Wraps a collection of Sdtgamwslogin_v20GAMWSLoginCusParSDT items and converts it between
 * objects, XML and JSON. The collection field stays null until one of the two item properties,
 * readxml or FromXml supplies it. Null and empty are therefore distinct states, and SetNull,
 * IsNull, ToJSON and writexml respect the difference. XmlSerializer sees the items through
 * gxTpr_Items_GxObjectCollection as repeated Item elements, while gxTpr_Items is the untyped view
 * for other code. readxml and writexml hand the items to the collection's own readxmlcollection
 * and writexmlcollection.
 */
using System;
using System.Collections ;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="gamwslogin_v20GAMWSLoginInSDT.CustomParameters")]
	[XmlType(TypeName="gamwslogin_v20GAMWSLoginInSDT.CustomParameters" , Namespace="GAM" )]
	[XmlInclude(typeof(Sdtgamwslogin_v20GAMWSLoginCusParSDT))]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters : GxUserType
	{
		/// <summary>
		/// Does not call initialize and leaves context unset, so collections created lazily later
		/// receive that unset context.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters( )
		{
		}

		public Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// Uses the same kind of lazily created, never filled shared table as the item class, so
		/// lookups return null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{				
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState,
													string name, string sNameSpace)
		{ 
			// Serializes through XmlSerializer with the given namespace as the default, and
			// includeHeader decides whether the XML declaration is written.
			System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			XmlWriterSettings wSettings = new XmlWriterSettings();
			wSettings.OmitXmlDeclaration = !includeHeader;

			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, wSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add( string.Empty, sNameSpace );
			xmlserializer.Serialize(writer, this, ns);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader reader = new System.IO.StreamReader(ms);
			string result = reader.ReadToEnd();
			ms.Close();
			return result; 
		}       

		public override void FromXml(string s, string name)
		{
			// Blank input leaves the current items as they are.
			if (s.Trim().Length == 0)
				return;

			XmlSerializer xmlserializer = new XmlSerializer(GetType(),"GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			XmlReaderSettings rSettings = new XmlReaderSettings();
			rSettings.DtdProcessing = DtdProcessing.Prohibit;
			rSettings.XmlResolver = null;
			Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters sdt;
			sdt = (Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters)(xmlserializer.Deserialize(XmlReader.Create(sr, rSettings)));
			sr.Close();
			Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters obj = this;
			// The setter stores the deserialized collection itself, so this object adopts it
			// instead of copying items into its own collection.
			obj.gxTpr_Items = sdt.gxTpr_Items;		
		}

		#region Json
		public override void ToJSON()
		{
			ToJSON(true);
			return;
		}

		public override void ToJSON(bool includeState)
		{		
			// A null collection leaves Items out of the JSON entirely, while an empty collection
			// is still added.
			if (gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items != null)
			{
				AddObjectProperty("Items", gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items, false);
			}
		
			return;
		}
		#endregion

		#region GetSetter
		/// <summary>
		/// With XmlElement on a collection, XmlSerializer writes each item as a sibling Item
		/// element with no wrapper, typed as the item class. Reading through this getter creates
		/// the collection when it is missing.
		/// </summary>
		[XmlElement(ElementName="Item", Namespace="GAM", Type=typeof(Sdtgamwslogin_v20GAMWSLoginCusParSDT))]
		[SoapElement(ElementName="Item")]
		public GxObjectCollection gxTpr_Items_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = new GxObjectCollection( context, "GAMWSLoginCusParSDT", "", "Sdtgamwslogin_v20GAMWSLoginCusParSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items;
			}
			set {
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = new GxObjectCollection( context, "GAMWSLoginCusParSDT", "", "Sdtgamwslogin_v20GAMWSLoginCusParSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = (GxObjectCollection)value;
			}
		}

		/// <summary>
		/// Excluded from XML serialization so only the typed property above is written. Its getter
		/// also creates the collection on first use, so merely reading it makes IsNull return
		/// false.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Items
		{
			get {
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = new GxObjectCollection( context, "GAMWSLoginCusParSDT", "", "Sdtgamwslogin_v20GAMWSLoginCusParSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items;
			}
			set {
				gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = value;
			}
		}

		/// <summary>
		/// Setting the field to null makes ToJSON omit Items and makes writexml write only the
		/// empty wrapper element.
		/// </summary>
		public void gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items_SetNull( )
		{
			gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = null;
			return;
		}

		public bool gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items_IsNull( )
		{
			if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items == null )
			{
				return true ;
			}
			return false ;
		}
		#endregion

		public void initialize( )
		{
			sTagName = "";
		}

		#region Declaration

		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;

		/// <summary>
		/// Starts null and is created on demand by the getters and by readxml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgamwslogin_v20GAMWSLoginCusParSDT ))]	
		protected IGxCollection gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items=null ;
		#endregion

		#region Extra code		
		#endregion
		#region Compatible
		#region PublicDataMembers
		#endregion
		#region PublicMethods
		#region ReadWrite
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				// An existing collection is emptied first, so reading into a reused instance
				// replaces its items instead of appending to them.
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items != null)
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items.ClearCollection();
				}
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Only the local name is checked here, with no namespace test. The collection
					// itself then reads the items and returns the code that continues or stops the
					// loop.
					if ( StringUtil.StrCmp(oReader.LocalName, "Item") == 0 )
					{
						if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items == null )
						{
							GxObjectCollection goc = new GxObjectCollection( context, "GAMWSLoginCusParSDT", "", "Sdtgamwslogin_v20GAMWSLoginCusParSDT", "Jalnora.Security.API.MySQL");
							gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items = goc;
						}
						GXSoapError = gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items.readxmlcollection(oReader, "", "Item");
						if (GXSoapError > 0 ) readOk = 1;
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// Any element other than Item ends the read with minus the pass count, after
					// the tag name and the raw XML are added to the context's error text.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + this.sTagName + StringUtil.NewLine();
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

		public  override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// Only the name has a default here; the namespace is used exactly as passed.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
				sName = "gamwslogin_v20GAMWSLoginInSDT.CustomParameters";
			oWriter.WriteStartElement(sName);

			// Handles the [*:nosend] marker the same way as the item class: no xmlns attribute is
			// written and the marker is stripped.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// A null collection writes just the empty wrapper element.
			if ( gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items != null)
			{
				String sNameSpace1;
				// When the wrapper is already in GAM, the items get GAM with the [*:nosend]
				// prefix, which the item class's writexml strips without writing an xmlns
				// attribute. Otherwise they get plain GAM and declare it themselves.
				if (StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 =  "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 =  "GAM";
				}
				gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items.writexmlcollection(oWriter, "", sNameSpace1, "Item", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		#endregion
		#endregion
		#endregion

		#region Nested Classes
		/// <summary>
		/// Adds no members to the item class and only gives it a second name.
		/// </summary>
		public class gxTv_Sdtgamwslogin_v20GAMWSLoginInSDT_CustomParameters_Items_Sdtgamwslogin_v20GAMWSLoginCusParSDT_80compatibility:Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginCusParSDT {}
		#endregion
	}
}
