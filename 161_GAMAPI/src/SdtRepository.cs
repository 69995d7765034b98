/*
 * Holds one Repository record keyed by RepId and moves it between a silent transaction, XML and a
 * message list. Load passes the key to the transaction from getTransaction, and GetMessages turns
 * that transaction's message list into a collection of SdtMessages_Message items. ToXml and
 * FromXml serialize the object with XmlSerializer. When state is excluded, the Mode, Initialized,
 * _Z and _N members and the two grid collections are ignored, and the serializer built for that
 * case is cached per type and namespace in a static table. FromXml deserializes into a temporary
 * instance and copies its properties one by one into the current one. Only the context constructor
 * stores a context and calls initialize.
 */
using GeneXus.Utils;
namespace GAM.API {
    [System.Serializable()]
    [System.ServiceModel.XmlSerializerFormat()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Repository")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Repository", Namespace = "GAM")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SdtRepository_RepositoryNumerators))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SdtRepository_RepositoryProperties))]
    public partial class SdtRepository : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Sets the record's string fields, their _Z copies and Mode to empty strings and the four
        /// date members to DateTime.MinValue, so none of the strings starts null. The numeric and
        /// bool members keep their type defaults of zero and false. This constructor sets no
        /// context and does not call initialize, and XmlSerializer uses it for the temporary object
        /// it creates in FromXml.
        /// </summary>
        public SdtRepository() {
            this.gxTv_SdtRepository_Repguid = "";
            this.gxTv_SdtRepository_Repver = "";
            this.gxTv_SdtRepository_Repupg = "";
            this.gxTv_SdtRepository_Repnamespace = "";
            this.gxTv_SdtRepository_Repdefauttypename = "";
            this.gxTv_SdtRepository_Repgenaud = "";
            this.gxTv_SdtRepository_Repgensessta = "";
            this.gxTv_SdtRepository_Repuseracttype = "";
            this.gxTv_SdtRepository_Repuserremmetype = "";
            this.gxTv_SdtRepository_Repdsc = "";
            this.gxTv_SdtRepository_Repdsclocalized = "";
            this.gxTv_SdtRepository_Repcredate = System.DateTime.MinValue;
            this.gxTv_SdtRepository_Repcreuser = "";
            this.gxTv_SdtRepository_Repupddate = System.DateTime.MinValue;
            this.gxTv_SdtRepository_Repupduser = "";
            this.gxTv_SdtRepository_Mode = "";
            this.gxTv_SdtRepository_Repguid_Z = "";
            this.gxTv_SdtRepository_Repver_Z = "";
            this.gxTv_SdtRepository_Repupg_Z = "";
            this.gxTv_SdtRepository_Repnamespace_Z = "";
            this.gxTv_SdtRepository_Repdefauttypename_Z = "";
            this.gxTv_SdtRepository_Repgenaud_Z = "";
            this.gxTv_SdtRepository_Repgensessta_Z = "";
            this.gxTv_SdtRepository_Repuseracttype_Z = "";
            this.gxTv_SdtRepository_Repuserremmetype_Z = "";
            this.gxTv_SdtRepository_Repdsc_Z = "";
            this.gxTv_SdtRepository_Repdsclocalized_Z = "";
            this.gxTv_SdtRepository_Repcredate_Z = System.DateTime.MinValue;
            this.gxTv_SdtRepository_Repcreuser_Z = "";
            this.gxTv_SdtRepository_Repupddate_Z = System.DateTime.MinValue;
            this.gxTv_SdtRepository_Repupduser_Z = "";
        }

        /// <summary>
        /// Stores the context before initialize runs and records the assembly that called this
        /// constructor. GetMessages later passes this context to every collection and message it
        /// creates.
        /// </summary>
        public SdtRepository(GeneXus.Application.IGxContext context) {
            this.context = context;
            // GetCallingAssembly reports the assembly of the method that invoked this constructor;
            // on objects built with the parameterless constructor the field stays null.
            constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
            initialize();
        }

        /// <summary>
        /// Looks up a JSON name in a static table shared by all instances, creating the table on
        /// first use. The Hashtable indexer returns null for a key it does not hold, so an unmapped
        /// value yields null rather than an exception.
        /// </summary>
        public override string JsonMap(string value) {
            if ((SdtRepository.mapper == null)) {
                SdtRepository.mapper = new System.Collections.Hashtable();
            }
            return ((string)(SdtRepository.mapper[value]));
        }

        /// <summary>
        /// Loads the record whose RepId equals AV1RepId by passing the key to LoadKey as a
        /// one-element array, in the order GetBCKey declares. Load returns nothing, so any messages
        /// the transaction records are read afterwards through GetMessages.
        /// </summary>
        public void Load(int AV1RepId) {
            GeneXus.Utils.IGxSilentTrn obj;
            obj = this.getTransaction();
            obj.LoadKey(new object[] {
                        AV1RepId});
            return;
        }

        /// <summary>
        /// Describes the primary key as name and type pairs with a single entry, RepId of type int.
        /// This matches the single int that Load accepts and the PK entry in GetMetadata.
        /// </summary>
        public override object[][] GetBCKey() {
            return (new object[][] {
                        new object[] {
                            "RepId",
                            typeof(int)}
            });
        }

        /// <summary>
        /// Builds a new collection on each call by walking the transaction's message list from item
        /// 1 through ItemCount, copying each entry's value, text and type into a new
        /// SdtMessages_Message. With ItemCount 0 the loop body never runs and an empty collection
        /// is returned. With ItemCount 2, items 1 and 2 are copied and the loop stops once item
        /// reaches 3.
        /// </summary>
        public override GeneXus.Utils.IGxCollection GetMessages() {
            short item;
            GeneXus.Utils.IGxCollection oCollection;
            SdtMessages_Message oErrMessage;
            GeneXus.Utils.IGxSilentTrn obj;
            GeneXus.Application.msglist message;
            // The message list is read with 1-based indexes, so counting starts at 1 and the loop
            // condition uses <= ItemCount.
            item = 1;
            // The collection is tagged with the Messages.Message item name and the
            // SdtMessages_Message type in GAM.API. It receives this instance's context, which is
            // null if the parameterless constructor built the object.
            oCollection = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
            obj = this.getTransaction();
            message = obj.GetMessages();
            while ((item <= message.ItemCount)) {
                oErrMessage = new SdtMessages_Message(context);
                oErrMessage.gxTpr_Id = message.getItemValue(((int)(item)));
                oErrMessage.gxTpr_Description = message.getItemText(((int)(item)));
                oErrMessage.gxTpr_Type = message.getItemType(((int)(item)));
                oCollection.Add(oErrMessage, 0);
                item = ((short)((item + 1)));
            }
            return oCollection;
        }

        /// <summary>
        /// Returns fixed descriptive properties, built fresh on every call. The values are
        /// JSON-style text stored as plain strings, and nothing here parses them.
        /// </summary>
        public override GeneXus.Utils.GXProperties GetMetadata() {
            GeneXus.Utils.GXProperties metadata;
            metadata = new GeneXus.Utils.GXProperties();
            metadata.Set("Name", "Repository");
            metadata.Set("BT", "Repository");
            // PK and PKAssigned both list RepId, the same single key that GetBCKey returns.
            metadata.Set("PK", "[ \"RepId\" ]");
            metadata.Set("PKAssigned", "[ \"RepId\" ]");
            // Levels names the two child levels, whose item types are the ones declared on the Num
            // and Prop grid collections.
            metadata.Set("Levels", "[ \"RepositoryNumerators\",\"RepositoryProperties\" ]");
            // Each FKList entry pairs the foreign key columns with an FKMap of local-to-referenced
            // renames. For example, the second entry reads RepDefAutTypeName in this record as
            // RepAutTypeName in the referenced key, while the first entry, RepId alone, has an
            // empty map.
            metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"RepAutTypeName\" ],\"FKMap\":[ \"RepDefAutTypeName-RepAutTypeName\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"RepDefRoleId-RoleId\" ] },{ \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[ \"RepDefSecPolId-SecPolId\" ] } ]");
            metadata.Set("AllowInsert", "True");
            metadata.Set("AllowUpdate", "True");
            metadata.Set("AllowDelete", "True");
            return metadata;
        }

        /// <summary>
        /// Caches serializers built with attribute overrides, keyed by a Tuple of runtime type and
        /// namespace. Because Tuple compares by value, two calls with the same type and namespace
        /// share one serializer. A serializer built with overrides generates new serialization code
        /// each time it is constructed, so reuse avoids repeating that work on every call. The
        /// table is static and shared across instances and threads, and Synchronized wraps it for
        /// concurrent access.
        /// </summary>
        private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
        /// <summary>
        /// Serializes this object to an XML string under sNameSpace. includeHeader decides whether
        /// the XML declaration is written, and includeState decides whether the bookkeeping members
        /// listed below are written or ignored.
        /// </summary>
        public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace) {
            string sXml;
            System.Xml.Serialization.XmlSerializer stateSerializer;
            System.Xml.Serialization.XmlAttributeOverrides attributeOverrides;
            System.Xml.Serialization.XmlAttributes attributes;
            // Without state, every listed member is marked XmlIgnore through one shared
            // XmlAttributes instance, so the output keeps only members not named in this list.
            if (!includeState) {
                attributeOverrides = new System.Xml.Serialization.XmlAttributeOverrides();
                attributes = new System.Xml.Serialization.XmlAttributes();
                attributes.XmlIgnore = true;
                attributeOverrides.Add(this.GetType(), "gxTpr_Prop_GxSilentTrnGridCollection", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Num_GxSilentTrnGridCollection", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Mode", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repid_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repguid_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repver_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repupg_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repnamespace_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefauttypename_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repgenaud_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repgensessta_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuseracttype_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuseracttimeout_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserremmetype_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserremmetimeout_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserrecpwdkeytimeout_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserchrminlog_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserattloglockuser_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserattloglocksession_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repcanreguser_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repgiveanoses_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repanouserid_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefroleid_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefsecpolid_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqpwd_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqemail_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqfirstname_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqlastname_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqbir_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqgen_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqphone_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqaddress_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqcity_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqstate_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqcountry_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqpostcode_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqlng_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqtimezone_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repuserreqphoto_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdsc_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdsclocalized_Z", attributes);
                // The _Z copies of the two dates are named here through members ending in
                // _Nullable, whereas FromXml copies gxTpr_Repcredate_Z and gxTpr_Repupddate_Z;
                // renaming either form affects which member is ignored.
                attributeOverrides.Add(this.GetType(), "gxTpr_Repcredate_Z_Nullable", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repcreuser_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repupddate_Z_Nullable", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repupduser_Z", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefauttypename_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repanouserid_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefroleid_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repdefsecpolid_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repcredate_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repcreuser_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repupddate_N", attributes);
                attributeOverrides.Add(this.GetType(), "gxTpr_Repupduser_N", attributes);
                // Reuses a cached serializer for this runtime type and namespace. The overrides
                // built above take effect only when the cache has no entry, so a change to the
                // ignore list does not alter a serializer already cached for the life of the
                // process.
                stateSerializer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[System.Tuple.Create(this.GetType(), sNameSpace)];
                // On a miss, the chained assignment stores the new override serializer in the
                // table and in stateSerializer at the same time.
                if (stateSerializer == null)
                    statelessSerializers[System.Tuple.Create(this.GetType(), sNameSpace)] = stateSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), attributeOverrides, new System.Type[] {
                }, null, sNameSpace);
            }
            else {
                // With state included no overrides are needed, and this constructor form is one
                // the framework caches itself, so it is built on each call without a local cache.
                stateSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
            }
            System.IO.MemoryStream stream;
            stream = new System.IO.MemoryStream();
            System.Xml.XmlWriter writer;
            System.Xml.XmlWriterSettings settings;
            settings = new System.Xml.XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;
            writer = System.Xml.XmlWriter.Create(stream, settings);
            System.Xml.Serialization.XmlSerializerNamespaces ns;
            ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            // Mapping the empty prefix to sNameSpace makes it the default namespace. Elements are
            // therefore written without a prefix, and the usual xsi and xsd declarations are not
            // added.
            ns.Add(string.Empty, sNameSpace);
            stateSerializer.Serialize(writer, this, ns);
            // The writer filled the stream from its start, so the stream is rewound to position 0
            // before it is read back as text.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            System.IO.StreamReader streamReader;
            // StreamReader decodes as UTF-8 by default and drops a leading byte order mark, so the
            // returned string is plain XML text.
            streamReader = new System.IO.StreamReader(stream);
            sXml = streamReader.ReadToEnd();
            stream.Close();
            return sXml;
        }

        /// <summary>
        /// Replaces this object's values with those in the XML string s. A string that is empty or
        /// only whitespace leaves the object unchanged, and a null s throws at Trim. The namespace
        /// is fixed to GAM, the one the XmlType attribute declares, so the input must use that
        /// namespace whatever ToXml was given.
        /// </summary>
        public override void FromXml(string s, string name) {
            if ((s.Trim().Length == 0)) return;
            SdtRepository obj;
            System.Xml.Serialization.XmlSerializer deserializer;
            System.IO.StringReader sr;
            deserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
            sr = new System.IO.StringReader(s);
            // Reader settings forbid DTDs, so a document carrying one raises an exception, and
            // with no resolver set no external resource is fetched. The result is a new instance
            // made through the parameterless constructor, so it has no context of its own.
            obj = ((SdtRepository)(deserializer.Deserialize(System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))));
            sr.Close();
            // Values are copied into this instance rather than replacing it. Callers holding this
            // object therefore see the loaded data, and the object keeps its context and recorded
            // calling assembly.
            SdtRepository _this = this;
            // Assignments go through the properties in a fixed sequence: current values and the
            // two collections first, then Mode and Initialized, then the _Z copies and finally the
            // _N members.
            _this.gxTpr_Repid = obj.gxTpr_Repid;
            _this.gxTpr_Repguid = obj.gxTpr_Repguid;
            _this.gxTpr_Repver = obj.gxTpr_Repver;
            _this.gxTpr_Repupg = obj.gxTpr_Repupg;
            _this.gxTpr_Repnamespace = obj.gxTpr_Repnamespace;
            _this.gxTpr_Repdefauttypename = obj.gxTpr_Repdefauttypename;
            _this.gxTpr_Repgenaud = obj.gxTpr_Repgenaud;
            _this.gxTpr_Repgensessta = obj.gxTpr_Repgensessta;
            _this.gxTpr_Repuseracttype = obj.gxTpr_Repuseracttype;
            _this.gxTpr_Repuseracttimeout = obj.gxTpr_Repuseracttimeout;
            _this.gxTpr_Repuserremmetype = obj.gxTpr_Repuserremmetype;
            _this.gxTpr_Repuserremmetimeout = obj.gxTpr_Repuserremmetimeout;
            _this.gxTpr_Repuserrecpwdkeytimeout = obj.gxTpr_Repuserrecpwdkeytimeout;
            _this.gxTpr_Repuserchrminlog = obj.gxTpr_Repuserchrminlog;
            _this.gxTpr_Repuserattloglockuser = obj.gxTpr_Repuserattloglockuser;
            _this.gxTpr_Repuserattloglocksession = obj.gxTpr_Repuserattloglocksession;
            _this.gxTpr_Repcanreguser = obj.gxTpr_Repcanreguser;
            _this.gxTpr_Repgiveanoses = obj.gxTpr_Repgiveanoses;
            _this.gxTpr_Repanouserid = obj.gxTpr_Repanouserid;
            _this.gxTpr_Repdefroleid = obj.gxTpr_Repdefroleid;
            _this.gxTpr_Repdefsecpolid = obj.gxTpr_Repdefsecpolid;
            _this.gxTpr_Repuserreqpwd = obj.gxTpr_Repuserreqpwd;
            _this.gxTpr_Repuserreqemail = obj.gxTpr_Repuserreqemail;
            _this.gxTpr_Repuserreqfirstname = obj.gxTpr_Repuserreqfirstname;
            _this.gxTpr_Repuserreqlastname = obj.gxTpr_Repuserreqlastname;
            _this.gxTpr_Repuserreqbir = obj.gxTpr_Repuserreqbir;
            _this.gxTpr_Repuserreqgen = obj.gxTpr_Repuserreqgen;
            _this.gxTpr_Repuserreqphone = obj.gxTpr_Repuserreqphone;
            _this.gxTpr_Repuserreqaddress = obj.gxTpr_Repuserreqaddress;
            _this.gxTpr_Repuserreqcity = obj.gxTpr_Repuserreqcity;
            _this.gxTpr_Repuserreqstate = obj.gxTpr_Repuserreqstate;
            _this.gxTpr_Repuserreqcountry = obj.gxTpr_Repuserreqcountry;
            _this.gxTpr_Repuserreqpostcode = obj.gxTpr_Repuserreqpostcode;
            _this.gxTpr_Repuserreqlng = obj.gxTpr_Repuserreqlng;
            _this.gxTpr_Repuserreqtimezone = obj.gxTpr_Repuserreqtimezone;
            _this.gxTpr_Repuserreqphoto = obj.gxTpr_Repuserreqphoto;
            _this.gxTpr_Repdsc = obj.gxTpr_Repdsc;
            _this.gxTpr_Prop = obj.gxTpr_Prop;
            _this.gxTpr_Num = obj.gxTpr_Num;
            _this.gxTpr_Repdsclocalized = obj.gxTpr_Repdsclocalized;
            _this.gxTpr_Repcredate = obj.gxTpr_Repcredate;
            _this.gxTpr_Repcreuser = obj.gxTpr_Repcreuser;
            _this.gxTpr_Repupddate = obj.gxTpr_Repupddate;
            _this.gxTpr_Repupduser = obj.gxTpr_Repupduser;
            // Mode and Initialized follow the XML when it carries them, and otherwise take
            // whatever the temporary object holds.
            _this.gxTpr_Mode = obj.gxTpr_Mode;
            _this.gxTpr_Initialized = obj.gxTpr_Initialized;
            // XML written by ToXml without state has no _Z or _N members. Those values are then
            // not set from the XML, so what is copied here is whatever the temporary object holds
            // after its parameterless constructor.
            _this.gxTpr_Repid_Z = obj.gxTpr_Repid_Z;
            _this.gxTpr_Repguid_Z = obj.gxTpr_Repguid_Z;
            _this.gxTpr_Repver_Z = obj.gxTpr_Repver_Z;
            _this.gxTpr_Repupg_Z = obj.gxTpr_Repupg_Z;
            _this.gxTpr_Repnamespace_Z = obj.gxTpr_Repnamespace_Z;
            _this.gxTpr_Repdefauttypename_Z = obj.gxTpr_Repdefauttypename_Z;
            _this.gxTpr_Repgenaud_Z = obj.gxTpr_Repgenaud_Z;
            _this.gxTpr_Repgensessta_Z = obj.gxTpr_Repgensessta_Z;
            _this.gxTpr_Repuseracttype_Z = obj.gxTpr_Repuseracttype_Z;
            _this.gxTpr_Repuseracttimeout_Z = obj.gxTpr_Repuseracttimeout_Z;
            _this.gxTpr_Repuserremmetype_Z = obj.gxTpr_Repuserremmetype_Z;
            _this.gxTpr_Repuserremmetimeout_Z = obj.gxTpr_Repuserremmetimeout_Z;
            _this.gxTpr_Repuserrecpwdkeytimeout_Z = obj.gxTpr_Repuserrecpwdkeytimeout_Z;
            _this.gxTpr_Repuserchrminlog_Z = obj.gxTpr_Repuserchrminlog_Z;
            _this.gxTpr_Repuserattloglockuser_Z = obj.gxTpr_Repuserattloglockuser_Z;
            _this.gxTpr_Repuserattloglocksession_Z = obj.gxTpr_Repuserattloglocksession_Z;
            _this.gxTpr_Repcanreguser_Z = obj.gxTpr_Repcanreguser_Z;
            _this.gxTpr_Repgiveanoses_Z = obj.gxTpr_Repgiveanoses_Z;
            _this.gxTpr_Repanouserid_Z = obj.gxTpr_Repanouserid_Z;
            _this.gxTpr_Repdefroleid_Z = obj.gxTpr_Repdefroleid_Z;
            _this.gxTpr_Repdefsecpolid_Z = obj.gxTpr_Repdefsecpolid_Z;
            _this.gxTpr_Repuserreqpwd_Z = obj.gxTpr_Repuserreqpwd_Z;
            _this.gxTpr_Repuserreqemail_Z = obj.gxTpr_Repuserreqemail_Z;
            _this.gxTpr_Repuserreqfirstname_Z = obj.gxTpr_Repuserreqfirstname_Z;
            _this.gxTpr_Repuserreqlastname_Z = obj.gxTpr_Repuserreqlastname_Z;
            _this.gxTpr_Repuserreqbir_Z = obj.gxTpr_Repuserreqbir_Z;
            _this.gxTpr_Repuserreqgen_Z = obj.gxTpr_Repuserreqgen_Z;
            _this.gxTpr_Repuserreqphone_Z = obj.gxTpr_Repuserreqphone_Z;
            _this.gxTpr_Repuserreqaddress_Z = obj.gxTpr_Repuserreqaddress_Z;
            _this.gxTpr_Repuserreqcity_Z = obj.gxTpr_Repuserreqcity_Z;
            _this.gxTpr_Repuserreqstate_Z = obj.gxTpr_Repuserreqstate_Z;
            _this.gxTpr_Repuserreqcountry_Z = obj.gxTpr_Repuserreqcountry_Z;
            _this.gxTpr_Repuserreqpostcode_Z = obj.gxTpr_Repuserreqpostcode_Z;
            _this.gxTpr_Repuserreqlng_Z = obj.gxTpr_Repuserreqlng_Z;
            _this.gxTpr_Repuserreqtimezone_Z = obj.gxTpr_Repuserreqtimezone_Z;
            _this.gxTpr_Repuserreqphoto_Z = obj.gxTpr_Repuserreqphoto_Z;
            _this.gxTpr_Repdsc_Z = obj.gxTpr_Repdsc_Z;
            _this.gxTpr_Repdsclocalized_Z = obj.gxTpr_Repdsclocalized_Z;
            _this.gxTpr_Repcredate_Z = obj.gxTpr_Repcredate_Z;
            _this.gxTpr_Repcreuser_Z = obj.gxTpr_Repcreuser_Z;
            _this.gxTpr_Repupddate_Z = obj.gxTpr_Repupddate_Z;
            _this.gxTpr_Repupduser_Z = obj.gxTpr_Repupduser_Z;
            _this.gxTpr_Repdefauttypename_N = obj.gxTpr_Repdefauttypename_N;
            _this.gxTpr_Repanouserid_N = obj.gxTpr_Repanouserid_N;
            _this.gxTpr_Repdefroleid_N = obj.gxTpr_Repdefroleid_N;
            _this.gxTpr_Repdefsecpolid_N = obj.gxTpr_Repdefsecpolid_N;
            _this.gxTpr_Repcredate_N = obj.gxTpr_Repcredate_N;
            _this.gxTpr_Repcreuser_N = obj.gxTpr_Repcreuser_N;
            _this.gxTpr_Repupddate_N = obj.gxTpr_Repupddate_N;
            _this.gxTpr_Repupduser_N = obj.gxTpr_Repupduser_N;
        }

        #region "Properties"
        /// <summary>
        /// Child rows whose items are SdtRepository_RepositoryProperties, as the attribute records;
        /// the field stays null until it is assigned.
        /// </summary>
        [GeneXus.Utils.ObjectCollectionAttribute(ItemType = typeof(SdtRepository_RepositoryProperties))]

        private GxSilentTrnGridCollection gxTv_SdtRepository_Prop = null;

        /// <summary>
        /// Child rows whose items are SdtRepository_RepositoryNumerators; like the Prop collection,
        /// it starts as null.
        /// </summary>
        [GeneXus.Utils.ObjectCollectionAttribute(ItemType = typeof(SdtRepository_RepositoryNumerators))]

        private GxSilentTrnGridCollection gxTv_SdtRepository_Num = null;
        #endregion

        /// <summary>
        /// Shared by all instances and created on the first call to JsonMap.
        /// </summary>
        private static System.Collections.Hashtable mapper;
        /// <summary>
        /// Timeout and count settings are held as short, which limits them to -32768 through 32767;
        /// each has a matching _Z copy below.
        /// </summary>
        private short gxTv_SdtRepository_Repuseracttimeout;
        private short gxTv_SdtRepository_Repuserremmetimeout;
        private short gxTv_SdtRepository_Repuserrecpwdkeytimeout;
        private short gxTv_SdtRepository_Repuserchrminlog;
        private short gxTv_SdtRepository_Repuserattloglockuser;
        private short gxTv_SdtRepository_Repuserattloglocksession;
        private short gxTv_SdtRepository_Initialized;
        private short gxTv_SdtRepository_Repuseracttimeout_Z;
        private short gxTv_SdtRepository_Repuserremmetimeout_Z;
        private short gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z;
        private short gxTv_SdtRepository_Repuserchrminlog_Z;
        private short gxTv_SdtRepository_Repuserattloglockuser_Z;
        private short gxTv_SdtRepository_Repuserattloglocksession_Z;
        /// <summary>
        /// There is one _N member for each of Repdefauttypename, Repanouserid, Repdefroleid,
        /// Repdefsecpolid, Repcredate, Repcreuser, Repupddate and Repupduser. All default to 0.
        /// </summary>
        private short gxTv_SdtRepository_Repdefauttypename_N;
        private short gxTv_SdtRepository_Repanouserid_N;
        private short gxTv_SdtRepository_Repdefroleid_N;
        private short gxTv_SdtRepository_Repdefsecpolid_N;
        private short gxTv_SdtRepository_Repcredate_N;
        private short gxTv_SdtRepository_Repcreuser_N;
        private short gxTv_SdtRepository_Repupddate_N;
        private short gxTv_SdtRepository_Repupduser_N;
        private short readOk;
        private short nOutParmCount;
        /// <summary>
        /// RepId is an int, matching the int key in GetBCKey and Load; Repdefsecpolid and both _Z
        /// copies share that type.
        /// </summary>
        private int gxTv_SdtRepository_Repid;
        private int gxTv_SdtRepository_Repdefsecpolid;
        private int gxTv_SdtRepository_Repid_Z;
        private int gxTv_SdtRepository_Repdefsecpolid_Z;
        /// <summary>
        /// Repanouserid and Repdefroleid are held as long, wider than the int RepId, together with
        /// their _Z copies.
        /// </summary>
        private long gxTv_SdtRepository_Repanouserid;
        private long gxTv_SdtRepository_Repdefroleid;
        private long gxTv_SdtRepository_Repanouserid_Z;
        private long gxTv_SdtRepository_Repdefroleid_Z;
        /// <summary>
        /// These strings and their _Z copies start as empty strings under the parameterless
        /// constructor.
        /// </summary>
        private string gxTv_SdtRepository_Repguid;
        private string gxTv_SdtRepository_Repver;
        private string gxTv_SdtRepository_Repupg;
        private string gxTv_SdtRepository_Repnamespace;
        private string gxTv_SdtRepository_Repdefauttypename;
        private string gxTv_SdtRepository_Repgenaud;
        private string gxTv_SdtRepository_Repgensessta;
        private string gxTv_SdtRepository_Repuseracttype;
        private string gxTv_SdtRepository_Repuserremmetype;
        private string gxTv_SdtRepository_Repdsc;
        private string gxTv_SdtRepository_Mode;
        private string gxTv_SdtRepository_Repguid_Z;
        private string gxTv_SdtRepository_Repver_Z;
        private string gxTv_SdtRepository_Repupg_Z;
        private string gxTv_SdtRepository_Repnamespace_Z;
        private string gxTv_SdtRepository_Repdefauttypename_Z;
        private string gxTv_SdtRepository_Repgenaud_Z;
        private string gxTv_SdtRepository_Repgensessta_Z;
        private string gxTv_SdtRepository_Repuseracttype_Z;
        private string gxTv_SdtRepository_Repuserremmetype_Z;
        private string gxTv_SdtRepository_Repdsc_Z;
        private string sTagName;
        private string sDateCnv;
        private string sNumToPad;
        /// <summary>
        /// Dates and their _Z copies start at DateTime.MinValue under the parameterless
        /// constructor.
        /// </summary>
        private System.DateTime gxTv_SdtRepository_Repcredate;
        private System.DateTime gxTv_SdtRepository_Repupddate;
        private System.DateTime gxTv_SdtRepository_Repcredate_Z;
        private System.DateTime gxTv_SdtRepository_Repupddate_Z;
        private System.DateTime datetime_STZ;
        /// <summary>
        /// Flags default to false, and FromXml copies each one and its _Z copy separately.
        /// </summary>
        private bool gxTv_SdtRepository_Repcanreguser;
        private bool gxTv_SdtRepository_Repgiveanoses;
        private bool gxTv_SdtRepository_Repuserreqpwd;
        private bool gxTv_SdtRepository_Repuserreqemail;
        private bool gxTv_SdtRepository_Repuserreqfirstname;
        private bool gxTv_SdtRepository_Repuserreqlastname;
        private bool gxTv_SdtRepository_Repuserreqbir;
        private bool gxTv_SdtRepository_Repuserreqgen;
        private bool gxTv_SdtRepository_Repuserreqphone;
        private bool gxTv_SdtRepository_Repuserreqaddress;
        private bool gxTv_SdtRepository_Repuserreqcity;
        private bool gxTv_SdtRepository_Repuserreqstate;
        private bool gxTv_SdtRepository_Repuserreqcountry;
        private bool gxTv_SdtRepository_Repuserreqpostcode;
        private bool gxTv_SdtRepository_Repuserreqlng;
        private bool gxTv_SdtRepository_Repuserreqtimezone;
        private bool gxTv_SdtRepository_Repuserreqphoto;
        private bool gxTv_SdtRepository_Repcanreguser_Z;
        private bool gxTv_SdtRepository_Repgiveanoses_Z;
        private bool gxTv_SdtRepository_Repuserreqpwd_Z;
        private bool gxTv_SdtRepository_Repuserreqemail_Z;
        private bool gxTv_SdtRepository_Repuserreqfirstname_Z;
        private bool gxTv_SdtRepository_Repuserreqlastname_Z;
        private bool gxTv_SdtRepository_Repuserreqbir_Z;
        private bool gxTv_SdtRepository_Repuserreqgen_Z;
        private bool gxTv_SdtRepository_Repuserreqphone_Z;
        private bool gxTv_SdtRepository_Repuserreqaddress_Z;
        private bool gxTv_SdtRepository_Repuserreqcity_Z;
        private bool gxTv_SdtRepository_Repuserreqstate_Z;
        private bool gxTv_SdtRepository_Repuserreqcountry_Z;
        private bool gxTv_SdtRepository_Repuserreqpostcode_Z;
        private bool gxTv_SdtRepository_Repuserreqlng_Z;
        private bool gxTv_SdtRepository_Repuserreqtimezone_Z;
        private bool gxTv_SdtRepository_Repuserreqphoto_Z;
        /// <summary>
        /// Like the strings above, these and their _Z copies start empty under the parameterless
        /// constructor.
        /// </summary>
        private string gxTv_SdtRepository_Repdsclocalized;
        private string gxTv_SdtRepository_Repcreuser;
        private string gxTv_SdtRepository_Repupduser;
        private string gxTv_SdtRepository_Repdsclocalized_Z;
        private string gxTv_SdtRepository_Repcreuser_Z;
        private string gxTv_SdtRepository_Repupduser_Z;
        /// <summary>
        /// Set only by the context constructor; it is null when the parameterless constructor, and
        /// therefore XmlSerializer, created the object.
        /// </summary>
        private System.Reflection.Assembly constructorCallingAssembly;
    }
}
