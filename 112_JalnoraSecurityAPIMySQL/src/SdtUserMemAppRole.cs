/*
 * Holds one record whose key is a user GUID, a RepId, an application id and a role id, plus role
 * details, creation and update stamps and two child row collections, Rest and Prop, and moves it
 * between object, XML and JSON forms. The context constructor calls initialize, which binds a
 * business component found by name, ties it to this object and puts it in insert mode; Load and
 * GetMessages then work through that component. A key setter that changes its value sets Mode to
 * "INS", clears every _Z field and marks every existing child row for insert. Each nullable value
 * pairs with a short _N flag, where 1 marks null. ToXml and FromXml go through XmlSerializer,
 * while readxml, writexml and ToJSON walk the fields by hand in one fixed element order.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlRoot and XmlType fix the element name and namespace that XmlSerializer uses in ToXml and
	/// FromXml, and the two XmlInclude lines let it handle the row types held by the Prop and Rest
	/// collections. IRequiresSessionState is the ASP.NET marker interface that asks for read-write
	/// session state on a request that uses this type.
	/// </summary>
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof(SdtUserMemAppRole_Property))]
	[XmlRoot(ElementName = "UserMemAppRole")]
	[XmlType(TypeName = "UserMemAppRole", Namespace = "jalnora.security")]
	[XmlInclude(typeof(SdtUserMemAppRole_Rest))]
	public class SdtUserMemAppRole : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// This is the constructor XmlSerializer calls, as it does for the temporary instance in
		/// FromXml. It sets the string fields to "" and the dates to DateTime.MinValue, but it
		/// stores no context, calls no initialize and binds no transaction. The numeric keys, the
		/// Initialized value and every _N flag keep the CLR default of 0, so every nullable value
		/// starts out counted as not null.
		/// </summary>
		public SdtUserMemAppRole( )
		{
			gxTv_SdtUserMemAppRole_Userguid = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid = "";
			gxTv_SdtUserMemAppRole_Usermemapprolerolename = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc = "";
			// DateTime.MinValue is the empty date throughout: writexml writes it as an xsi:nil
			// element, and the _Nullable string getters return null for it.
			gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser = "";
			gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapproleupduser = "";
			// An empty Mode is what this constructor leaves; only the context constructor, through
			// initialize and the component's SetMode, starts the object in "INS".
			gxTv_SdtUserMemAppRole_Mode = "";
			gxTv_SdtUserMemAppRole_Userguid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z = "";
		}

		/// <summary>
		/// The calling assembly must be captured before initialize runs, because initialize hands
		/// it to ClassLoader.FindInstance when it looks up the business component. Swapping these
		/// two steps would pass the field's default null instead of the assembly that called this
		/// constructor.
		/// </summary>
		public SdtUserMemAppRole(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Looks a JSON property name up in a static Hashtable that all instances share and that is
		/// created on the first call. Any key without an entry, including every key while the table
		/// is empty, comes back as null through the string cast.
		/// </summary>
		public override string JsonMap( String value )
		{
			if ( mapper == null )
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)(mapper[value]) ;
		}

		/// <summary>
		/// Hands the four key parts to the bound transaction's LoadKey in the order and with the
		/// types GetBCKey reports: user GUID as string, RepId as int, app id and role id as long.
		/// The transaction was tied to this object by SetSDT in initialize, so a Load on an
		/// instance built by the parameterless constructor has no transaction from initialize to
		/// use. Keep this array in step with GetBCKey if a key part is ever added, moved or
		/// retyped.
		/// </summary>
		public  void Load( string AV286UserGUID ,
                           int AV1RepId ,
                           long AV493UserMemAppRoleAppId ,
                           long AV494UserMemAppRoleRoleId )
		{
			IGxSilentTrn obj ;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(string)AV286UserGUID,(int)AV1RepId,(long)AV493UserMemAppRoleAppId,(long)AV494UserMemAppRoleRoleId});
			return  ;
		}

		/// <summary>
		/// Each inner array pairs a key name with its CLR type. The outer order, user GUID, RepId,
		/// app id, role id, is the order Load passes to LoadKey and the order of the PK list in
		/// GetMetadata.
		/// </summary>
		public override object[][] GetBCKey( )
		{
			return (object[][])(new object[][]{new object[]{"UserGUID", typeof(string)}, new object[]{"RepId", typeof(int)}, new object[]{"UserMemAppRoleAppId", typeof(long)}, new object[]{"UserMemAppRoleRoleId", typeof(long)}});
		}

		/// <summary>
		/// Copies the transaction's message list into a new collection of SdtMessages_Message
		/// items. The list is read by 1-based position, so item starts at 1 and runs through
		/// ItemCount inclusive; an empty list yields an empty collection rather than null. For each
		/// position the id, the text and the type are copied into one new item, in list order.
		/// </summary>
		public override GeneXus.Utils.IGxCollection GetMessages( )
		{
			short item ;
			item = (short)(1) ;
			GeneXus.Utils.IGxCollection oColl = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL") ;
			SdtMessages_Message sdt ;
			IGxSilentTrn trn = getTransaction();
			GeneXus.Application.msglist msgList = trn.GetMessages();
			while ( item <= msgList.ItemCount )
			{
				sdt = new SdtMessages_Message(context);
				sdt.gxTpr_Id = msgList.getItemValue(item);
				sdt.gxTpr_Description = msgList.getItemText(item);
				sdt.gxTpr_Type = msgList.getItemType(item);
				oColl.Add(sdt, 0);
				item = (short)(item+1);
			}
			return oColl ;
		}

		/// <summary>
		/// Returns fixed descriptive properties that do not depend on any field of this instance.
		/// PK lists all four key parts, while PKAssigned lists only the app and role ids. Each
		/// FKList entry pairs a foreign key with a column map; for example, the first pairs RepId
		/// and AppId, with UserMemAppRoleAppId mapped to AppId. The three Allow entries are all the
		/// string "True".
		/// </summary>
		public override GeneXus.Utils.GXProperties GetMetadata( )
		{
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "UserMemAppRole");
			metadata.Set("BT", "UserMemAppRole");
			metadata.Set("PK", "[ \"UserGUID\",\"RepId\",\"UserMemAppRoleAppId\",\"UserMemAppRoleRoleId\" ]");
			metadata.Set("PKAssigned", "[ \"UserMemAppRoleAppId\",\"UserMemAppRoleRoleId\" ]");
			metadata.Set("Levels", "[ \"Property\",\"Rest\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[ \"UserMemAppRoleAppId-AppId\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"UserMemAppRoleRoleId-RoleId\" ] },{ \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\",\"RepId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

/// <summary>
/// Serializes this object with XmlSerializer and returns the text. With includeState false,
/// overrides hide the state members, both collection wrappers, Mode, Initialized and every _Z and
/// _N property, so only the record's key and value fields appear. With includeState true every
/// serializable member is written, including the collections and all state. includeHeader only
/// decides whether the XML declaration line is emitted.
/// </summary>
public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
{
	string outString;
	System.Xml.Serialization.XmlSerializer ser;

	// Each override hides one property by its name as a string, so renaming a serialized property
	// without updating its string here would let it show up in stateless output.
	if (!includeState)
	{
		System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();

		System.Xml.Serialization.XmlAttributes atts = new System.Xml.Serialization.XmlAttributes();
		atts.XmlIgnore = true;
		// Only the XmlArray wrappers need hiding; the code-facing gxTpr_Rest and gxTpr_Prop views
		// already carry XmlIgnore on their own.
		overrides.Add(this.GetType(), "gxTpr_Rest_GxSilentTrnGridCollection", atts);
		overrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", atts);
		System.Xml.Serialization.XmlAttributes AttsMode= new System.Xml.Serialization.XmlAttributes();
		AttsMode.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Mode", AttsMode);
		System.Xml.Serialization.XmlAttributes AttsInitialized= new System.Xml.Serialization.XmlAttributes();
		AttsInitialized.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Initialized", AttsInitialized);
		System.Xml.Serialization.XmlAttributes AttsUserGUID_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserGUID_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Userguid_Z", AttsUserGUID_Z);
		System.Xml.Serialization.XmlAttributes AttsRepId_Z= new System.Xml.Serialization.XmlAttributes();
		AttsRepId_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Repid_Z", AttsRepId_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleAppId_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleAppId_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleappid_Z", AttsUserMemAppRoleAppId_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleId_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleId_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroleid_Z", AttsUserMemAppRoleRoleId_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleGUID_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleGUID_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroleguid_Z", AttsUserMemAppRoleRoleGUID_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleExtId_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleExtId_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroleextid_Z", AttsUserMemAppRoleRoleExtId_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleName_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleName_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolerolename_Z", AttsUserMemAppRoleRoleName_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleDsc_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleDsc_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroledsc_Z", AttsUserMemAppRoleRoleDsc_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleSecPolId_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleSecPolId_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolerolesecpolid_Z", AttsUserMemAppRoleRoleSecPolId_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleCreDate_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleCreDate_Z.XmlIgnore = true;
		// The date _Z values are hidden through their _Nullable string properties, because those
		// are the members XmlSerializer writes; the DateTime views of the same fields are
		// XmlIgnore already.
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolecredate_Z_Nullable", AttsUserMemAppRoleCreDate_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleCreUser_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleCreUser_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolecreuser_Z", AttsUserMemAppRoleCreUser_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleUpdDate_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleUpdDate_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleupddate_Z_Nullable", AttsUserMemAppRoleUpdDate_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleUpdUser_Z= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleUpdUser_Z.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleupduser_Z", AttsUserMemAppRoleUpdUser_Z);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleGUID_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleGUID_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroleguid_N", AttsUserMemAppRoleRoleGUID_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleExtId_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleExtId_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroleextid_N", AttsUserMemAppRoleRoleExtId_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleName_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleName_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolerolename_N", AttsUserMemAppRoleRoleName_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleDsc_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleDsc_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleroledsc_N", AttsUserMemAppRoleRoleDsc_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleRoleSecPolId_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleRoleSecPolId_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolerolesecpolid_N", AttsUserMemAppRoleRoleSecPolId_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleCreDate_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleCreDate_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolecredate_N", AttsUserMemAppRoleCreDate_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleCreUser_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleCreUser_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapprolecreuser_N", AttsUserMemAppRoleCreUser_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleUpdDate_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleUpdDate_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleupddate_N", AttsUserMemAppRoleUpdDate_N);
		System.Xml.Serialization.XmlAttributes AttsUserMemAppRoleUpdUser_N= new System.Xml.Serialization.XmlAttributes();
		AttsUserMemAppRoleUpdUser_N.XmlIgnore = true;
		overrides.Add(this.GetType(), "gxTpr_Usermemapproleupduser_N", AttsUserMemAppRoleUpdUser_N);
		// The serializer built from these overrides is kept per type and namespace and reused,
		// because each new one generates an assembly that stays loaded.
		object cacheKey = Tuple.Create(this.GetType(), sNameSpace);
		// The lock guards the shared static table, so two threads asking for the same type and
		// namespace at once do not both miss and build; the first one in builds and stores the
		// serializer and every later caller takes the stored one.
		lock (noStateSerializers)
		{
			ser = (System.Xml.Serialization.XmlSerializer)noStateSerializers[cacheKey];
			if (ser == null)
			{
				// The empty extra-types array and the null root argument leave the class's own
				// XmlRoot attribute naming the root element, while sNameSpace becomes the default
				// namespace for the members.
				ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), overrides, new System.Type[] {}, null, sNameSpace);
				noStateSerializers[cacheKey] = ser;
			}
		}
	}
	else
	{
		// With state included no overrides are needed, and this two-argument constructor is one
		// the framework itself caches per type and default namespace.
		ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
	}
	System.IO.MemoryStream stream = new System.IO.MemoryStream();
	System.Xml.XmlWriter writer;

	
		System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
		// OmitXmlDeclaration is the inverse of includeHeader, so passing includeHeader false drops
		// the leading declaration line from the result.
		settings.OmitXmlDeclaration = !includeHeader;
		writer = System.Xml.XmlWriter.Create(stream, settings);

	System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
	// Mapping the empty prefix to sNameSpace makes it the default namespace, so the elements come
	// out with no prefix and no extra xmlns declarations for the serializer's own namespaces.
	ns.Add(String.Empty, sNameSpace);
	ser.Serialize(writer, this, ns);
	// The stream is rewound because writing leaves its position at the end; reading without this
	// Seek would return an empty string.
	stream.Seek(0, System.IO.SeekOrigin.Begin);

	System.IO.StreamReader sr = new System.IO.StreamReader(stream);
	// The reader decodes the buffer with its default handling, which reads the byte order mark
	// that the writer's default UTF-8 settings put in front of the text.
	outString = sr.ReadToEnd();
	stream.Close();

	return outString;
}

		/// <summary>
		/// Fills this object from XML in the shape ToXml writes. Input that is empty or only
		/// whitespace returns at once and leaves every field as it was. The reader prohibits DTDs
		/// and has no resolver, so a document with a DOCTYPE makes it throw and no external
		/// resource is fetched. The XML is read into a fresh temporary instance first, and its
		/// values are then copied into this one through the public properties.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtUserMemAppRole deserialized;
			// The namespace here is fixed, so the input's root must sit in it; XmlSerializer
			// throws InvalidOperationException when the root element or its namespace does not
			// match what the class declares.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security") ;
			System.IO.StringReader sr = new System.IO.StringReader(s) ;
			System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
			readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
			readerSettings.XmlResolver = null;
			System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(sr, readerSettings);
			deserialized = (SdtUserMemAppRole)(ser.Deserialize(xmlReader)) ;
			sr.Close();

			// The four key setters run first, and whenever an incoming key differs from the
			// current one they set Mode to "INS", clear the _Z fields and mark the rows of the
			// current collections. The later lines then overwrite the collections, Mode and every
			// _Z field with the incoming values, so this order keeps the state that came in with
			// the XML. Moving the key lines after them would wipe that state.
			this.gxTpr_Userguid = deserialized.gxTpr_Userguid;
			this.gxTpr_Repid = deserialized.gxTpr_Repid;
			this.gxTpr_Usermemapproleappid = deserialized.gxTpr_Usermemapproleappid;
			this.gxTpr_Usermemapproleroleid = deserialized.gxTpr_Usermemapproleroleid;
			// These value setters clear each _N flag to 0; the _N lines at the end copy the
			// incoming flags back, so a value that was marked null in the XML stays marked null
			// here.
			this.gxTpr_Usermemapproleroleguid = deserialized.gxTpr_Usermemapproleroleguid;
			this.gxTpr_Usermemapproleroleextid = deserialized.gxTpr_Usermemapproleroleextid;
			this.gxTpr_Usermemapprolerolename = deserialized.gxTpr_Usermemapprolerolename;
			this.gxTpr_Usermemapproleroledsc = deserialized.gxTpr_Usermemapproleroledsc;
			this.gxTpr_Usermemapprolerolesecpolid = deserialized.gxTpr_Usermemapprolerolesecpolid;
			// The DateTime view is copied so the date is not parsed twice; the temporary instance
			// already turned the text into a DateTime through its _Nullable setter while it was
			// being deserialized.
			this.gxTpr_Usermemapprolecredate = deserialized.gxTpr_Usermemapprolecredate;
			this.gxTpr_Usermemapprolecreuser = deserialized.gxTpr_Usermemapprolecreuser;
			this.gxTpr_Usermemapproleupddate = deserialized.gxTpr_Usermemapproleupddate;
			this.gxTpr_Usermemapproleupduser = deserialized.gxTpr_Usermemapproleupduser;
			// The collection objects are handed over by reference, not copied, so this object
			// takes the very collections the temporary instance filled; the temporary is not kept
			// after the method ends.
			this.gxTpr_Rest = deserialized.gxTpr_Rest;
			this.gxTpr_Prop = deserialized.gxTpr_Prop;
			this.gxTpr_Mode = deserialized.gxTpr_Mode;
			this.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			this.gxTpr_Userguid_Z = deserialized.gxTpr_Userguid_Z;
			this.gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
			this.gxTpr_Usermemapproleappid_Z = deserialized.gxTpr_Usermemapproleappid_Z;
			this.gxTpr_Usermemapproleroleid_Z = deserialized.gxTpr_Usermemapproleroleid_Z;
			this.gxTpr_Usermemapproleroleguid_Z = deserialized.gxTpr_Usermemapproleroleguid_Z;
			this.gxTpr_Usermemapproleroleextid_Z = deserialized.gxTpr_Usermemapproleroleextid_Z;
			this.gxTpr_Usermemapprolerolename_Z = deserialized.gxTpr_Usermemapprolerolename_Z;
			this.gxTpr_Usermemapproleroledsc_Z = deserialized.gxTpr_Usermemapproleroledsc_Z;
			this.gxTpr_Usermemapprolerolesecpolid_Z = deserialized.gxTpr_Usermemapprolerolesecpolid_Z;
			this.gxTpr_Usermemapprolecredate_Z = deserialized.gxTpr_Usermemapprolecredate_Z;
			this.gxTpr_Usermemapprolecreuser_Z = deserialized.gxTpr_Usermemapprolecreuser_Z;
			this.gxTpr_Usermemapproleupddate_Z = deserialized.gxTpr_Usermemapproleupddate_Z;
			this.gxTpr_Usermemapproleupduser_Z = deserialized.gxTpr_Usermemapproleupduser_Z;
			this.gxTpr_Usermemapproleroleguid_N = deserialized.gxTpr_Usermemapproleroleguid_N;
			this.gxTpr_Usermemapproleroleextid_N = deserialized.gxTpr_Usermemapproleroleextid_N;
			this.gxTpr_Usermemapprolerolename_N = deserialized.gxTpr_Usermemapprolerolename_N;
			this.gxTpr_Usermemapproleroledsc_N = deserialized.gxTpr_Usermemapproleroledsc_N;
			this.gxTpr_Usermemapprolerolesecpolid_N = deserialized.gxTpr_Usermemapprolerolesecpolid_N;
			this.gxTpr_Usermemapprolecredate_N = deserialized.gxTpr_Usermemapprolecredate_N;
			this.gxTpr_Usermemapprolecreuser_N = deserialized.gxTpr_Usermemapprolecreuser_N;
			this.gxTpr_Usermemapproleupddate_N = deserialized.gxTpr_Usermemapproleupddate_N;
			this.gxTpr_Usermemapproleupduser_N = deserialized.gxTpr_Usermemapproleupduser_N;
		}

		/// <summary>
		/// Reads this record from a GXXMLReader positioned on its start element. An empty element,
		/// where IsSimple is not 0, is left untouched and the method returns 1. Otherwise it reads
		/// forward child by child until the end tag that carries the start element's name, and
		/// returns the last reader status, or the negative pass count when a pass finds an element
		/// it does not know. The matched element names are the ones writexml writes.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                       string sName )
		{
			short GXSoapError = 1 ;
			// sTagName keeps the name of the element that opened this record, so the loop can tell
			// its own end tag from the end tags of children.
			sTagName = oReader.Name ;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = (short)(oReader.Read()) ;
				nOutParmCount = (short)(0) ;
				// The loop goes on while the node is not this record's end tag, meaning its name
				// differs or it is an element node (NodeType 1), and while the last read returned
				// a positive status. Because of the NodeType test, a child start tag that happens
				// to share the parent's name still counts as inside the record.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// readOk records whether any branch in this pass matched. The branches are
					// tested in the order writexml writes the elements, and each match advances
					// the reader, so one pass can consume a run of consecutive known elements
					// while each following if sees the node that came next.
					readOk = (short)(0) ;
					if ( StringUtil.StrCmp(oReader.LocalName, "UserGUID") == 0 )
					{
						gxTv_SdtUserMemAppRole_Userguid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RepId") == 0 )
					{
						// Numbers are parsed with NumberUtil.Val using "." as the decimal
						// separator and then cast to the field's integer type.
						gxTv_SdtUserMemAppRole_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleAppId") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleappid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleId") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleGUID") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleguid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleExtId") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleextid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleName") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolename = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleDsc") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroledsc = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleSecPolId") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreDate") == 0 )
					{
						// The all-zero stamp "0000-00-00T00:00:00" and an xsi:nil attribute both
						// mean the empty date and map to DateTime.MinValue, the same value that
						// writexml turns back into an xsi:nil element.
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.MinValue;
						}
						else
						{
							// Otherwise the text is cut at fixed 1-based positions of a
							// YYYY-MM-DDTHH:MM:SS layout: from 1 for 4 characters for the year,
							// then from 6, 9, 12, 15 and 18 for 2 characters each. Positions 5, 8,
							// 11, 14 and 17 hold the separators and are skipped, and anything
							// after position 19, such as fractional seconds or a zone suffix, is
							// ignored.
							gxTv_SdtUserMemAppRole_Usermemapprolecredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreUser") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolecreuser = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdDate") == 0 )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.MinValue;
						}
						else
						{
							// The update date uses the same two rules: the zero stamp or xsi:nil
							// gives DateTime.MinValue, and any other text is cut at the same fixed
							// positions.
							gxTv_SdtUserMemAppRole_Usermemapproleupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdUser") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleupduser = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Rest") == 0 )
					{
						// The collection is created only when a Rest element arrives, so a record
						// read from XML without one leaves the field as it was, possibly null.
						if ( gxTv_SdtUserMemAppRole_Rest == null )
						{
							gxTv_SdtUserMemAppRole_Rest = new GxSilentTrnGridCollection( context, "UserMemAppRole.Rest", "jalnora.security", "SdtUserMemAppRole_Rest", "Jalnora.Security.API.MySQL");
						}
						// The child reader runs only when the element has content or attributes;
						// an empty Rest element leaves the collection empty and still counts as
						// read for this pass.
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							// The collection's own readxml consumes the Rest subtree, and its
							// status becomes this pass's status, so a failure inside a row stops
							// the parent loop too.
							GXSoapError = gxTv_SdtUserMemAppRole_Rest.readxml(oReader, "Rest");
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Prop") == 0 )
					{
						if ( gxTv_SdtUserMemAppRole_Prop == null )
						{
							// Prop is handled exactly like Rest, with its own row type and its
							// collection name "UserMemAppRole.Property".
							gxTv_SdtUserMemAppRole_Prop = new GxSilentTrnGridCollection( context, "UserMemAppRole.Property", "jalnora.security", "SdtUserMemAppRole_Property", "Jalnora.Security.API.MySQL");
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_SdtUserMemAppRole_Prop.readxml(oReader, "Prop");
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 )
					{
						// Mode, Initialized and all the _Z and _N elements appear only in output
						// written with state, so reading XML written without it simply leaves
						// these fields at their current values.
						gxTv_SdtUserMemAppRole_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 )
					{
						gxTv_SdtUserMemAppRole_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserGUID_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Userguid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					// The _Z key parts are parsed the same way as the keys themselves, through
					// NumberUtil.Val and a cast to the field's integer type.
					if ( StringUtil.StrCmp(oReader.LocalName, "RepId_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleAppId_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleappid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleId_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleGUID_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleExtId_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleName_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleDsc_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleSecPolId_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreDate_Z") == 0 )
					{
						// The _Z dates follow the same zero-stamp, nil and fixed-position rules as
						// the value dates above.
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreUser_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdDate_Z") == 0 )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdUser_Z") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleGUID_N") == 0 )
					{
						// The _N flags are read back as plain numbers; writexml writes each of
						// them at a width of 1.
						gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleExtId_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleName_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolename_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleDsc_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleRoleSecPolId_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreDate_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleCreUser_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdDate_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserMemAppRoleUpdUser_N") == 0 )
					{
						gxTv_SdtUserMemAppRole_Usermemapproleupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1) ;
						}
						GXSoapError = (short)(oReader.Read()) ;
					}
					// nOutParmCount counts loop passes, not elements, since one pass can consume
					// several elements in a row.
					nOutParmCount = (short)(nOutParmCount+1) ;
					// A pass with no match appends "Error reading" with the tag name, then the raw
					// XML at the reader, to context.sSOAPErrMsg, and sets the status to minus the
					// pass count, which ends the loop. For example, if the first two passes match
					// and the third finds an unknown element, the method returns -3.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1) ;
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes the record with its state, exactly as the four-argument overload does when
		/// sIncludeState is true.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                       string sName ,
                                       string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// An empty name or namespace falls back to "UserMemAppRole" and "jalnora.security".
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                       string sName ,
                                       string sNameSpace ,
                                       bool sIncludeState )
		{
			// sNameSpace1 holds the namespace handed down to each child collection, worked out
			// separately for Rest and for Prop.
			String sNameSpace1;
			if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
			{
				sName = "UserMemAppRole" ;
			}
			if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
			{
				sNameSpace = "jalnora.security" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace beginning with the 10-character marker "[*:nosend]" means the parent
			// already declared it. The xmlns attribute is skipped and the marker is stripped, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Userguid));
			// When the outer namespace differs from "jalnora.security", each child element
			// declares "jalnora.security" itself.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Integers are written with StringUtil.Str at a width of 9 and no decimals and then
			// trimmed, so a RepId of 42 comes out as "42"; the two 64-bit ids use a width of 12.
			oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Repid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleAppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleappid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleroleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleGUID", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroleguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleExtId", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroleextid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleName", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapprolerolename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleDsc", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroledsc));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRoleRoleSecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// An empty creation date, DateTime.MinValue, is written as an empty element with
			// xsi:nil="true" and its own xsi namespace declaration; readxml maps xsi:nil back to
			// MinValue.
			if ( DateTime.MinValue == gxTv_SdtUserMemAppRole_Usermemapprolecredate )
			{
				oWriter.WriteStartElement("UserMemAppRoleCreDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// Each date part is turned into text and left-padded with zeros to a fixed width,
				// 4 for the year and 2 for the rest. For a month of 3, Str gives "3", Substring of
				// "00" from 1 for 2-1=1 character gives "0", and the part becomes "03". The parts
				// are joined as YYYY-MM-DDTHH:MM:SS, the exact layout readxml cuts apart by
				// position.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserMemAppRole_Usermemapprolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("UserMemAppRoleCreDate", sDateCnv);
				// Only the non-nil branch adds the namespace attribute after the element; the nil
				// branch already closed its element with the xsi declaration alone.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserMemAppRoleCreUser", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapprolecreuser));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The update date gets the same nil and padding treatment as the creation date.
			if ( DateTime.MinValue == gxTv_SdtUserMemAppRole_Usermemapproleupddate )
			{
				oWriter.WriteStartElement("UserMemAppRoleUpdDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserMemAppRole_Usermemapproleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("UserMemAppRoleUpdDate", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserMemAppRoleUpdUser", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleupduser));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The child collections are written only with state. A child in the same namespace as
			// the parent gets the "[*:nosend]" marker so it does not repeat the xmlns. Any other
			// outer namespace passes "jalnora.security" to the child.
			if ( sIncludeState )
			{
				// A null collection is skipped entirely, so no empty Rest element is written and a
				// later readxml leaves that field untouched.
				if ( gxTv_SdtUserMemAppRole_Rest != null )
				{
					sNameSpace1 = sNameSpace;
					if ( StringUtil.StrCmp(sNameSpace1, "jalnora.security") == 0 )
					{
						sNameSpace1 = "[*:nosend]jalnora.security";
					}
					else
					{
						sNameSpace1 = "jalnora.security";
					}
					gxTv_SdtUserMemAppRole_Rest.writexml(oWriter, "Rest", sNameSpace1);
				}
				// Prop gets the same namespace choice as Rest, worked out again from sNameSpace
				// because sNameSpace1 was overwritten for Rest.
				if ( gxTv_SdtUserMemAppRole_Prop != null )
				{
					sNameSpace1 = sNameSpace;
					if ( StringUtil.StrCmp(sNameSpace1, "jalnora.security") == 0 )
					{
						sNameSpace1 = "[*:nosend]jalnora.security";
					}
					else
					{
						sNameSpace1 = "jalnora.security";
					}
					gxTv_SdtUserMemAppRole_Prop.writexml(oWriter, "Prop", sNameSpace1);
				}
				// Mode and Initialized follow the collections; Initialized is written at a width
				// of 4.
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _Z values come next in the same order and formats as their plain
				// counterparts, so readxml can match them in a single pass.
				oWriter.WriteElement("UserGUID_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Userguid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Repid_Z), 9, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleAppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleappid_Z), 12, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z), 12, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleGUID_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleExtId_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleName_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleDsc_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleSecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z), 9, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _Z dates use the same nil element for DateTime.MinValue and the same zero
				// padding as the value dates.
				if ( DateTime.MinValue == gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z )
				{
					oWriter.WriteStartElement("UserMemAppRoleCreDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "T" ;
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":" ;
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("UserMemAppRoleCreDate_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("UserMemAppRoleCreUser_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( DateTime.MinValue == gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z )
				{
					oWriter.WriteStartElement("UserMemAppRoleUpdDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "T" ;
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":" ;
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("UserMemAppRoleUpdDate_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("UserMemAppRoleUpdUser_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Each _N flag is written at a width of 1, which covers the 0 and 1 that the value
				// setters and SetNull methods store.
				oWriter.WriteElement("UserMemAppRoleRoleGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleExtId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolerolename_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRoleSecPolId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolecredate_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleupddate_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Usermemapproleupduser_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the record element opened at the start; every path through the method reaches
			// this call exactly once.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Same as ToJSON(true): the state values and the collections' state are included.
		/// </summary>
		public override void ToJSON( )
		{
			ToJSON( true) ;
			return  ;
		}

		/// <summary>
		/// Adds each field as a JSON property through the base class's AddObjectProperty. Key and
		/// value fields are always added, and each collection is added when it is not null, with
		/// includeState passed along. Mode, Initialized and every _Z and _N value are added only
		/// when includeState is true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserGUID", gxTv_SdtUserMemAppRole_Userguid, false);
			AddObjectProperty("RepId", gxTv_SdtUserMemAppRole_Repid, false);

			AddObjectProperty("UserMemAppRoleAppId", gxTv_SdtUserMemAppRole_Usermemapproleappid, false);
			AddObjectProperty("UserMemAppRoleRoleId", gxTv_SdtUserMemAppRole_Usermemapproleroleid, false);
			AddObjectProperty("UserMemAppRoleRoleGUID", gxTv_SdtUserMemAppRole_Usermemapproleroleguid, false);
			AddObjectProperty("UserMemAppRoleRoleExtId", gxTv_SdtUserMemAppRole_Usermemapproleroleextid, false);
			AddObjectProperty("UserMemAppRoleRoleName", gxTv_SdtUserMemAppRole_Usermemapprolerolename, false);
			AddObjectProperty("UserMemAppRoleRoleDsc", gxTv_SdtUserMemAppRole_Usermemapproleroledsc, false);
			AddObjectProperty("UserMemAppRoleRoleSecPolId", gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid, false);
			// Dates go out as YYYY-MM-DDTHH:MM:SS text built the same way as in writexml, through
			// datetime_STZ. There is no nil branch here, so DateTime.MinValue is padded and
			// written like any other date.
			datetime_STZ = gxTv_SdtUserMemAppRole_Usermemapprolecredate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T" ;
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":" ;
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("UserMemAppRoleCreDate", sDateCnv, false);
			AddObjectProperty("UserMemAppRoleCreUser", gxTv_SdtUserMemAppRole_Usermemapprolecreuser, false);
			datetime_STZ = gxTv_SdtUserMemAppRole_Usermemapproleupddate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T" ;
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":" ;
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("UserMemAppRoleUpdDate", sDateCnv, false);
			AddObjectProperty("UserMemAppRoleUpdUser", gxTv_SdtUserMemAppRole_Usermemapproleupduser, false);

			// A null collection is left out of the JSON entirely, as in writexml.
			if (gxTv_SdtUserMemAppRole_Rest != null)
			{
				AddObjectProperty("Rest", gxTv_SdtUserMemAppRole_Rest, includeState);
			}
			if (gxTv_SdtUserMemAppRole_Prop != null)
			{
				AddObjectProperty("Prop", gxTv_SdtUserMemAppRole_Prop, includeState);
			}
			if ( includeState )
			{
				// The state block repeats the XML state order: Mode, Initialized, the _Z values
				// with the _Z dates padded as above, then the _N flags.
				AddObjectProperty("Mode", gxTv_SdtUserMemAppRole_Mode, false);
				AddObjectProperty("Initialized", gxTv_SdtUserMemAppRole_Initialized, false);
				AddObjectProperty("UserGUID_Z", gxTv_SdtUserMemAppRole_Userguid_Z, false);
				AddObjectProperty("RepId_Z", gxTv_SdtUserMemAppRole_Repid_Z, false);

				AddObjectProperty("UserMemAppRoleAppId_Z", gxTv_SdtUserMemAppRole_Usermemapproleappid_Z, false);
				AddObjectProperty("UserMemAppRoleRoleId_Z", gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z, false);
				AddObjectProperty("UserMemAppRoleRoleGUID_Z", gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z, false);
				AddObjectProperty("UserMemAppRoleRoleExtId_Z", gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z, false);
				AddObjectProperty("UserMemAppRoleRoleName_Z", gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z, false);
				AddObjectProperty("UserMemAppRoleRoleDsc_Z", gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z, false);
				AddObjectProperty("UserMemAppRoleRoleSecPolId_Z", gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z, false);
				datetime_STZ = gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("UserMemAppRoleCreDate_Z", sDateCnv, false);
				AddObjectProperty("UserMemAppRoleCreUser_Z", gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z, false);
				datetime_STZ = gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":" ;
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("UserMemAppRoleUpdDate_Z", sDateCnv, false);
				AddObjectProperty("UserMemAppRoleUpdUser_Z", gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z, false);
				AddObjectProperty("UserMemAppRoleRoleGUID_N", gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N, false);
				AddObjectProperty("UserMemAppRoleRoleExtId_N", gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N, false);
				AddObjectProperty("UserMemAppRoleRoleName_N", gxTv_SdtUserMemAppRole_Usermemapprolerolename_N, false);
				AddObjectProperty("UserMemAppRoleRoleDsc_N", gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N, false);
				AddObjectProperty("UserMemAppRoleRoleSecPolId_N", gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N, false);
				AddObjectProperty("UserMemAppRoleCreDate_N", gxTv_SdtUserMemAppRole_Usermemapprolecredate_N, false);
				AddObjectProperty("UserMemAppRoleCreUser_N", gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N, false);
				AddObjectProperty("UserMemAppRoleUpdDate_N", gxTv_SdtUserMemAppRole_Usermemapproleupddate_N, false);
				AddObjectProperty("UserMemAppRoleUpdUser_N", gxTv_SdtUserMemAppRole_Usermemapproleupduser_N, false);
			}
			return  ;
		}



		/// <summary>
		/// First key part. When a new value differs from the stored one under StringUtil.StrCmp,
		/// the record is treated as new: Mode becomes "INS", every _Z field is cleared to "", 0 or
		/// DateTime.MinValue, and each row of Rest and Prop is given Mode "INS" and Modified 1.
		/// Assigning the same value changes only the field itself.
		/// </summary>
		[ SoapElement( ElementName = "UserGUID" )]
		[ XmlElement( ElementName = "UserGUID"   )]
		public string gxTpr_Userguid
		{
			get {
				return gxTv_SdtUserMemAppRole_Userguid ;
			}

			set {
				if ( StringUtil.StrCmp(gxTv_SdtUserMemAppRole_Userguid, value) != 0 )
				{
					gxTv_SdtUserMemAppRole_Mode = "INS";

					gxTv_SdtUserMemAppRole_Userguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Repid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_SetNull( );

					// The collection field is checked directly rather than through its getter, so
					// a null collection is not created just to be walked.
					if (gxTv_SdtUserMemAppRole_Rest != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Rest = gxTv_SdtUserMemAppRole_Rest;
						short idx;
						// Rows are addressed by 1-based index, from 1 through Count.
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Rest.Count; idx++)
						{
							SdtUserMemAppRole_Rest currItem = (SdtUserMemAppRole_Rest)((SdtUserMemAppRole_Rest)collectionGxTv_SdtUserMemAppRole_Rest.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

					if (gxTv_SdtUserMemAppRole_Prop != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Prop = gxTv_SdtUserMemAppRole_Prop;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Prop.Count; idx++)
						{
							SdtUserMemAppRole_Property currItem = (SdtUserMemAppRole_Property)((SdtUserMemAppRole_Property)collectionGxTv_SdtUserMemAppRole_Prop.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

				}
				// The new value is stored after the reset on both paths, including when nothing
				// changed.
				gxTv_SdtUserMemAppRole_Userguid = value;
			}

		}

		/// <summary>
		/// Second key part, with the same reset on change as UserGUID. With RepId 3, setting 4 sets
		/// Mode to "INS", clears the _Z fields and marks every row; setting 3 again leaves all of
		/// that alone.
		/// </summary>
		[ SoapElement( ElementName = "RepId" )]
		[ XmlElement( ElementName = "RepId"   )]
		public int gxTpr_Repid
		{
			get {
				return gxTv_SdtUserMemAppRole_Repid ;
			}

			set {
				if ( gxTv_SdtUserMemAppRole_Repid != value )
				{
					gxTv_SdtUserMemAppRole_Mode = "INS";
					gxTv_SdtUserMemAppRole_Userguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Repid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_SetNull( );

					if (gxTv_SdtUserMemAppRole_Rest != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Rest = gxTv_SdtUserMemAppRole_Rest;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Rest.Count; idx++)
						{
							SdtUserMemAppRole_Rest currItem = (SdtUserMemAppRole_Rest)((SdtUserMemAppRole_Rest)collectionGxTv_SdtUserMemAppRole_Rest.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

					if (gxTv_SdtUserMemAppRole_Prop != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Prop = gxTv_SdtUserMemAppRole_Prop;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Prop.Count; idx++)
						{
							SdtUserMemAppRole_Property currItem = (SdtUserMemAppRole_Property)((SdtUserMemAppRole_Property)collectionGxTv_SdtUserMemAppRole_Prop.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

				}
				gxTv_SdtUserMemAppRole_Repid = value;
			}

		}

		/// <summary>
		/// Third key part; a change triggers the same reset of Mode, the _Z fields and the child
		/// rows as UserGUID.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleAppId" )]
		[ XmlElement( ElementName = "UserMemAppRoleAppId"   )]
		public long gxTpr_Usermemapproleappid
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleappid ;
			}

			set {
				if ( gxTv_SdtUserMemAppRole_Usermemapproleappid != value )
				{
					gxTv_SdtUserMemAppRole_Mode = "INS";
					gxTv_SdtUserMemAppRole_Userguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Repid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_SetNull( );

					if (gxTv_SdtUserMemAppRole_Rest != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Rest = gxTv_SdtUserMemAppRole_Rest;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Rest.Count; idx++)
						{
							SdtUserMemAppRole_Rest currItem = (SdtUserMemAppRole_Rest)((SdtUserMemAppRole_Rest)collectionGxTv_SdtUserMemAppRole_Rest.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

					if (gxTv_SdtUserMemAppRole_Prop != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Prop = gxTv_SdtUserMemAppRole_Prop;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Prop.Count; idx++)
						{
							SdtUserMemAppRole_Property currItem = (SdtUserMemAppRole_Property)((SdtUserMemAppRole_Property)collectionGxTv_SdtUserMemAppRole_Prop.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

				}
				gxTv_SdtUserMemAppRole_Usermemapproleappid = value;
			}

		}

		/// <summary>
		/// Fourth key part; a change triggers the same reset of Mode, the _Z fields and the child
		/// rows as the other three keys.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleRoleId" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleId"   )]
		public long gxTpr_Usermemapproleroleid
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleid ;
			}

			set {
				if ( gxTv_SdtUserMemAppRole_Usermemapproleroleid != value )
				{
					gxTv_SdtUserMemAppRole_Mode = "INS";
					gxTv_SdtUserMemAppRole_Userguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Repid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_SetNull( );
					gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_SetNull( );

					if (gxTv_SdtUserMemAppRole_Rest != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Rest = gxTv_SdtUserMemAppRole_Rest;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Rest.Count; idx++)
						{
							SdtUserMemAppRole_Rest currItem = (SdtUserMemAppRole_Rest)((SdtUserMemAppRole_Rest)collectionGxTv_SdtUserMemAppRole_Rest.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

					if (gxTv_SdtUserMemAppRole_Prop != null)
					{
						GxSilentTrnGridCollection collectionGxTv_SdtUserMemAppRole_Prop = gxTv_SdtUserMemAppRole_Prop;
						short idx;
						for ( idx = 1; idx <= collectionGxTv_SdtUserMemAppRole_Prop.Count; idx++)
						{
							SdtUserMemAppRole_Property currItem = (SdtUserMemAppRole_Property)((SdtUserMemAppRole_Property)collectionGxTv_SdtUserMemAppRole_Prop.Item(idx));
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
						}
					}

				}
				gxTv_SdtUserMemAppRole_Usermemapproleroleid = value;
			}

		}

		/// <summary>
		/// Assigning any value, even "", clears the _N flag to 0, so IsNull reports false
		/// afterwards.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleRoleGUID" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleGUID"   )]
		public string gxTpr_Usermemapproleroleguid
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleguid ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapproleroleguid = value;
			}

		}
		/// <summary>
		/// Marks the value null by setting _N to 1 and blanks it to "", so the text alone cannot
		/// tell a null from an empty string; IsNull reads the flag instead.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleguid_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleguid_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N==1) ;
		}

		/// <summary>
		/// Same _N pattern as the role GUID: setting clears the flag, SetNull sets it to 1 and
		/// blanks the text.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleRoleExtId" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleExtId"   )]
		public string gxTpr_Usermemapproleroleextid
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleextid ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapproleroleextid = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleextid_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleextid_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N==1) ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleName" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleName"   )]
		public string gxTpr_Usermemapprolerolename
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolename ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolename_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapprolerolename = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolename_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolename_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapprolerolename = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolename_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapprolerolename_N==1) ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleDsc" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleDsc"   )]
		public string gxTpr_Usermemapproleroledsc
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroledsc ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapproleroledsc = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroledsc_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroledsc_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N==1) ;
		}

		/// <summary>
		/// Same _N pattern with an int: SetNull stores 0 and sets the flag, so 0 with _N 1 is null
		/// while 0 with _N 0 is a real zero.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleRoleSecPolId" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleSecPolId"   )]
		public int gxTpr_Usermemapprolerolesecpolid
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N==1) ;
		}

		/// <summary>
		/// String view used by XmlSerializer. The getter returns null for DateTime.MinValue, which
		/// with IsNullable=true is written as xsi:nil, and otherwise the GxDatetimeString text. The
		/// setter clears _N, maps null or GxDatetimeString.NullValue to MinValue, and parses any
		/// other text with DateTime.Parse, which throws FormatException on text it cannot read.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleCreDate" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreDate" , IsNullable=true )]
		public string gxTpr_Usermemapprolecredate_Nullable
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Usermemapprolecredate == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUserMemAppRole_Usermemapprolecredate).value ;
			}
			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = 0;
				if (value == null ||  value==GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.MinValue;
				else
					gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.Parse( value);
			}

		}
		/// <summary>
		/// XmlIgnore and SoapIgnore keep the serializer on the string view above; code reads and
		/// writes the DateTime here, and setting it clears _N as well.
		/// </summary>
		[ SoapIgnore]
		[ XmlIgnore]
		public DateTime gxTpr_Usermemapprolecredate
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecredate ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapprolecredate = value;
			}

		}
		/// <summary>
		/// A null date is MinValue with _N 1. writexml and the string getter look only at MinValue,
		/// so a MinValue assigned through the property with _N 0 is written the same way as a null
		/// one.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Usermemapprolecredate_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecredate_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapprolecredate_N==1) ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleCreUser" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreUser"   )]
		public string gxTpr_Usermemapprolecreuser
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecreuser ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapprolecreuser = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolecreuser_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecreuser_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N==1) ;
		}

		/// <summary>
		/// The update date has the same string and DateTime views as the creation date, with the
		/// same null mapping and the same DateTime.Parse rule.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleUpdDate" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdDate" , IsNullable=true )]
		public string gxTpr_Usermemapproleupddate_Nullable
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Usermemapproleupddate == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUserMemAppRole_Usermemapproleupddate).value ;
			}
			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = 0;
				if (value == null ||  value==GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.MinValue;
				else
					gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.Parse( value);
			}

		}
		[ SoapIgnore]
		[ XmlIgnore]
		public DateTime gxTpr_Usermemapproleupddate
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupddate ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapproleupddate = value;
			}

		}
		/// <summary>
		/// Null here is again DateTime.MinValue with the flag set to 1.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Usermemapproleupddate_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupddate_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapproleupddate_N==1) ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleUpdUser" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdUser"   )]
		public string gxTpr_Usermemapproleupduser
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupduser ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupduser_N = 0;
				gxTv_SdtUserMemAppRole_Usermemapproleupduser = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleupduser_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupduser_N = 1;
			gxTv_SdtUserMemAppRole_Usermemapproleupduser = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupduser_IsNull( )
		{
			return (gxTv_SdtUserMemAppRole_Usermemapproleupduser_N==1) ;
		}

		/// <summary>
		/// Empty subclass of the Rest row type; it adds no members of its own.
		/// </summary>
		public class gxTv_SdtUserMemAppRole_Rest_SdtUserMemAppRole_Rest_80compatibility:SdtUserMemAppRole_Rest {}
		/// <summary>
		/// Serializer view of Rest: XmlArray names the wrapper element Rest, and XmlArrayItem names
		/// each SdtUserMemAppRole_Rest row UserMemAppRole.Rest with no nil rows. The getter creates
		/// an empty collection on first access so the serializer always has one to fill. The setter
		/// ends up storing value as given, so assigning null leaves the field null until the next
		/// get recreates it.
		/// </summary>
		[ SoapElement( ElementName = "Rest" )]
		[ XmlArray( ElementName = "Rest"  )]
		[ XmlArrayItem( Type = typeof( SdtUserMemAppRole_Rest ), ElementName = "UserMemAppRole.Rest"  , IsNullable=false )]
		public GxSilentTrnGridCollection gxTpr_Rest_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Rest == null )
				{
					gxTv_SdtUserMemAppRole_Rest = new GxSilentTrnGridCollection( context, "UserMemAppRole.Rest", "jalnora.security", "SdtUserMemAppRole_Rest", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserMemAppRole_Rest ;
			}

			set {
				if ( gxTv_SdtUserMemAppRole_Rest == null )
				{
					gxTv_SdtUserMemAppRole_Rest = new GxSilentTrnGridCollection( context, "UserMemAppRole.Rest", "jalnora.security", "SdtUserMemAppRole_Rest", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtUserMemAppRole_Rest = value;
			}

		}
		/// <summary>
		/// Code-facing view of the same field, hidden from XML and SOAP so Rest is not serialized
		/// twice. Reading it creates the collection on demand, after which the Rest IsNull method
		/// reports false.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Rest
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Rest == null )
				{
					gxTv_SdtUserMemAppRole_Rest = new GxSilentTrnGridCollection( context, "UserMemAppRole.Rest", "jalnora.security", "SdtUserMemAppRole_Rest", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserMemAppRole_Rest ;
			}

			set {
				gxTv_SdtUserMemAppRole_Rest = value;
			}

		}
		/// <summary>
		/// Drops the collection; writexml and ToJSON then leave Rest out, and the next getter call
		/// creates a fresh empty one.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Rest_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Rest = null;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Rest_IsNull( )
		{
			if ( gxTv_SdtUserMemAppRole_Rest == null )
			{
				return true ;
			}
			return false ;
		}
		/// <summary>
		/// Empty subclass of the Prop row type; it adds no members of its own.
		/// </summary>
		public class gxTv_SdtUserMemAppRole_Prop_SdtUserMemAppRole_Property_80compatibility:SdtUserMemAppRole_Property {}
		/// <summary>
		/// Serializer view of Prop, built like the Rest view: wrapper element Prop, rows named
		/// UserMemAppRole.Property, created on first get, and null stored as given.
		/// </summary>
		[ SoapElement( ElementName = "Prop" )]
		[ XmlArray( ElementName = "Prop"  )]
		[ XmlArrayItem( Type = typeof( SdtUserMemAppRole_Property ), ElementName = "UserMemAppRole.Property"  , IsNullable=false )]
		public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Prop == null )
				{
					gxTv_SdtUserMemAppRole_Prop = new GxSilentTrnGridCollection( context, "UserMemAppRole.Property", "jalnora.security", "SdtUserMemAppRole_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserMemAppRole_Prop ;
			}

			set {
				if ( gxTv_SdtUserMemAppRole_Prop == null )
				{
					gxTv_SdtUserMemAppRole_Prop = new GxSilentTrnGridCollection( context, "UserMemAppRole.Property", "jalnora.security", "SdtUserMemAppRole_Property", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtUserMemAppRole_Prop = value;
			}

		}
		/// <summary>
		/// Code-facing view of Prop, hidden from XML and SOAP and created on demand like
		/// gxTpr_Rest.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Prop
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Prop == null )
				{
					gxTv_SdtUserMemAppRole_Prop = new GxSilentTrnGridCollection( context, "UserMemAppRole.Property", "jalnora.security", "SdtUserMemAppRole_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUserMemAppRole_Prop ;
			}

			set {
				gxTv_SdtUserMemAppRole_Prop = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Prop_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Prop = null;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Prop_IsNull( )
		{
			if ( gxTv_SdtUserMemAppRole_Prop == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Plain get and set with no side effects. The key setters and initialize write "INS"
		/// through the field, and readxml and FromXml copy in whatever the source holds.
		/// </summary>
		[ SoapElement( ElementName = "Mode" )]
		[ XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUserMemAppRole_Mode ;
			}

			set {
				gxTv_SdtUserMemAppRole_Mode = value;
			}

		}
		/// <summary>
		/// SetNull only blanks Mode, and IsNull always returns false because Mode has no null flag.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Mode_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Mode = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Mode_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A plain short with no side effects; writexml writes it at a width of 4 and readxml
		/// parses it as a number.
		/// </summary>
		[ SoapElement( ElementName = "Initialized" )]
		[ XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUserMemAppRole_Initialized ;
			}

			set {
				gxTv_SdtUserMemAppRole_Initialized = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Initialized_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Initialized_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The _Z values have plain accessors with no side effects. SetNull resets this one to "",
		/// which is what a key change calls for every _Z field, and IsNull always returns false.
		/// </summary>
		[ SoapElement( ElementName = "UserGUID_Z" )]
		[ XmlElement( ElementName = "UserGUID_Z"   )]
		public string gxTpr_Userguid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Userguid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Userguid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Userguid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Userguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Userguid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Reset to 0 by a key change; IsNull always returns false.
		/// </summary>
		[ SoapElement( ElementName = "RepId_Z" )]
		[ XmlElement( ElementName = "RepId_Z"   )]
		public int gxTpr_Repid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Repid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Repid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Repid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Repid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Repid_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleAppId_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleAppId_Z"   )]
		public long gxTpr_Usermemapproleappid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleappid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleappid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleappid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleappid_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleId_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleId_Z"   )]
		public long gxTpr_Usermemapproleroleid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleGUID_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleGUID_Z"   )]
		public string gxTpr_Usermemapproleroleguid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleExtId_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleExtId_Z"   )]
		public string gxTpr_Usermemapproleroleextid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleName_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleName_Z"   )]
		public string gxTpr_Usermemapprolerolename_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleDsc_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleDsc_Z"   )]
		public string gxTpr_Usermemapproleroledsc_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleSecPolId_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleSecPolId_Z"   )]
		public int gxTpr_Usermemapprolerolesecpolid_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same null mapping as the creation date's string view, but there is no _N flag for a _Z
		/// date, so the setter touches only the date.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleCreDate_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreDate_Z" , IsNullable=true )]
		public string gxTpr_Usermemapprolecredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z).value ;
			}
			set {
				if (value == null ||  value==GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.Parse( value);
			}

		}
		[ SoapIgnore]
		[ XmlIgnore]
		public DateTime gxTpr_Usermemapprolecredate_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = value;
			}

		}
		/// <summary>
		/// Resets to DateTime.MinValue, which writexml writes as an xsi:nil element when state is
		/// included.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleCreUser_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreUser_Z"   )]
		public string gxTpr_Usermemapprolecreuser_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same null mapping as the other _Z date view, for the update date's copy.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleUpdDate_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Usermemapproleupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z).value ;
			}
			set {
				if (value == null ||  value==GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.Parse( value);
			}

		}
		[ XmlIgnore]
		[ SoapIgnore]
		public DateTime gxTpr_Usermemapproleupddate_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleUpdUser_Z" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdUser_Z"   )]
		public string gxTpr_Usermemapproleupduser_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Direct access to the null flag, with no check that it stays 0 or 1; the value's IsNull
		/// tests it against 1 only.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleRoleGUID_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleGUID_N"   )]
		public short gxTpr_Usermemapproleroleguid_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N = value;
			}

		}
		/// <summary>
		/// Resets the flag to 0, which the value's own IsNull reads as not null; the flag property
		/// itself never reports null.
		/// </summary>
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleExtId_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleExtId_N"   )]
		public short gxTpr_Usermemapproleroleextid_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleName_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleName_N"   )]
		public short gxTpr_Usermemapprolerolename_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolename_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolename_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolename_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolename_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolename_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleDsc_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleDsc_N"   )]
		public short gxTpr_Usermemapproleroledsc_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleRoleSecPolId_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleRoleSecPolId_N"   )]
		public short gxTpr_Usermemapprolerolesecpolid_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The date flags follow the same rule; note that the dates' null state seen by writexml
		/// and ToJSON comes from DateTime.MinValue, not from these flags.
		/// </summary>
		[ SoapElement( ElementName = "UserMemAppRoleCreDate_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreDate_N"   )]
		public short gxTpr_Usermemapprolecredate_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecredate_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolecredate_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecredate_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleCreUser_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleCreUser_N"   )]
		public short gxTpr_Usermemapprolecreuser_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleUpdDate_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdDate_N"   )]
		public short gxTpr_Usermemapproleupddate_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupddate_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleupddate_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupddate_N_IsNull( )
		{
			return false ;
		}

		[ SoapElement( ElementName = "UserMemAppRoleUpdUser_N" )]
		[ XmlElement( ElementName = "UserMemAppRoleUpdUser_N"   )]
		public short gxTpr_Usermemapproleupduser_N
		{
			get {
				return gxTv_SdtUserMemAppRole_Usermemapproleupduser_N ;
			}

			set {
				gxTv_SdtUserMemAppRole_Usermemapproleupduser_N = value;
			}

		}
		public void gxTv_SdtUserMemAppRole_Usermemapproleupduser_N_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Usermemapproleupduser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Usermemapproleupduser_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets the string and date fields to the same defaults as the parameterless constructor
		/// and clears the formatting scratch fields, then binds a business component. Numeric keys,
		/// Initialized and the _N flags are not reset here.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserMemAppRole_Userguid = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid = "";
			gxTv_SdtUserMemAppRole_Usermemapprolerolename = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc = "";
			gxTv_SdtUserMemAppRole_Usermemapprolecredate = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser = "";
			gxTv_SdtUserMemAppRole_Usermemapproleupddate = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapproleupduser = "";
			gxTv_SdtUserMemAppRole_Mode = "";
			gxTv_SdtUserMemAppRole_Userguid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z = "";
			gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z = DateTime.MinValue;
			gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z = "";
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj ;
			// ClassLoader.FindInstance is given the component's name, its class name, an argument
			// array holding context and the assembly captured by the context constructor. The
			// component is initialized, tied to this object through SetSDT, stored by
			// setTransaction for Load and GetMessages, and switched to "INS", so a freshly built
			// object is ready to be inserted.
			obj = (IGxSilentTrn)ClassLoader.FindInstance( "usermemapprole", "Jalnora.Security.API.MySQL.usermemapprole_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, (short)(1));
			setTransaction( obj) ;
			obj.SetMode("INS");
		}

		/// <summary>
		/// Static and shared by every instance; JsonMap creates it on its first call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Static cache of the stateless XML serializers, keyed by type and namespace, and read or
		/// written only inside the lock in ToXml.
		/// </summary>
		private static Hashtable noStateSerializers = new Hashtable();
		/// <summary>
		/// Null until a getter, readxml or an assignment supplies it; ObjectCollection records the
		/// row type each collection holds.
		/// </summary>
		[ ObjectCollection(ItemType=typeof( SdtUserMemAppRole_Rest ))]
		private GxSilentTrnGridCollection gxTv_SdtUserMemAppRole_Rest=null ;
		[ ObjectCollection(ItemType=typeof( SdtUserMemAppRole_Property ))]
		private GxSilentTrnGridCollection gxTv_SdtUserMemAppRole_Prop=null ;
		/// <summary>
		/// Key part stored directly; writes through gxTpr_Userguid also reset the state when the
		/// value changes.
		/// </summary>
		private string gxTv_SdtUserMemAppRole_Userguid ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroleguid ;

		private string gxTv_SdtUserMemAppRole_Usermemapprolerolename ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroledsc ;

		/// <summary>
		/// State value carried through XML and JSON only when state is included.
		/// </summary>
		private short gxTv_SdtUserMemAppRole_Initialized ;

		/// <summary>
		/// Null flags for the value fields: 1 marks null for the matching IsNull method, and every
		/// value setter stores 0.
		/// </summary>
		private short gxTv_SdtUserMemAppRole_Usermemapproleroleguid_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapproleroleextid_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapprolerolename_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapproleroledsc_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapprolecredate_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapprolecreuser_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapproleupddate_N ;

		private short gxTv_SdtUserMemAppRole_Usermemapproleupduser_N ;

		/// <summary>
		/// Parse state of readxml, kept in fields so it survives from one loop pass to the next.
		/// </summary>
		private short readOk ;

		private short nOutParmCount ;

		private int gxTv_SdtUserMemAppRole_Repid ;

		private int gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid ;

		/// <summary>
		/// The _Z copies change only through their accessors, the key-change reset, readxml,
		/// FromXml, the constructors and initialize.
		/// </summary>
		private int gxTv_SdtUserMemAppRole_Repid_Z ;

		private int gxTv_SdtUserMemAppRole_Usermemapprolerolesecpolid_Z ;

		private long gxTv_SdtUserMemAppRole_Usermemapproleappid ;

		private long gxTv_SdtUserMemAppRole_Usermemapproleroleid ;

		private long gxTv_SdtUserMemAppRole_Usermemapproleappid_Z ;

		private long gxTv_SdtUserMemAppRole_Usermemapproleroleid_Z ;

		private string gxTv_SdtUserMemAppRole_Mode ;

		private string gxTv_SdtUserMemAppRole_Userguid_Z ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroleguid_Z ;

		private string gxTv_SdtUserMemAppRole_Usermemapprolerolename_Z ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroledsc_Z ;

		private string sTagName ;

		/// <summary>
		/// Scratch text for the date formatting in writexml and ToJSON; each date rebuilds it from
		/// "".
		/// </summary>
		private string sDateCnv ;

		private string sNumToPad ;

		/// <summary>
		/// DateTime.MinValue stands for no date in all four date fields.
		/// </summary>
		private DateTime gxTv_SdtUserMemAppRole_Usermemapprolecredate ;

		private DateTime gxTv_SdtUserMemAppRole_Usermemapproleupddate ;

		private DateTime gxTv_SdtUserMemAppRole_Usermemapprolecredate_Z ;

		private DateTime gxTv_SdtUserMemAppRole_Usermemapproleupddate_Z ;

		/// <summary>
		/// The date being formatted at the moment by ToJSON.
		/// </summary>
		private DateTime datetime_STZ ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroleextid ;

		private string gxTv_SdtUserMemAppRole_Usermemapprolecreuser ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleupduser ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleroleextid_Z ;

		private string gxTv_SdtUserMemAppRole_Usermemapprolecreuser_Z ;

		private string gxTv_SdtUserMemAppRole_Usermemapproleupduser_Z ;

		/// <summary>
		/// Set only by the context constructor; the parameterless constructor leaves it null and
		/// never calls initialize, the one place it is read.
		/// </summary>
		private System.Reflection.Assembly constructorCallingAssembly ;
	}
}
