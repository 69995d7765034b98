/*
 * Carries a login request made of a login name, a password and an optional list of custom
 * parameter items, and converts it to and from XML and JSON. SdtGAMWS_v20LoginInSDT keeps the
 * values in protected fields and has two XML paths. ToXml and FromXml go through XmlSerializer,
 * driven by the member attributes. readxml and writexml walk the elements by hand through the
 * framework reader and writer. The custom parameter collection stays null until a getter or
 * readxml creates it, and writexml and ToJSON emit it only when it exists.
 * SdtGAMWS_v20LoginInSDT_RESTInterface wraps one instance for data-contract serialization and
 * forwards each member to it.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.XML;
using GeneXus.Search;
namespace Jalnora.Security.API.MySQL {
	[XmlRoot(ElementName="GAMWS_v20LoginInSDT")]
	[XmlType(TypeName="GAMWS_v20LoginInSDT" , Namespace="GAM" )]
	[XmlInclude(typeof(SdtGAMWS_v20LoginCusParSDT))]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMWS_v20LoginInSDT : GxUserType
	{
		/// <summary>
		/// Does not assign context, so a collection that a getter creates later is built with
		/// whatever context the base type holds at that moment.
		/// </summary>
		public SdtGAMWS_v20LoginInSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v20LoginInSDT_Login = "";
			gxTv_SdtGAMWS_v20LoginInSDT_Password = "";
		}

		/// <summary>
		/// Keeps the context for the lazily created collection and for readxml, which appends parse
		/// errors to its sSOAPErrMsg.
		/// </summary>
		public SdtGAMWS_v20LoginInSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Shared by all instances and only ever created empty, so JsonMap returns null for every
		/// key.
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
		/// Serializes the whole object with XmlSerializer and binds the default prefix to
		/// sNameSpace. When includeHeader is false the XML declaration is left out.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String S;
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(ms, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader }  );
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xs.Serialize(xw, this, ns);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(ms);
			S = sr.ReadToEnd();
			ms.Close();
			return S;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. Otherwise a fresh instance
		/// is deserialized with the namespace fixed at GAM, and its three properties are copied
		/// over. Reading gxTpr_Customparameters on that instance creates an empty collection when
		/// the XML had none, so the collection is non-null afterwards.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length==0) return;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			SdtGAMWS_v20LoginInSDT obj = (SdtGAMWS_v20LoginInSDT)xs.Deserialize(sr);
			sr.Close();
			this.gxTpr_Login = obj.gxTpr_Login;
			this.gxTpr_Password = obj.gxTpr_Password;
			this.gxTpr_Customparameters = obj.gxTpr_Customparameters;
		}

		/// <summary>
		/// Reads the children of the current element until its end tag. It returns a positive value
		/// on success and a negative pass count on failure; a self-closing element returns 1 and
		/// changes nothing.
		/// </summary>
		public override Int16 readxml(GXXMLReader oReader, string sName)
		{
			Int16 gxcookieaux = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				gxcookieaux = oReader.Read();
				nOutParmCount = 0;
				// The three name checks run one after another in the same pass, and each matched
				// branch advances the reader. Consecutive known elements can therefore be consumed
				// in a single iteration.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxcookieaux > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Login") )
					{
						gxTv_SdtGAMWS_v20LoginInSDT_Login = oReader.Value;
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Password") )
					{
						gxTv_SdtGAMWS_v20LoginInSDT_Password = oReader.Value;
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CustomParameters") )
					{
						// Creates the collection the first time the element is seen, so even an
						// empty CustomParameters element leaves a non-null, empty list.
						if ( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters == null )
						{
							gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = new GxObjectCollection(context, "GAMWS_v20LoginCusParSDT", "GAM", "SdtGAMWS_v20LoginCusParSDT", "Jalnora.Security.API.MySQL");
						}
						// A self-closing element has no items, so the collection reader is skipped
						// and only the outer Read advances past it.
						if ( oReader.IsSimple == 0 )
						{
							gxcookieaux = gxTv_SdtGAMWS_v20LoginInSDT_Customparameters.readxmlcollection(oReader, "CustomParameters", "Item");
						}
						if ( gxcookieaux > 0 )
						{
							readOk = 1;
						}
						gxcookieaux = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known element matched in this pass. The tag name and the raw XML are
					// appended to the context error text, and the result becomes minus the pass
					// count, which ends the loop. For example, an unknown element met on the third
					// pass returns -3.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						gxcookieaux = (short)(nOutParmCount*-1); ;
					}
				}
			}
			return gxcookieaux ;
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes the element by hand. A namespace that starts with the ten-character marker
		/// [*:nosend] suppresses the xmlns attribute and is then stripped, so [*:nosend]GAM (13
		/// characters) becomes GAM, its right 3 characters.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWS_v20LoginInSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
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
			// Values are right-trimmed before they are written.
			oWriter.WriteElement("Login", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginInSDT_Login));
			// When the surrounding namespace is not GAM, an xmlns attribute of GAM is written
			// after the element just emitted.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Password", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginInSDT_Password));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if ( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters != null )
			{
				string sNameSpace1;
				// When the parent is already in GAM, the marker prefix is passed to the items so
				// they do not repeat the declaration.
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginInSDT_Customparameters.writexmlcollection(oWriter, "CustomParameters", sNameSpace1, "Item", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Login and Password are always added, and CustomParameters only when the collection
		/// exists. Merely reading gxTpr_Customparameters beforehand makes an empty list appear.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Login", gxTv_SdtGAMWS_v20LoginInSDT_Login, false);

			AddObjectProperty("Password", gxTv_SdtGAMWS_v20LoginInSDT_Password, false);

			if (gxTv_SdtGAMWS_v20LoginInSDT_Customparameters != null)
			{
				AddObjectProperty("CustomParameters", gxTv_SdtGAMWS_v20LoginInSDT_Customparameters, false);
			}
		}

		[SoapElement(ElementName="Login")]
		[XmlElement(ElementName="Login")]
		public string gxTpr_Login
		{
			get {
				return gxTv_SdtGAMWS_v20LoginInSDT_Login; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginInSDT_Login = (string)(value);
			}
		}

		[SoapElement(ElementName="Password")]
		[XmlElement(ElementName="Password")]
		public string gxTpr_Password
		{
			get {
				return gxTv_SdtGAMWS_v20LoginInSDT_Password; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginInSDT_Password = (string)(value);
			}
		}

		/// <summary>
		/// This is the view used by XmlSerializer. Items are accepted under the element name Item
		/// and also under GAMWS_v20LoginCusParSDT through the subclass declared below. The getter
		/// creates the collection when it is missing.
		/// </summary>
		[SoapElement(ElementName="CustomParameters" )]
		[XmlArray(ElementName="CustomParameters"), XmlArrayItemAttribute(Type=typeof(SdtGAMWS_v20LoginCusParSDT ), ElementName="Item", Namespace="GAM", IsNullable=false)]
		[XmlArrayItemAttribute(Type=typeof( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters_SdtGAMWS_v20LoginCusParSDT_80compatibility ), ElementName= "GAMWS_v20LoginCusParSDT", Namespace="GAM", IsNullable=false )]
		public GxObjectCollection gxTpr_Customparameters_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters == null )
					gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = new GxObjectCollection(context, "GAMWS_v20LoginCusParSDT", "GAM", "SdtGAMWS_v20LoginCusParSDT", "Jalnora.Security.API.MySQL");
				return (GxObjectCollection)gxTv_SdtGAMWS_v20LoginInSDT_Customparameters ;
			}
			set {
				if ( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters == null )
					gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = new GxObjectCollection(context, "GAMWS_v20LoginCusParSDT", "GAM", "SdtGAMWS_v20LoginCusParSDT", "Jalnora.Security.API.MySQL");
				gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = value;
			}
		}

		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Customparameters
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginInSDT_Customparameters == null )
					gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = new GxObjectCollection(context, "GAMWS_v20LoginCusParSDT", "GAM", "SdtGAMWS_v20LoginCusParSDT", "Jalnora.Security.API.MySQL");
				return gxTv_SdtGAMWS_v20LoginInSDT_Customparameters ;
			}
			set {
				gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = value;
			}
		}

		public void gxTv_SdtGAMWS_v20LoginInSDT_Customparameters_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = null;
			return  ;
		}

		public bool gxTv_SdtGAMWS_v20LoginInSDT_Customparameters_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginInSDT_Customparameters == null)
			{
				return true ;
			}
			return false ;
		}

		public void initialize( )
		{
			gxTv_SdtGAMWS_v20LoginInSDT_Login = "";
			gxTv_SdtGAMWS_v20LoginInSDT_Password = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Exists only as a distinct type, so the XML attributes can map a second item element name
		/// onto the same item data.
		/// </summary>
		public class gxTv_SdtGAMWS_v20LoginInSDT_Customparameters_SdtGAMWS_v20LoginCusParSDT_80compatibility : SdtGAMWS_v20LoginCusParSDT
		{
			public gxTv_SdtGAMWS_v20LoginInSDT_Customparameters_SdtGAMWS_v20LoginCusParSDT_80compatibility(){}
		}

		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v20LoginInSDT_Login ;
		protected string gxTv_SdtGAMWS_v20LoginInSDT_Password ;
		protected string sTagName ;
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v20LoginCusParSDT ))]
		protected IGxCollection gxTv_SdtGAMWS_v20LoginInSDT_Customparameters = null ;
	}

	/// <summary>
	/// Data-contract wrapper around one SdtGAMWS_v20LoginInSDT. Each member reads and writes the
	/// wrapped instance, and the strings it returns are right-trimmed.
	/// </summary>
	[DataContract(Name="GAMWS_v20LoginInSDT", Namespace="GAM")]
	public class SdtGAMWS_v20LoginInSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginInSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v20LoginInSDT_RESTInterface( ) : base()
		{	
		}

		public SdtGAMWS_v20LoginInSDT_RESTInterface( SdtGAMWS_v20LoginInSDT psdt ) : base(psdt)
		{	
		}

		#region Json
		[DataMember(Name="Login", Order=0)]
		public  string gxTpr_Login
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Login);
			}
			set { 
				 sdt.gxTpr_Login = value;
			}
		}

		[DataMember(Name="Password", Order=1)]
		public  string gxTpr_Password
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Password);
			}
			set { 
				 sdt.gxTpr_Password = value;
			}
		}

		[DataMember(Name="CustomParameters", Order=2)]
		public GxGenericCollection<SdtGAMWS_v20LoginCusParSDT_RESTInterface> gxTpr_Customparameters
		{
			get { 
				// Builds a new wrapper collection on every read, over the wrapped object's list,
				// which the inner getter creates when it is missing.
				return new GxGenericCollection<SdtGAMWS_v20LoginCusParSDT_RESTInterface>(sdt.gxTpr_Customparameters);
			}
			set { 
				// Loads the incoming items into the wrapped object's collection rather than
				// replacing the collection reference.
				value.LoadCollection(sdt.gxTpr_Customparameters);
			}
		}
		#endregion

		public SdtGAMWS_v20LoginInSDT sdt
		{
			get { 
				return (SdtGAMWS_v20LoginInSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Ensures a wrapped instance exists before the member setters write through sdt during
		/// deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v20LoginInSDT() ;
			}
		}
	}
}
