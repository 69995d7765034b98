/*
 * Holds one system parameter record: an id, a value and the bookkeeping fields Mode, Initialized
 * and the two _Z copies. It moves that record between the database layer, XML and JSON. The
 * context constructor calls initialize, which binds the object to a silent transaction found by
 * ClassLoader. Load and GetMessages then go through that transaction via getTransaction. ToXml,
 * FromXml, readxml, writexml and ToJSON serialize the fields, and any variant with an
 * include-state switch leaves out Mode, Initialized and the _Z fields when it is false.
 * SdtSysPar_RESTInterface wraps an instance for DataContract serialization, exposing only the id,
 * the value and a cached hash.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.ServiceModel;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Metadata;
using GeneXus.Search;
using GeneXus.Storage;
using System.Reflection;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="SysPar")]
	[XmlType(TypeName="SysPar" , Namespace="jalnora.security" )]
   [XmlSerializerFormat]
	[Serializable]
	public class SdtSysPar : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Shared by every instance and created on the first JsonMap call; a key with no entry in
		/// the Hashtable maps to null.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Unlike the context constructor, this one neither calls initialize nor binds a
		/// transaction, so it only leaves the string fields empty rather than null.
		/// </summary>
		public SdtSysPar( )
		{
			/* Constructor for serialization */
			gxTv_SdtSysPar_Sysparid = "";
			gxTv_SdtSysPar_Sysparval = "";
			gxTv_SdtSysPar_Mode = "";
			gxTv_SdtSysPar_Sysparid_Z = "";
			gxTv_SdtSysPar_Sysparval_Z = "";
		}

		public SdtSysPar(IGxContext context)
		{
			this.context = context;
			// Must be captured before initialize runs, because initialize passes it to
			// ClassLoader.FindInstance to locate the syspar_bc class.
			constructorCallingAssembly = Assembly.GetCallingAssembly();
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
		/// Hands the id to the bound transaction as a one-element key array, the same shape
		/// GetBCKey declares. Because initialize linked the transaction to this SDT with SetSDT,
		/// the loaded row lands in this object.
		/// </summary>
		public void Load( string AV36SysParId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(string)AV36SysParId});
			return  ;
		}



		/// <summary>
		/// Declares a single key column, SysParId of type string; any key passed to LoadKey must
		/// match this one-element layout.
		/// </summary>
		public override Object[][]GetBCKey( )
		{
         return (Object[][])(new Object[][]{new Object[]{"SysParId", typeof(string)}}) ;
      }

	   /// <summary>
		/// Get all transaction messages and errors
		/// </summary>
		public override IGxCollection GetMessages( )
		{
			// Message indices are read from 1 through ItemCount inclusive, so an empty list gives
			// an empty collection.
			short idx = 1;
			IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			SdtMessages_Message m1;
			IGxSilentTrn trn = getTransaction();
			msglist trnMessages = trn.GetMessages();
			while (idx <= trnMessages.ItemCount )
			{
				m1 =new SdtMessages_Message(context);
				m1.gxTpr_Id = trnMessages.getItemValue(idx);
				m1.gxTpr_Description = trnMessages.getItemText(idx);
				m1.gxTpr_Type = trnMessages.getItemType(idx);
				msgs.Add(m1, 0);
				idx = (short)(idx+1);
			}
			return msgs;
		}

		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "SysPar");
			metadata.Set("BT", "SysPar");
			// The primary key is given as a JSON array inside a string, listing the one key
			// column.
			metadata.Set("PK", "[ \"SysParId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Caches stateless XmlSerializer instances keyed by (type, namespace), since building one
		/// with overrides is costly. The table is synchronized because it is static and shared
		/// across threads.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLVal;
			System.Xml.Serialization.XmlSerializer serializer;
			if (!includeState)
			{
				// These overrides hide Mode, Initialized and both _Z properties, so the stateless
				// XML carries only SysParId and SysParVal.
				System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();
				System.Xml.Serialization.XmlAttributes attributes = new System.Xml.Serialization.XmlAttributes();
				attributes.XmlIgnore = true;
				overrides.Add(GetType(), "gxTpr_Mode", attributes);
				overrides.Add(GetType(), "gxTpr_Initialized", attributes);
				overrides.Add(GetType(), "gxTpr_Sysparid_Z", attributes);
				overrides.Add(GetType(), "gxTpr_Sysparval_Z", attributes);
				serializer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
				// If two threads both see no entry, each builds a serializer and the later store
				// replaces the earlier; either one gives the same output.
				if ( serializer == null )
					statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = serializer = new System.Xml.Serialization.XmlSerializer(GetType(), overrides, new System.Type[] {}, null, sNameSpace);
			}
			else
			{
				// The stateful serializer is not cached and is built anew on every call.
				serializer = new System.Xml.Serialization.XmlSerializer(GetType(), sNameSpace);
			}

			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings sWriterSettings = new System.Xml.XmlWriterSettings();
			sWriterSettings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter smth = System.Xml.XmlWriter.Create(ms, sWriterSettings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// come out without a prefix.
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(smth, this, ns);
			// The stream must be rewound after writing, or ReadToEnd would return an empty string.
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(ms);
			sXMLVal  = sr.ReadToEnd();
			ms.Close();
			return sXMLVal ;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input leaves the object unchanged; a null string throws at
			// Trim.
			if( s.Trim().Length == 0) return ;
         
			SdtSysPar sObj;
			// Deserializes against the fixed "jalnora.security" namespace; the name argument is
			// not used.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(GetType(), "jalnora.security" );
			System.IO.StringReader sr = new System.IO.StringReader(s);
			sObj = (SdtSysPar) (serializer.Deserialize(sr));
			sr.Close();
			SdtSysPar obj = this;
			// Order matters here. Setting gxTpr_Sysparid to a different id forces Mode to "INS"
			// and blanks both _Z fields, and the lines below then restore Mode and _Z from the
			// parsed copy. Moving this line later would lose them.
			obj.gxTpr_Sysparid = sObj.gxTpr_Sysparid;
			obj.gxTpr_Sysparval = sObj.gxTpr_Sysparval;
			obj.gxTpr_Mode = sObj.gxTpr_Mode;
			obj.gxTpr_Initialized = sObj.gxTpr_Initialized;
			obj.gxTpr_Sysparid_Z = sObj.gxTpr_Sysparid_Z;
			obj.gxTpr_Sysparval_Z = sObj.gxTpr_Sysparval_Z;
		}

		/// <summary>
		/// Returns a positive value on success. If an element matches none of the six names, it
		/// returns minus the number of loop passes made so far: an unknown element on the third
		/// pass gives -3. When IsSimple is not 0, nothing is read and 1 is returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Runs until the reader is on a node whose name equals the opening tag and whose
				// NodeType is not 1, or until a read returns a value of 0 or less.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// The checks below run in sequence, so elements appearing in this order can
					// all be consumed in a single pass. readOk records whether any of them
					// matched.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "SysParId") )
					{
						gxTv_SdtSysPar_Sysparid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SysParVal") )
					{
						gxTv_SdtSysPar_Sysparval = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtSysPar_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						// Parsed with "." as the decimal separator and then cast to short.
						gxTv_SdtSysPar_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SysParId_Z") )
					{
						gxTv_SdtSysPar_Sysparid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SysParVal_Z") )
					{
						gxTv_SdtSysPar_Sysparval_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank name or namespace falls back to "SysPar" and "jalnora.security".
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "SysPar";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with "[*:nosend]" writes no xmlns on the root. The 10-character
			// prefix is then dropped, so "[*:nosend]jalnora.security" also gives children no
			// xmlns of their own.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("SysParId", StringUtil.RTrim( gxTv_SdtSysPar_Sysparid));
			// When the effective namespace differs from "jalnora.security", each child is followed
			// by an xmlns attribute naming "jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SysParVal", StringUtil.RTrim( gxTv_SdtSysPar_Sysparval));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if (sIncludeState)
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtSysPar_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Formatted with width 4 and no decimals, then trimmed, so 1 is written as "1".
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSysPar_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("SysParId_Z", StringUtil.RTrim( gxTv_SdtSysPar_Sysparid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("SysParVal_Z", StringUtil.RTrim( gxTv_SdtSysPar_Sysparval_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// Defaults to including state, matching the four-argument writexml default.
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("SysParId", gxTv_SdtSysPar_Sysparid, false);

			AddObjectProperty("SysParVal", gxTv_SdtSysPar_Sysparval, false);

			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtSysPar_Mode, false);


				AddObjectProperty("Initialized", gxTv_SdtSysPar_Initialized, false);


				AddObjectProperty("SysParId_Z", gxTv_SdtSysPar_Sysparid_Z, false);


				AddObjectProperty("SysParVal_Z", gxTv_SdtSysPar_Sysparval_Z, false);
			}
			return;
		}



		[SoapElement(ElementName="SysParId" )]
		[XmlElement(ElementName="SysParId"   )]
		public string gxTpr_Sysparid
		{
			get {
				return gxTv_SdtSysPar_Sysparid;
			}

			set {
				// Assigning a different id marks the record as new: Mode becomes "INS" and both _Z
				// copies are blanked. Assigning the same id, for example "A" over "A", leaves Mode
				// and _Z untouched.
				if (StringUtil.StrCmp(gxTv_SdtSysPar_Sysparid, value) != 0)
				{
					gxTv_SdtSysPar_Mode = "INS";
					this.gxTv_SdtSysPar_Sysparid_Z_SetNull( );
					this.gxTv_SdtSysPar_Sysparval_Z_SetNull( );
				}
				gxTv_SdtSysPar_Sysparid = value;
			}

		}

		[SoapElement(ElementName="SysParVal" )]
		[XmlElement(ElementName="SysParVal"   )]
		public string gxTpr_Sysparval
		{
			get {
				return gxTv_SdtSysPar_Sysparval;
			}

			set {
				// Unlike the id setter, changing the value does not affect Mode or the _Z copies.
				gxTv_SdtSysPar_Sysparval = value;
			}

		}

		[SoapElement(ElementName="Mode" )]
		[XmlElement(ElementName="Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtSysPar_Mode;
			}

			set {
				gxTv_SdtSysPar_Mode = value;
			}

		}

		public void gxTv_SdtSysPar_Mode_SetNull( )
		{
			gxTv_SdtSysPar_Mode = "";
			return  ;
		}

		public bool gxTv_SdtSysPar_Mode_IsNull( )
		{
			// Always false; SetNull stores an empty string rather than a null, so there is no null
			// state to report.
			return false ;
		}

		[SoapElement(ElementName="Initialized" )]
		[XmlElement(ElementName="Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtSysPar_Initialized;
			}

			set {
				gxTv_SdtSysPar_Initialized = (short)(value);
			}

		}

		public void gxTv_SdtSysPar_Initialized_SetNull( )
		{
			gxTv_SdtSysPar_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtSysPar_Initialized_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="SysParId_Z" )]
		[XmlElement(ElementName="SysParId_Z"   )]
		public string gxTpr_Sysparid_Z
		{
			get {
				return gxTv_SdtSysPar_Sysparid_Z;
			}

			set {
				gxTv_SdtSysPar_Sysparid_Z = value;
			}

		}

		public void gxTv_SdtSysPar_Sysparid_Z_SetNull( )
		{
			gxTv_SdtSysPar_Sysparid_Z = "";
			return  ;
		}

		public bool gxTv_SdtSysPar_Sysparid_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="SysParVal_Z" )]
		[XmlElement(ElementName="SysParVal_Z"   )]
		public string gxTpr_Sysparval_Z
		{
			get {
				return gxTv_SdtSysPar_Sysparval_Z;
			}

			set {
				gxTv_SdtSysPar_Sysparval_Z = value;
			}

		}

		public void gxTv_SdtSysPar_Sysparval_Z_SetNull( )
		{
			gxTv_SdtSysPar_Sysparval_Z = "";
			return  ;
		}

		public bool gxTv_SdtSysPar_Sysparval_Z_IsNull( )
		{
			return false ;
		}



		/// <summary>
		/// Resets the string fields, locates syspar_bc with this object's context, and links it to
		/// this SDT in insert mode. Requires context and constructorCallingAssembly to be set
		/// first, which the context constructor does. gxTv_SdtSysPar_Initialized is not reset here.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSysPar_Sysparid = "";
			gxTv_SdtSysPar_Sysparval = "";
			gxTv_SdtSysPar_Mode = "";
			gxTv_SdtSysPar_Sysparid_Z = "";
			gxTv_SdtSysPar_Sysparval_Z = "";
			sTagName = "";
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "syspar",  "Jalnora.Security.API.MySQL.syspar_bc", new Object[] {context }, constructorCallingAssembly);;
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj);
			obj.SetMode("INS");
			return  ;
		}

		#region Instance Auxiliar Variable
		/// <summary>
		/// A short written and read as a number in XML and JSON, and excluded from stateless
		/// output.
		/// </summary>
		private short gxTv_SdtSysPar_Initialized  ;
		/// <summary>
		/// readOk and nOutParmCount are scratch state for readxml only and are reset each time it
		/// parses an element body.
		/// </summary>
		private short readOk;
		private short nOutParmCount;
		private string gxTv_SdtSysPar_Sysparid  ;
		private string gxTv_SdtSysPar_Sysparval  ;
		private string gxTv_SdtSysPar_Mode ;
		private string gxTv_SdtSysPar_Sysparid_Z  ;
		private string gxTv_SdtSysPar_Sysparval_Z  ;
		/// <summary>
		/// Remembers the opening element name so readxml knows which closing tag ends its loop.
		/// </summary>
		private string sTagName;
		private System.Reflection.Assembly constructorCallingAssembly;
		#endregion Instance Auxiliar Variable
	}

	/// <summary>
	/// Exposes only SysParId and SysParVal plus gx_md5_hash; Mode, Initialized and the _Z fields
	/// are never sent through this contract.
	/// </summary>
	[DataContract(Name = @"SysPar", Namespace = "jalnora.security")]
	public class SdtSysPar_RESTInterface : GxGenericCollectionItem<SdtSysPar>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSysPar_RESTInterface( ) : base()
		{	
		}

		public SdtSysPar_RESTInterface( SdtSysPar psdt ) : base(psdt)
		{	
		}

		#region Json
		[DataMember(Name="SysParId", Order=0)]
		[GxSeudo()] 
		public  string gxTpr_Sysparid
		{
			get { 
				// Right-trims on read, while the setter passes the value through untouched.
				// Writing a different id therefore still goes through the SdtSysPar setter and
				// resets Mode to "INS".
				return StringUtil.RTrim( sdt.gxTpr_Sysparid) ;
			}
			set { 
				sdt.gxTpr_Sysparid = value;
			}
		}

		[DataMember(Name="SysParVal", Order=1)]
		[GxSeudo()] 
		public  string gxTpr_Sysparval
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Sysparval) ;
			}
			set { 
				sdt.gxTpr_Sysparval = value;
			}
		}
		#endregion

		public SdtSysPar sdt
		{
			get { 
				return (SdtSysPar)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the DataMember setters during deserialization, so they always have an
		/// SdtSysPar to write into. The instance comes from the parameterless constructor, which
		/// binds no transaction.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtSysPar() ;
			}
		}

		#region Json
		private String md5Hash;

		[DataMember(Name = @"gx_md5_hash", Order = 6)]
		public string Hash
		{
			// Computed through getHash on the first read, when StrCmp finds md5Hash equal to null,
			// and cached after that. Later edits to sdt do not recompute it, and assigning Hash
			// replaces the cached value outright.
			get
			{
				if (StringUtil.StrCmp(md5Hash, (String)null) == 0)
				{
					md5Hash = (string)getHash();
				}
				return md5Hash;
			}

			set { md5Hash = value; }
		}
		#endregion
	}
}
