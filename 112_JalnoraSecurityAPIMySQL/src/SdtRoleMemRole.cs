/*
 * Holds one record keyed by RepId, RoleMemRoleParent and RoleMemRoleChild, with child-role fields
 * and creation and update fields. It moves that record between object form, XML, JSON and a
 * transaction object located by name. XML goes through XmlSerializer in ToXml and FromXml, or
 * through the hand-written readxml and writexml. Every value field has a _Z companion, and each
 * non-key field has an _N flag that its setter clears and its SetNull raises to 1; changing any
 * key part sets Mode to "INS" and blanks all _Z fields. Only the context constructor runs
 * initialize, which creates the transaction object and passes it to setTransaction; Load and
 * GetMessages reach a transaction through getTransaction.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// The attributes make XmlSerializer map this type to the type and root name RoleMemRole in the
    /// jalnora.security namespace, which is why FromXml deserializes with that namespace.
    /// XmlSerializerFormat selects the XmlSerializer for service contracts. The class also
    /// implements the ASP.NET IRequiresSessionState marker. Each field carries up to three kinds of
    /// state: the value, a _Z companion, and, for non-key fields, an _N flag.
    /// </summary>
    [Serializable]
    [System.ServiceModel.XmlSerializerFormat]
    [System.Xml.Serialization.XmlType(TypeName = @"RoleMemRole", Namespace = "jalnora.security")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RoleMemRole")]
    public class SdtRoleMemRole : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Parameterless constructor, required by XmlSerializer in ToXml and FromXml. It only seeds
        /// strings with "" and dates with DateTime.MinValue. Numeric fields keep their default 0,
        /// no context is stored and initialize is not called, so setTransaction is never reached
        /// for instances made this way. The temporary copy that FromXml deserializes into is one
        /// such instance.
        /// </summary>
        public SdtRoleMemRole()
        {
            /* Constructor for serialization */
            gxTv_SdtRoleMemRole_Roleguidchild = "";
            // These defaults match the SetNull values of each field, but the _N flags stay 0, so
            // IsNull reports false for a freshly built instance even though its strings are empty
            // and its dates are MinValue.
            gxTv_SdtRoleMemRole_Roleextidchild = "";
            gxTv_SdtRoleMemRole_Rolenamechild = "";
            gxTv_SdtRoleMemRole_Rolecredatechild = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolecreuserchild = "";
            gxTv_SdtRoleMemRole_Roleupddatechild = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Roleupduserchild = "";
            gxTv_SdtRoleMemRole_Rolememrolecredate = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolememrolecreuser = "";
            gxTv_SdtRoleMemRole_Rolememroleupddate = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolememroleupduser = "";

            // Mode starts empty rather than "INS"; the key setters are where this class writes
            // "INS" into it. The _Z strings and dates get the same "" and MinValue defaults as the
            // values they accompany, and the numeric _Z fields share the 0 default of their
            // values.
            gxTv_SdtRoleMemRole_Mode = "";
            gxTv_SdtRoleMemRole_Roleguidchild_Z = "";
            gxTv_SdtRoleMemRole_Roleextidchild_Z = "";
            gxTv_SdtRoleMemRole_Rolenamechild_Z = "";
            gxTv_SdtRoleMemRole_Rolecredatechild_Z = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolecreuserchild_Z = "";
            gxTv_SdtRoleMemRole_Roleupddatechild_Z = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Roleupduserchild_Z = "";
            gxTv_SdtRoleMemRole_Rolememrolecredate_Z = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolememrolecreuser_Z = "";
            gxTv_SdtRoleMemRole_Rolememroleupddate_Z = (DateTime)(DateTime.MinValue);
            gxTv_SdtRoleMemRole_Rolememroleupduser_Z = "";

        }
        /// <summary>
        /// Assembly that called the context constructor, captured before initialize runs because
        /// initialize hands it to ClassLoader.FindInstance when locating the transaction class by
        /// name. It stays null for instances made with the parameterless constructor.
        /// </summary>
        private System.Reflection.Assembly constructorCallingAssembly;

        /// <summary>
        /// Constructor for normal use: it stores the application context, records the calling
        /// assembly, then runs initialize, which resets the fields and creates, prepares and
        /// registers the transaction object. The order matters because initialize reads both
        /// context and constructorCallingAssembly.
        /// </summary>
        public SdtRoleMemRole(IGxContext context)
        {
            this.context = context;
            // Assembly.GetCallingAssembly returns the assembly of the method that invoked the
            // current method. Taking it here, not inside initialize, makes it name the caller of
            // this constructor rather than this class's own assembly.
            this.constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
            initialize();
		}

		/// <summary>
		/// Looks up a JSON name alias in the static mapper table, creating the table on first use.
		/// mapper is private and nothing in this class adds entries to it. The Hashtable indexer
		/// returns null for a key it does not hold, and casting that null to string yields null
		/// rather than an exception, so every call here returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		} 

		/// <summary>
		/// Asks the transaction object to load the record with the given composite key. Values go
		/// in the order RepId, RoleMemRoleParent, RoleMemRoleChild, the same order as GetBCKey and
		/// the PK metadata. Swapping parent and child therefore asks for a different key. Load
		/// returns nothing; messages about the outcome can be read afterwards with GetMessages,
		/// which also goes through getTransaction.
		/// </summary>
		public void Load(int AV1RepId ,
                        long AV18RoleMemRoleParent ,
                        long AV19RoleMemRoleChild )
		{
            IGxSilentTrn obj;
            obj = getTransaction();
            // The explicit casts fix the boxed types as int, long and long, lining up with the
            // types GetBCKey declares for each key part.
            obj.LoadKey(new Object[] { (int)AV1RepId,(long)AV18RoleMemRoleParent,(long)AV19RoleMemRoleChild});
            return  ;
        }

		/// <summary>
		/// Describes the composite key as name and type pairs, in the same order Load passes
		/// values: RepId as int, then RoleMemRoleParent and RoleMemRoleChild as long. Changing a
		/// type or the order here without also changing Load and the PK metadata would make them
		/// disagree.
		/// </summary>
		public override Object[][] GetBCKey()
		{
			return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}
			, new Object[]{"RoleMemRoleParent", typeof(long)}
			, new Object[]{"RoleMemRoleChild", typeof(long)}
			}); 
		} 

		/// <summary>
		/// Copies the transaction's message list into a new collection of SdtMessages_Message
		/// items, taking id, description and type from each entry. A collection is always returned,
		/// empty when the list has no items.
		/// </summary>
		public override GeneXus.Utils.IGxCollection GetMessages ()
		{
			// The message list is read from index 1, and the loop runs while the index is at most
			// ItemCount. With two messages it reads indices 1 and 2 and stops when the index
			// reaches 3. The index is a short, which bounds the counts this loop can walk.
			short gxindex = 1;
			GeneXus.Utils.IGxCollection msgs = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			SdtMessages_Message m1;
			IGxSilentTrn obj;
			obj = getTransaction();
			GeneXus.Application.msglist mList = obj.GetMessages();
			while (gxindex <= mList.ItemCount)
			{
				m1 = new SdtMessages_Message(context);
				m1.gxTpr_Id = mList.getItemValue(gxindex);
				m1.gxTpr_Description = mList.getItemText(gxindex);
				m1.gxTpr_Type = mList.getItemType(gxindex);
				msgs.Add(m1, 0);;
				gxindex = (short)(gxindex + 1);
			}
			return msgs;
		}

		/// <summary>
		/// Returns a fixed description of this record type as named string properties. The
		/// JSON-shaped texts are literals, not built from the fields or from GetBCKey, so they must
		/// be edited by hand when the key or the foreign keys change.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "RoleMemRole");
			metadata.Set("BT", "RoleMemRole");
			// PK lists all three key parts in Load's order, while PKAssigned names only
			// RoleMemRoleChild and RoleMemRoleParent, leaving RepId out of that list.
			metadata.Set("PK", "[ \"RepId\",\"RoleMemRoleParent\",\"RoleMemRoleChild\" ]");
			metadata.Set("PKAssigned", "[ \"RoleMemRoleChild\",\"RoleMemRoleParent\" ]");
			// FKList declares two foreign keys over the same pair (RepId, RoleId). One maps
			// RoleMemRoleChild to RoleId and the other maps RoleMemRoleParent to RoleId, so both
			// ids point at rows keyed the same way and share this record's RepId.
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"RoleMemRoleChild-RoleId\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"RoleMemRoleParent-RoleId\" ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Serializes this object with XmlSerializer and returns the text. includeHeader controls
		/// the XML declaration, and sNameSpace becomes the default namespace. includeState decides
		/// whether Mode, Initialized and every _Z and _N member are written. Dates travel through
		/// the string *_Nullable properties, since the DateTime properties are marked XmlIgnore.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xmlStr;
			System.Xml.Serialization.XmlSerializer xmlSoapSer;
			// Stateless output switches off every state member through XmlAttributeOverrides, so
			// only the record values reach the XML.
			if ( ! includeState )
			{
				System.Xml.Serialization.XmlAttributeOverrides xmlAttributeOverride = new System.Xml.Serialization.XmlAttributeOverrides();
				System.Xml.Serialization.XmlAttributes xmlAttributes = new System.Xml.Serialization.XmlAttributes();
				// A single XmlAttributes object with XmlIgnore set is reused for every override,
				// so each listed member gets the same ignore rule. Adding a member name to this
				// list is enough to drop it from stateless output, and a misspelt name silently
				// drops nothing.
				xmlAttributes.XmlIgnore = true;
				// The order is Mode and Initialized, then the _Z values and then the _N flags,
				// mirroring the state block that writexml emits under sIncludeState.
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Mode", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Initialized", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Repid_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememroleparent_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememrolechild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleguidchild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleextidchild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolenamechild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolesecpolidchild_Z", xmlAttributes);
				// The date _Z entries use the *_Nullable names because those are the members
				// XmlSerializer actually writes; the DateTime _Z properties are already XmlIgnore.
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolecredatechild_Z_Nullable", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolecreuserchild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleupddatechild_Z_Nullable", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleupduserchild_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememrolecredate_Z_Nullable", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememrolecreuser_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememroleupddate_Z_Nullable", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememroleupduser_Z", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleguidchild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleextidchild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolenamechild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolesecpolidchild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolecredatechild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolecreuserchild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleupddatechild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Roleupduserchild_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememrolecredate_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememrolecreuser_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememroleupddate_N", xmlAttributes);
				xmlAttributeOverride.Add(this.GetType(), "gxTpr_Rolememroleupduser_N", xmlAttributes);
				// A serializer built with overrides is not cached by XmlSerializer the way the
				// (Type, namespace) form is, so one is kept here per type and namespace and
				// reused by later stateless calls.
				System.Tuple<System.Type, string> serializerKey = System.Tuple.Create(this.GetType(), sNameSpace);
				// statelessSerializers is static and shared by all instances and threads, so the
				// lookup and the insert run under one lock. Two concurrent first calls for the
				// same namespace therefore end up storing and using a single serializer. The
				// override objects above are still built on every call, even when a cached
				// serializer is found.
				lock (statelessSerializers)
				{
					xmlSoapSer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[serializerKey];
					if (xmlSoapSer == null)
					{
						// Built once per type and namespace, with the ignore overrides, no extra
						// types, no root override and sNameSpace as the default namespace.
						xmlSoapSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), xmlAttributeOverride, new System.Type[] {}, null, sNameSpace );
						statelessSerializers[serializerKey] = xmlSoapSer;
					}
				}
			}
			else
			{
				// Stateful output uses the plain constructor, so every public member not marked
				// XmlIgnore is written, including Mode, Initialized and every _Z and _N property.
				xmlSoapSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace );
			}
			System.IO.MemoryStream strm = new System.IO.MemoryStream();
			System.Xml.XmlWriter xmlWrt;
			System.Xml.XmlWriterSettings wSettings;
			System.Xml.Serialization.XmlSerializerNamespaces xmlSerializerNamespace;
			System.IO.StreamReader strmReader;
			wSettings = new System.Xml.XmlWriterSettings();
			// With includeHeader false the writer leaves out the leading XML declaration;
			// otherwise one is emitted.
			wSettings.OmitXmlDeclaration = ! includeHeader ;
			xmlWrt = System.Xml.XmlWriter.Create(strm, wSettings);
			xmlSerializerNamespace = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so the
			// elements come out without a prefix.
			xmlSerializerNamespace.Add(string.Empty, sNameSpace);
			xmlSoapSer.Serialize(xmlWrt, this, xmlSerializerNamespace);
			// Serializing leaves the stream position at the end, so it is rewound to 0 before
			// reading; without this, ReadToEnd would return an empty string.
			strm.Seek(0, System.IO.SeekOrigin.Begin);
			strmReader = new System.IO.StreamReader(strm);
			// The StreamReader decodes with UTF-8 by default, which matches the XmlWriterSettings
			// default encoding used to write the bytes.
			xmlStr = strmReader.ReadToEnd();
			strm.Close();
			return xmlStr;
		}

		/// <summary>
		/// Replaces this record's values with those parsed from XML. Blank or whitespace-only input
		/// is a no-op. The namespace is fixed to "jalnora.security" regardless of name.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0)
			{
				return ;
			}
			SdtRoleMemRole new_xml;
			// Parsed values land in a separate instance built by the parameterless constructor and
			// are then copied here through the public setters. This object therefore keeps its own
			// context and transaction. Deserialize rejects a root element in a namespace other
			// than jalnora.security with an exception.
			System.Xml.Serialization.XmlSerializer xmlSoapSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			new_xml = (SdtRoleMemRole)xmlSoapSer.Deserialize(stringReader);
			stringReader.Close();
			// Key fields are copied first. When their value changes, their setters set Mode to
			// "INS" and blank every _Z field. The Mode and _Z copies further down run afterwards
			// and overwrite that reset with the parsed values, so moving these three lines below
			// them would lose the parsed Mode and _Z.
			this.gxTpr_Repid = new_xml.gxTpr_Repid;
			this.gxTpr_Rolememroleparent = new_xml.gxTpr_Rolememroleparent;
			this.gxTpr_Rolememrolechild = new_xml.gxTpr_Rolememrolechild;
			// Each non-key setter also sets its field's _N flag to 0. The _N copies at the end
			// restore the parsed flags, so they must stay after these lines.
			this.gxTpr_Roleguidchild = new_xml.gxTpr_Roleguidchild;
			this.gxTpr_Roleextidchild = new_xml.gxTpr_Roleextidchild;
			this.gxTpr_Rolenamechild = new_xml.gxTpr_Rolenamechild;
			this.gxTpr_Rolesecpolidchild = new_xml.gxTpr_Rolesecpolidchild;
			// Dates are copied through the DateTime properties, carrying the parsed value directly
			// instead of going back through the string form used for XML.
			this.gxTpr_Rolecredatechild = new_xml.gxTpr_Rolecredatechild;
			this.gxTpr_Rolecreuserchild = new_xml.gxTpr_Rolecreuserchild;
			this.gxTpr_Roleupddatechild = new_xml.gxTpr_Roleupddatechild;
			this.gxTpr_Roleupduserchild = new_xml.gxTpr_Roleupduserchild;
			this.gxTpr_Rolememrolecredate = new_xml.gxTpr_Rolememrolecredate;
			this.gxTpr_Rolememrolecreuser = new_xml.gxTpr_Rolememrolecreuser;
			this.gxTpr_Rolememroleupddate = new_xml.gxTpr_Rolememroleupddate;
			this.gxTpr_Rolememroleupduser = new_xml.gxTpr_Rolememroleupduser;
			// Mode and Initialized are taken as parsed. If the input lacked them, the temporary
			// instance's defaults, "" and 0, are copied in instead.
			this.gxTpr_Mode = new_xml.gxTpr_Mode;
			this.gxTpr_Initialized = new_xml.gxTpr_Initialized;
			// The _Z setters only assign and have no side effects, so their order among themselves
			// does not matter.
			this.gxTpr_Repid_Z = new_xml.gxTpr_Repid_Z;
			this.gxTpr_Rolememroleparent_Z = new_xml.gxTpr_Rolememroleparent_Z;
			this.gxTpr_Rolememrolechild_Z = new_xml.gxTpr_Rolememrolechild_Z;
			this.gxTpr_Roleguidchild_Z = new_xml.gxTpr_Roleguidchild_Z;
			this.gxTpr_Roleextidchild_Z = new_xml.gxTpr_Roleextidchild_Z;
			this.gxTpr_Rolenamechild_Z = new_xml.gxTpr_Rolenamechild_Z;
			this.gxTpr_Rolesecpolidchild_Z = new_xml.gxTpr_Rolesecpolidchild_Z;
			this.gxTpr_Rolecredatechild_Z = new_xml.gxTpr_Rolecredatechild_Z;
			this.gxTpr_Rolecreuserchild_Z = new_xml.gxTpr_Rolecreuserchild_Z;
			this.gxTpr_Roleupddatechild_Z = new_xml.gxTpr_Roleupddatechild_Z;
			this.gxTpr_Roleupduserchild_Z = new_xml.gxTpr_Roleupduserchild_Z;
			this.gxTpr_Rolememrolecredate_Z = new_xml.gxTpr_Rolememrolecredate_Z;
			this.gxTpr_Rolememrolecreuser_Z = new_xml.gxTpr_Rolememrolecreuser_Z;
			this.gxTpr_Rolememroleupddate_Z = new_xml.gxTpr_Rolememroleupddate_Z;
			this.gxTpr_Rolememroleupduser_Z = new_xml.gxTpr_Rolememroleupduser_Z;
			// The _N flags go last, after every setter that clears a flag has already run, so the
			// parsed flags are what remain.
			this.gxTpr_Roleguidchild_N = new_xml.gxTpr_Roleguidchild_N;
			this.gxTpr_Roleextidchild_N = new_xml.gxTpr_Roleextidchild_N;
			this.gxTpr_Rolenamechild_N = new_xml.gxTpr_Rolenamechild_N;
			this.gxTpr_Rolesecpolidchild_N = new_xml.gxTpr_Rolesecpolidchild_N;
			this.gxTpr_Rolecredatechild_N = new_xml.gxTpr_Rolecredatechild_N;
			this.gxTpr_Rolecreuserchild_N = new_xml.gxTpr_Rolecreuserchild_N;
			this.gxTpr_Roleupddatechild_N = new_xml.gxTpr_Roleupddatechild_N;
			this.gxTpr_Roleupduserchild_N = new_xml.gxTpr_Roleupduserchild_N;
			this.gxTpr_Rolememrolecredate_N = new_xml.gxTpr_Rolememrolecredate_N;
			this.gxTpr_Rolememrolecreuser_N = new_xml.gxTpr_Rolememrolecreuser_N;
			this.gxTpr_Rolememroleupddate_N = new_xml.gxTpr_Rolememroleupddate_N;
			this.gxTpr_Rolememroleupduser_N = new_xml.gxTpr_Rolememroleupduser_N;
			
		}

		/// <summary>
		/// Hand-written reader for the element the reader is positioned on. It saves the tag name
		/// and walks the children, storing each recognized one straight into its field. This
		/// bypasses the property setters, so no Mode, _Z or _N side effects happen. It returns the
		/// last reader status, or a negative pass count when a child matches no known name.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// Starts at 1, so an element for which IsSimple is nonzero skips the loop entirely and
			// returns 1 with no fields changed.
			short GXSoapError = (short)(1);
			// sTagName keeps the outer element's name so the loop can recognize when the reader is
			// back on it.
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				// Moves onto the first child. nOutParmCount counts loop passes and later feeds the
				// error code.
				GXSoapError = (short)(oReader.Read());
				nOutParmCount = (short)(0);
				// The loop continues while the node name differs from the saved tag or NodeType is
				// 1, and only while the last read status is positive. A read status of 0 or below
				// therefore ends the loop and becomes the return value.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && ( GXSoapError > 0 ) )
				{
					// readOk is reset on each pass and set to 1 by any branch that matches while
					// the status is positive. A pass in which no branch matched leaves it at 0 and
					// triggers the error block below.
					readOk = (short)(0);
					// The branches are separate ifs, not else-ifs, in the same order in which
					// writexml emits elements. After one branch stores its value and advances, the
					// next element can be caught by a later branch within the same pass. Names are
					// compared on LocalName, so a namespace prefix does not matter.
					if (StringUtil.StrCmp2(oReader.LocalName, "RepId") )
					{
						// Numeric text is parsed with NumberUtil.Val, using "." as the decimal
						// separator, and then cast to the field type; for example, "42" gives 42.
						gxTv_SdtRoleMemRole_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						// Read advances past the consumed element, and its status becomes the new
						// GXSoapError. Later branches in the same pass still store their values
						// after a non-positive status but no longer set readOk.
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleParent") )
					{
						// The parent and child keys are parsed into long fields, matching the
						// 12-digit width writexml uses for them.
						gxTv_SdtRoleMemRole_Rolememroleparent = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleChild") )
					{
						gxTv_SdtRoleMemRole_Rolememrolechild = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleGUIDChild") )
					{
						// String values are stored exactly as read. writexml trims trailing spaces
						// on output, so a value ending in spaces loses them in a write and read
						// round trip.
						gxTv_SdtRoleMemRole_Roleguidchild = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleExtIdChild") )
					{
						gxTv_SdtRoleMemRole_Roleextidchild = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleNameChild") )
					{
						gxTv_SdtRoleMemRole_Rolenamechild = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleSecPolIdChild") )
					{
						gxTv_SdtRoleMemRole_Rolesecpolidchild = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreDateChild") )
					{
						// A value of all zeros, or an element carrying xsi:nil as writexml writes
						// for DateTime.MinValue, becomes DateTime.MinValue. Any other text is
						// parsed by character position.
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							// Positions are 1-based. For text shaped YYYY-MM-DDThh:mm:ss,
							// characters 1 to 4 give the year, 6-7 the month, 9-10 the day, 12-13
							// the hour, 15-16 the minute and 18-19 the second. The separators at
							// 5, 8, 11, 14 and 17 are skipped, and anything after 19, such as
							// fractions or a zone suffix, is ignored.
							gxTv_SdtRoleMemRole_Rolecredatechild = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolecredatechild = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreUserChild") )
					{
						gxTv_SdtRoleMemRole_Rolecreuserchild = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdDateChild") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Roleupddatechild = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Roleupddatechild = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdUserChild") )
					{
						gxTv_SdtRoleMemRole_Roleupduserchild = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreDate") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Rolememrolecredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolememrolecredate = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreUser") )
					{
						gxTv_SdtRoleMemRole_Rolememrolecreuser = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdDate") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Rolememroleupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolememroleupddate = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdUser") )
					{
						gxTv_SdtRoleMemRole_Rolememroleupduser = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// Mode and Initialized are read whenever they are present, whether or not the
					// writer included its state block.
					if (StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtRoleMemRole_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtRoleMemRole_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// The _Z elements fill the _Z fields directly, and no setter runs. A key
					// element read earlier in the same call therefore does not blank them, unlike
					// assigning a key through its property.
					if (StringUtil.StrCmp2(oReader.LocalName, "RepId_Z") )
					{
						gxTv_SdtRoleMemRole_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleParent_Z") )
					{
						gxTv_SdtRoleMemRole_Rolememroleparent_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleChild_Z") )
					{
						gxTv_SdtRoleMemRole_Rolememrolechild_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleGUIDChild_Z") )
					{
						gxTv_SdtRoleMemRole_Roleguidchild_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleExtIdChild_Z") )
					{
						gxTv_SdtRoleMemRole_Roleextidchild_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleNameChild_Z") )
					{
						gxTv_SdtRoleMemRole_Rolenamechild_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleSecPolIdChild_Z") )
					{
						gxTv_SdtRoleMemRole_Rolesecpolidchild_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreDateChild_Z") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Rolecredatechild_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolecredatechild_Z = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreUserChild_Z") )
					{
						gxTv_SdtRoleMemRole_Rolecreuserchild_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdDateChild_Z") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Roleupddatechild_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Roleupddatechild_Z = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdUserChild_Z") )
					{
						gxTv_SdtRoleMemRole_Roleupduserchild_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreDate_Z") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Rolememrolecredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolememrolecredate_Z = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreUser_Z") )
					{
						gxTv_SdtRoleMemRole_Rolememrolecreuser_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdDate_Z") )
					{
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtRoleMemRole_Rolememroleupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtRoleMemRole_Rolememroleupddate_Z = (DateTime)(DateTime.MinValue);
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdUser_Z") )
					{
						gxTv_SdtRoleMemRole_Rolememroleupduser_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// The _N flags arrive as numbers and are stored as short without a range
					// check. Any value other than 1 makes the matching IsNull method return false.
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleGUIDChild_N") )
					{
						gxTv_SdtRoleMemRole_Roleguidchild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleExtIdChild_N") )
					{
						gxTv_SdtRoleMemRole_Roleextidchild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleNameChild_N") )
					{
						gxTv_SdtRoleMemRole_Rolenamechild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleSecPolIdChild_N") )
					{
						gxTv_SdtRoleMemRole_Rolesecpolidchild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreDateChild_N") )
					{
						gxTv_SdtRoleMemRole_Rolecredatechild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleCreUserChild_N") )
					{
						gxTv_SdtRoleMemRole_Rolecreuserchild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdDateChild_N") )
					{
						gxTv_SdtRoleMemRole_Roleupddatechild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleUpdUserChild_N") )
					{
						gxTv_SdtRoleMemRole_Roleupduserchild_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreDate_N") )
					{
						gxTv_SdtRoleMemRole_Rolememrolecredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleCreUser_N") )
					{
						gxTv_SdtRoleMemRole_Rolememrolecreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdDate_N") )
					{
						gxTv_SdtRoleMemRole_Rolememroleupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RoleMemRoleUpdUser_N") )
					{
						gxTv_SdtRoleMemRole_Rolememroleupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// Each pass is counted before it is judged, so a failure on the first pass
					// reports -1 and a failure on the third reports -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// The error text is appended to context.sSOAPErrMsg, naming the outer tag
						// followed by the raw XML at the reader's position. Messages from several
						// failing reads therefore accumulate rather than replace each other.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// A negative status ends the loop and is returned. For example, an unknown
						// child met on the second pass returns -2, while fields stored on earlier
						// passes keep their new values.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// The result is the initial 1, the last Read status, or the negative pass count,
			// whichever was last assigned.
			return GXSoapError;
		}

		/// <summary>
		/// This two-argument form always writes the full state, passing true for sIncludeState.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
        }

        /// <summary>
        /// Writes elements in a fixed order matching readxml. An empty name or namespace falls back
        /// to "RoleMemRole" and "jalnora.security".
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
        {
			// RTrim means that a name made only of spaces counts as empty and gets the fallback as
			// well.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RoleMemRole";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace beginning with the 10-character marker [*:nosend] suppresses the xmlns
			// attribute on the root element. The marker is then cut off so that the per-element
			// comparisons below use the bare namespace.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Right keeps the last Len minus 10 characters. The marker followed by a
				// 3-character name is 13 long, so the 3 characters after the marker remain. If the
				// remainder equals jalnora.security, no element in the output gets an xmlns
				// attribute at all.
				sNameSpace =  StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Integers are formatted with StringUtil.Str at width 9 with 0 decimals and then
			// trimmed, so RepId 42 is written as "42" with no padding.
			oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Repid), 9, 0)));
			// Each element gets its own xmlns only when the outer namespace differs, so children
			// stay in "jalnora.security" even when the root uses another namespace.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The long key fields use width 12 instead of 9, and trimming again removes the
			// padding.
			oWriter.WriteElement("RoleMemRoleParent", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememroleparent), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RoleMemRoleChild", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememrolechild), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// String fields are written with trailing spaces removed.
			oWriter.WriteElement("RoleGUIDChild", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleguidchild));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RoleExtIdChild", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleextidchild));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RoleNameChild", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolenamechild));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// RoleSecPolIdChild is an int and uses the same width 9 as RepId.
			oWriter.WriteElement("RoleSecPolIdChild", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolesecpolidchild), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// DateTime.MinValue marks an empty date. It is written as an empty element that
			// declares the xsi namespace and carries xsi:nil="true", which readxml maps back to
			// MinValue. This branch adds no jalnora.security xmlns even when the outer namespace
			// differs, unlike the valued branch.
			if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolecredatechild) )
			{
				oWriter.WriteStartElement("RoleCreDateChild");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// The valued branch builds YYYY-MM-DDThh:mm:ss by hand, zero-padding each part.
				// sDateCnv and sNumToPad are instance fields reused as scratch for every date in
				// this method and in ToJSON.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				// Padding keeps the last digits. Year 987 gives "987"; "0000" plus "987" is
				// "0000987", and Substring from position Len+1=4 for 4 characters gives "0987".
				// Months pad with "00" the same way: 7 becomes "007", and position 2 for 2
				// characters gives "07".
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolecredatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				oWriter.WriteElement("RoleCreDateChild", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("RoleCreUserChild", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolecreuserchild));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Roleupddatechild) )
			{
				oWriter.WriteStartElement("RoleUpdDateChild");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Roleupddatechild)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				oWriter.WriteElement("RoleUpdDateChild", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("RoleUpdUserChild", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleupduserchild));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolememrolecredate) )
			{
				oWriter.WriteStartElement("RoleMemRoleCreDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolememrolecredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				oWriter.WriteElement("RoleMemRoleCreDate", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("RoleMemRoleCreUser", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolememrolecreuser));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolememroleupddate) )
			{
				oWriter.WriteStartElement("RoleMemRoleUpdDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolememroleupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				oWriter.WriteElement("RoleMemRoleUpdDate", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("RoleMemRoleUpdUser", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolememroleupduser));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Mode, Initialized and every _Z and _N element are written only when sIncludeState is
			// true; readxml accepts them in either case.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRoleMemRole_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Initialized uses width 4, and the _Z numbers below reuse the widths of their
				// values, 9 for int and 12 for long.
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Repid_Z), 9, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleParent_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememroleparent_Z), 12, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleChild_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememrolechild_Z), 12, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleGUIDChild_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleguidchild_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleExtIdChild_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleextidchild_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleNameChild_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolenamechild_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleSecPolIdChild_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolesecpolidchild_Z), 9, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _Z dates follow the same rule as the value dates: an xsi:nil element for
				// MinValue, otherwise the zero-padded text.
				if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolecredatechild_Z) )
				{
					oWriter.WriteStartElement("RoleCreDateChild_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolecredatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					oWriter.WriteElement("RoleCreDateChild_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("RoleCreUserChild_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolecreuserchild_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Roleupddatechild_Z) )
				{
					oWriter.WriteStartElement("RoleUpdDateChild_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Roleupddatechild_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					oWriter.WriteElement("RoleUpdDateChild_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("RoleUpdUserChild_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Roleupduserchild_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolememrolecredate_Z) )
				{
					oWriter.WriteStartElement("RoleMemRoleCreDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolememrolecredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					oWriter.WriteElement("RoleMemRoleCreDate_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("RoleMemRoleCreUser_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolememrolecreuser_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( (DateTime.MinValue==gxTv_SdtRoleMemRole_Rolememroleupddate_Z) )
				{
					oWriter.WriteStartElement("RoleMemRoleUpdDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRoleMemRole_Rolememroleupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
					oWriter.WriteElement("RoleMemRoleUpdDate_Z", sDateCnv);
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("RoleMemRoleUpdUser_Z", StringUtil.RTrim( gxTv_SdtRoleMemRole_Rolememroleupduser_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _N flags are written at width 1, so the values 0 and 1 that the setters and
				// SetNull methods produce fit in one digit.
				oWriter.WriteElement("RoleGUIDChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Roleguidchild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleExtIdChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Roleextidchild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleNameChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolenamechild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleSecPolIdChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolesecpolidchild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleCreDateChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolecredatechild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleCreUserChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolecreuserchild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleUpdDateChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Roleupddatechild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleUpdUserChild_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Roleupduserchild_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememrolecredate_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememrolecreuser_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememroleupddate_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RoleMemRoleUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleMemRole_Rolememroleupduser_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")  != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the root element opened at the start, after the optional state block.
			oWriter.WriteEndElement();
        }

        /// <summary>
        /// The parameterless form includes state, matching the default of writexml.
        /// </summary>
        public override void ToJSON()
        {
            ToJSON(true) ;
        }

		/// <summary>
		/// Adds each field to the JSON object through AddObjectProperty, under the same names
		/// writexml uses. Numbers and strings are passed as raw values without trimming, while
		/// dates are first turned into text. The third argument is false for every property.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RepId", gxTv_SdtRoleMemRole_Repid, false);


			AddObjectProperty("RoleMemRoleParent", gxTv_SdtRoleMemRole_Rolememroleparent, false);


			AddObjectProperty("RoleMemRoleChild", gxTv_SdtRoleMemRole_Rolememrolechild, false);


			AddObjectProperty("RoleGUIDChild", gxTv_SdtRoleMemRole_Roleguidchild, false);


			AddObjectProperty("RoleExtIdChild", gxTv_SdtRoleMemRole_Roleextidchild, false);


			AddObjectProperty("RoleNameChild", gxTv_SdtRoleMemRole_Rolenamechild, false);


			AddObjectProperty("RoleSecPolIdChild", gxTv_SdtRoleMemRole_Rolesecpolidchild, false);

			// Unlike writexml, there is no nil branch here: DateTime.MinValue is formatted like
			// any other date. datetime_STZ is a scratch copy, so the same formatting steps serve
			// each date field in turn.
			datetime_STZ = gxTv_SdtRoleMemRole_Rolecredatechild;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			AddObjectProperty("RoleCreDateChild", sDateCnv, false);


			AddObjectProperty("RoleCreUserChild", gxTv_SdtRoleMemRole_Rolecreuserchild, false);

			datetime_STZ = gxTv_SdtRoleMemRole_Roleupddatechild;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			AddObjectProperty("RoleUpdDateChild", sDateCnv, false);


			AddObjectProperty("RoleUpdUserChild", gxTv_SdtRoleMemRole_Roleupduserchild, false);

			datetime_STZ = gxTv_SdtRoleMemRole_Rolememrolecredate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			AddObjectProperty("RoleMemRoleCreDate", sDateCnv, false);


			AddObjectProperty("RoleMemRoleCreUser", gxTv_SdtRoleMemRole_Rolememrolecreuser, false);

			datetime_STZ = gxTv_SdtRoleMemRole_Rolememroleupddate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
			AddObjectProperty("RoleMemRoleUpdDate", sDateCnv, false);


			AddObjectProperty("RoleMemRoleUpdUser", gxTv_SdtRoleMemRole_Rolememroleupduser, false);


			// The state block mirrors writexml: Mode, Initialized, then the _Z values, then the _N
			// flags, added only when includeState is true.
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtRoleMemRole_Mode, false);


				AddObjectProperty("Initialized", gxTv_SdtRoleMemRole_Initialized, false);


				AddObjectProperty("RepId_Z", gxTv_SdtRoleMemRole_Repid_Z, false);


				AddObjectProperty("RoleMemRoleParent_Z", gxTv_SdtRoleMemRole_Rolememroleparent_Z, false);


				AddObjectProperty("RoleMemRoleChild_Z", gxTv_SdtRoleMemRole_Rolememrolechild_Z, false);


				AddObjectProperty("RoleGUIDChild_Z", gxTv_SdtRoleMemRole_Roleguidchild_Z, false);


				AddObjectProperty("RoleExtIdChild_Z", gxTv_SdtRoleMemRole_Roleextidchild_Z, false);


				AddObjectProperty("RoleNameChild_Z", gxTv_SdtRoleMemRole_Rolenamechild_Z, false);


				AddObjectProperty("RoleSecPolIdChild_Z", gxTv_SdtRoleMemRole_Rolesecpolidchild_Z, false);

				datetime_STZ = gxTv_SdtRoleMemRole_Rolecredatechild_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				AddObjectProperty("RoleCreDateChild_Z", sDateCnv, false);


				AddObjectProperty("RoleCreUserChild_Z", gxTv_SdtRoleMemRole_Rolecreuserchild_Z, false);

				datetime_STZ = gxTv_SdtRoleMemRole_Roleupddatechild_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				AddObjectProperty("RoleUpdDateChild_Z", sDateCnv, false);


				AddObjectProperty("RoleUpdUserChild_Z", gxTv_SdtRoleMemRole_Roleupduserchild_Z, false);

				datetime_STZ = gxTv_SdtRoleMemRole_Rolememrolecredate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				AddObjectProperty("RoleMemRoleCreDate_Z", sDateCnv, false);


				AddObjectProperty("RoleMemRoleCreUser_Z", gxTv_SdtRoleMemRole_Rolememrolecreuser_Z, false);

				datetime_STZ = gxTv_SdtRoleMemRole_Rolememroleupddate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000"+sNumToPad, StringUtil.Len( sNumToPad)+1, 4);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00"+sNumToPad, StringUtil.Len( sNumToPad)+1, 2);
				AddObjectProperty("RoleMemRoleUpdDate_Z", sDateCnv, false);


				AddObjectProperty("RoleMemRoleUpdUser_Z", gxTv_SdtRoleMemRole_Rolememroleupduser_Z, false);


				// The _N flags go into JSON as their short values.
				AddObjectProperty("RoleGUIDChild_N", gxTv_SdtRoleMemRole_Roleguidchild_N, false);


				AddObjectProperty("RoleExtIdChild_N", gxTv_SdtRoleMemRole_Roleextidchild_N, false);


				AddObjectProperty("RoleNameChild_N", gxTv_SdtRoleMemRole_Rolenamechild_N, false);


				AddObjectProperty("RoleSecPolIdChild_N", gxTv_SdtRoleMemRole_Rolesecpolidchild_N, false);


				AddObjectProperty("RoleCreDateChild_N", gxTv_SdtRoleMemRole_Rolecredatechild_N, false);


				AddObjectProperty("RoleCreUserChild_N", gxTv_SdtRoleMemRole_Rolecreuserchild_N, false);


				AddObjectProperty("RoleUpdDateChild_N", gxTv_SdtRoleMemRole_Roleupddatechild_N, false);


				AddObjectProperty("RoleUpdUserChild_N", gxTv_SdtRoleMemRole_Roleupduserchild_N, false);


				AddObjectProperty("RoleMemRoleCreDate_N", gxTv_SdtRoleMemRole_Rolememrolecredate_N, false);


				AddObjectProperty("RoleMemRoleCreUser_N", gxTv_SdtRoleMemRole_Rolememrolecreuser_N, false);


				AddObjectProperty("RoleMemRoleUpdDate_N", gxTv_SdtRoleMemRole_Rolememroleupddate_N, false);


				AddObjectProperty("RoleMemRoleUpdUser_N", gxTv_SdtRoleMemRole_Rolememroleupduser_N, false);

			}
		}

		/// <summary>
		/// RepId is one of the three key parts. Setting it to a different value sets Mode to "INS"
		/// and blanks every _Z field through its SetNull method, while setting the same value again
		/// changes nothing. The _N flags are not touched in either case.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RepId")]
		[System.Xml.Serialization.SoapElement(ElementName="RepId")]
		public int gxTpr_Repid
		{
			get { 
				return gxTv_SdtRoleMemRole_Repid ;
			}
			set { 
				if ( gxTv_SdtRoleMemRole_Repid != value )
				{
					gxTv_SdtRoleMemRole_Mode = "INS";
					this.gxTv_SdtRoleMemRole_Repid_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleparent_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleguidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleextidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolenamechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolesecpolidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecredatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecreuserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupddatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupduserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecredate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecreuser_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupddate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupduser_Z_SetNull( );
				}
				// The new value is stored after the reset, whether or not it differed.
				gxTv_SdtRoleMemRole_Repid = value;
			}
		}

		/// <summary>
		/// Parent key part, with the same change rule as RepId: a new value sets Mode to "INS" and
		/// blanks all _Z fields.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleParent")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleParent")]
		public long gxTpr_Rolememroleparent
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleparent ;
			}
			set { 
				if ( gxTv_SdtRoleMemRole_Rolememroleparent != value )
				{
					gxTv_SdtRoleMemRole_Mode = "INS";
					this.gxTv_SdtRoleMemRole_Repid_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleparent_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleguidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleextidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolenamechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolesecpolidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecredatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecreuserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupddatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupduserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecredate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecreuser_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupddate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupduser_Z_SetNull( );
				}
				gxTv_SdtRoleMemRole_Rolememroleparent = value;
			}
		}

		/// <summary>
		/// Child key part, with the same rule as the other two. Changing any one of the three keys
		/// resets the whole _Z set, not only that key's own _Z.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleChild")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleChild")]
		public long gxTpr_Rolememrolechild
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolechild ;
			}
			set { 
				if ( gxTv_SdtRoleMemRole_Rolememrolechild != value )
				{
					gxTv_SdtRoleMemRole_Mode = "INS";
					this.gxTv_SdtRoleMemRole_Repid_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleparent_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleguidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleextidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolenamechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolesecpolidchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecredatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolecreuserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupddatechild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Roleupduserchild_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecredate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememrolecreuser_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupddate_Z_SetNull( );
					this.gxTv_SdtRoleMemRole_Rolememroleupduser_Z_SetNull( );
				}
				gxTv_SdtRoleMemRole_Rolememrolechild = value;
			}
		}

		/// <summary>
		/// Plain string field. Any assignment, even of the current value, sets the _N flag to 0.
		/// After a SetNull, writing "" here makes IsNull report false while the stored text stays
		/// the same.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RoleGUIDChild")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleGUIDChild")]
		public string gxTpr_Roleguidchild
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleguidchild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleguidchild_N = 0;
				gxTv_SdtRoleMemRole_Roleguidchild = value;
			}
		}

		/// <summary>
		/// Marks the field null by setting _N to 1 and emptying the value. A later assignment
		/// through the property sets _N back to 0.
		/// </summary>
		public void gxTv_SdtRoleMemRole_Roleguidchild_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleguidchild_N = 1;
			gxTv_SdtRoleMemRole_Roleguidchild = "";
		}

		/// <summary>
		/// Reports true when the _N flag is set.
		/// </summary>
		public bool gxTv_SdtRoleMemRole_Roleguidchild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Roleguidchild_N==1);
		}
		/// <summary>
		/// Same _N behaviour as RoleGUIDChild: the setter clears the flag and SetNull raises it and
		/// empties the text.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RoleExtIdChild")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleExtIdChild")]
		public string gxTpr_Roleextidchild
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleextidchild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleextidchild_N = 0;
				gxTv_SdtRoleMemRole_Roleextidchild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleextidchild_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleextidchild_N = 1;
			gxTv_SdtRoleMemRole_Roleextidchild = "";
		}

		public bool gxTv_SdtRoleMemRole_Roleextidchild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Roleextidchild_N==1);
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleNameChild")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleNameChild")]
		public string gxTpr_Rolenamechild
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolenamechild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolenamechild_N = 0;
				gxTv_SdtRoleMemRole_Rolenamechild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolenamechild_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolenamechild_N = 1;
			gxTv_SdtRoleMemRole_Rolenamechild = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolenamechild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolenamechild_N==1);
		}
		/// <summary>
		/// Integer field with the same _N rule as the strings, and its SetNull stores 0. Unlike the
		/// keys, it has no change check and leaves Mode and the _Z set alone.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RoleSecPolIdChild")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleSecPolIdChild")]
		public int gxTpr_Rolesecpolidchild
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolesecpolidchild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolesecpolidchild_N = 0;
				gxTv_SdtRoleMemRole_Rolesecpolidchild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolesecpolidchild_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolesecpolidchild_N = 1;
			gxTv_SdtRoleMemRole_Rolesecpolidchild = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolesecpolidchild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolesecpolidchild_N==1);
		}
		/// <summary>
		/// String face of RoleCreDateChild, used by XmlSerializer; IsNullable lets it emit xsi:nil
		/// for null. DateTime.MinValue is exposed as null, and any other value as the text
		/// GxDatetimeString produces.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreDateChild" , IsNullable=true )]
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreDateChild" )]
		public string gxTpr_Rolecredatechild_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolecredatechild == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolecredatechild).value ;
			}
			set {
				gxTv_SdtRoleMemRole_Rolecredatechild_N = 0;
				// Null or GxDatetimeString.NullValue store DateTime.MinValue, and other text goes
				// through DateTime.Parse, which throws on text it cannot parse. The _N flag is
				// cleared first in every case, so a nil element still leaves IsNull false.
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolecredatechild = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolecredatechild = DateTime.Parse( value);
			}

		}
		/// <summary>
		/// DateTime view of the same field, used by code and by FromXml. It is XmlIgnore and
		/// SoapIgnore, so the string property above is its only serialized form. Its setter also
		/// clears _N.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Rolecredatechild
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecredatechild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecredatechild_N = 0;
				gxTv_SdtRoleMemRole_Rolecredatechild = value;
			}
		}

		/// <summary>
		/// Sets _N to 1 and the value to DateTime.MinValue, which writexml then emits as an xsi:nil
		/// element and the string property reports as null.
		/// </summary>
		public void gxTv_SdtRoleMemRole_Rolecredatechild_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecredatechild_N = 1;
			gxTv_SdtRoleMemRole_Rolecredatechild = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolecredatechild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolecredatechild_N==1);
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreUserChild")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreUserChild")]
		public string gxTpr_Rolecreuserchild
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecreuserchild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecreuserchild_N = 0;
				gxTv_SdtRoleMemRole_Rolecreuserchild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolecreuserchild_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecreuserchild_N = 1;
			gxTv_SdtRoleMemRole_Rolecreuserchild = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolecreuserchild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolecreuserchild_N==1);
		}
		/// <summary>
		/// Same null, parse and _N rules as the RoleCreDateChild string property, applied to
		/// RoleUpdDateChild.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdDateChild" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdDateChild" , IsNullable=true )]
		public string gxTpr_Roleupddatechild_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Roleupddatechild == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Roleupddatechild).value ;
			}
			set {
				gxTv_SdtRoleMemRole_Roleupddatechild_N = 0;
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Roleupddatechild = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Roleupddatechild = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Roleupddatechild
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupddatechild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupddatechild_N = 0;
				gxTv_SdtRoleMemRole_Roleupddatechild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupddatechild_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupddatechild_N = 1;
			gxTv_SdtRoleMemRole_Roleupddatechild = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Roleupddatechild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Roleupddatechild_N==1);
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdUserChild")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdUserChild")]
		public string gxTpr_Roleupduserchild
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupduserchild ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupduserchild_N = 0;
				gxTv_SdtRoleMemRole_Roleupduserchild = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupduserchild_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupduserchild_N = 1;
			gxTv_SdtRoleMemRole_Roleupduserchild = "";
		}

		public bool gxTv_SdtRoleMemRole_Roleupduserchild_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Roleupduserchild_N==1);
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreDate" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreDate" , IsNullable=true )]
		public string gxTpr_Rolememrolecredate_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolememrolecredate == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolememrolecredate).value ;
			}
			set {
				gxTv_SdtRoleMemRole_Rolememrolecredate_N = 0;
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolememrolecredate = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolememrolecredate = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Rolememrolecredate
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecredate ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecredate_N = 0;
				gxTv_SdtRoleMemRole_Rolememrolecredate = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecredate_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecredate_N = 1;
			gxTv_SdtRoleMemRole_Rolememrolecredate = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecredate_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolememrolecredate_N==1);
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreUser")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreUser")]
		public string gxTpr_Rolememrolecreuser
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecreuser ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecreuser_N = 0;
				gxTv_SdtRoleMemRole_Rolememrolecreuser = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecreuser_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecreuser_N = 1;
			gxTv_SdtRoleMemRole_Rolememrolecreuser = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecreuser_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolememrolecreuser_N==1);
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdDate" , IsNullable=true )]
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdDate" )]
		public string gxTpr_Rolememroleupddate_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolememroleupddate == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolememroleupddate).value ;
			}
			set {
				gxTv_SdtRoleMemRole_Rolememroleupddate_N = 0;
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolememroleupddate = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolememroleupddate = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public DateTime gxTpr_Rolememroleupddate
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupddate ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupddate_N = 0;
				gxTv_SdtRoleMemRole_Rolememroleupddate = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupddate_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupddate_N = 1;
			gxTv_SdtRoleMemRole_Rolememroleupddate = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupddate_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolememroleupddate_N==1);
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdUser")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdUser")]
		public string gxTpr_Rolememroleupduser
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupduser ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupduser_N = 0;
				gxTv_SdtRoleMemRole_Rolememroleupduser = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupduser_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupduser_N = 1;
			gxTv_SdtRoleMemRole_Rolememroleupduser = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupduser_IsNull()
		{
			return (gxTv_SdtRoleMemRole_Rolememroleupduser_N==1);
		}
		/// <summary>
		/// Mode is a free string. The key setters write "INS" into it, SetNull empties it, and
		/// IsNull is always false because Mode has no _N flag.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="Mode")]
		[System.Xml.Serialization.XmlElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtRoleMemRole_Mode ;
			}
			set { 
				gxTv_SdtRoleMemRole_Mode = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Mode_SetNull()
		{
			gxTv_SdtRoleMemRole_Mode = "";
		}

		public bool gxTv_SdtRoleMemRole_Mode_IsNull()
		{
			return false;
		}
		/// <summary>
		/// Initialized is stored and serialized as given. Only readxml, FromXml, this setter and
		/// SetNull change it, and SetNull stores 0.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="Initialized")]
		[System.Xml.Serialization.XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtRoleMemRole_Initialized ;
			}
			set { 
				gxTv_SdtRoleMemRole_Initialized = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Initialized_SetNull()
		{
			gxTv_SdtRoleMemRole_Initialized = 0;
		}

		public bool gxTv_SdtRoleMemRole_Initialized_IsNull()
		{
			return false;
		}
		/// <summary>
		/// The _Z properties are plain storage: the setter has no side effects, SetNull writes the
		/// type's zero value (0, 0L, "" or DateTime.MinValue), and IsNull always returns false. The
		/// key setters call these SetNull methods to blank the whole set.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RepId_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Repid_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Repid_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Repid_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Repid_Z = 0;
		}

		public bool gxTv_SdtRoleMemRole_Repid_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleParent_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleParent_Z")]
		public long gxTpr_Rolememroleparent_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleparent_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleparent_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleparent_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleparent_Z = 0L;
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleparent_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleChild_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleChild_Z")]
		public long gxTpr_Rolememrolechild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolechild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolechild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolechild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolechild_Z = 0L;
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolechild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleGUIDChild_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleGUIDChild_Z")]
		public string gxTpr_Roleguidchild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleguidchild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleguidchild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleguidchild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleguidchild_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Roleguidchild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleExtIdChild_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleExtIdChild_Z")]
		public string gxTpr_Roleextidchild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleextidchild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleextidchild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleextidchild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleextidchild_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Roleextidchild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleNameChild_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleNameChild_Z")]
		public string gxTpr_Rolenamechild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolenamechild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolenamechild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolenamechild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolenamechild_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolenamechild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleSecPolIdChild_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleSecPolIdChild_Z")]
		public int gxTpr_Rolesecpolidchild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolesecpolidchild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolesecpolidchild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolesecpolidchild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolesecpolidchild_Z = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolesecpolidchild_Z_IsNull()
		{
			return false;
		}
		/// <summary>
		/// String face of a _Z date for XmlSerializer, with the same null and parse rules as the
		/// value dates, but there is no _N flag to clear.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreDateChild_Z" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreDateChild_Z" , IsNullable=true )]
		public string gxTpr_Rolecredatechild_Z_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolecredatechild_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolecredatechild_Z).value ;
			}
			set {
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolecredatechild_Z = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolecredatechild_Z = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Rolecredatechild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecredatechild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecredatechild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolecredatechild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecredatechild_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolecredatechild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreUserChild_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreUserChild_Z")]
		public string gxTpr_Rolecreuserchild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecreuserchild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecreuserchild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolecreuserchild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecreuserchild_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolecreuserchild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdDateChild_Z" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdDateChild_Z" , IsNullable=true )]
		public string gxTpr_Roleupddatechild_Z_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Roleupddatechild_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Roleupddatechild_Z).value ;
			}
			set {
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Roleupddatechild_Z = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Roleupddatechild_Z = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Roleupddatechild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupddatechild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupddatechild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupddatechild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupddatechild_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Roleupddatechild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdUserChild_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdUserChild_Z")]
		public string gxTpr_Roleupduserchild_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupduserchild_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupduserchild_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupduserchild_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupduserchild_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Roleupduserchild_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreDate_Z" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreDate_Z" , IsNullable=true )]
		public string gxTpr_Rolememrolecredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolememrolecredate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolememrolecredate_Z).value ;
			}
			set {
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolememrolecredate_Z = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolememrolecredate_Z = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Rolememrolecredate_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecredate_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecredate_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecredate_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecredate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecredate_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreUser_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreUser_Z")]
		public string gxTpr_Rolememrolecreuser_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecreuser_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecreuser_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecreuser_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecreuser_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecreuser_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdDate_Z" )]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Rolememroleupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtRoleMemRole_Rolememroleupddate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtRoleMemRole_Rolememroleupddate_Z).value ;
			}
			set {
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtRoleMemRole_Rolememroleupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtRoleMemRole_Rolememroleupddate_Z = DateTime.Parse( value);
			}

		}
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public DateTime gxTpr_Rolememroleupddate_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupddate_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupddate_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupddate_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupddate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupddate_Z_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdUser_Z")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdUser_Z")]
		public string gxTpr_Rolememroleupduser_Z
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupduser_Z ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupduser_Z = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupduser_Z_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupduser_Z = "";
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupduser_Z_IsNull()
		{
			return false;
		}
		/// <summary>
		/// The _N flags exposed as properties. Their own SetNull writes 0, the not-null state for
		/// the field they accompany, which is the opposite of that field's SetNull, which writes 1.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RoleGUIDChild_N")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleGUIDChild_N")]
		public short gxTpr_Roleguidchild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleguidchild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleguidchild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleguidchild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleguidchild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Roleguidchild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleExtIdChild_N")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleExtIdChild_N")]
		public short gxTpr_Roleextidchild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleextidchild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleextidchild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleextidchild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleextidchild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Roleextidchild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleNameChild_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleNameChild_N")]
		public short gxTpr_Rolenamechild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolenamechild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolenamechild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolenamechild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolenamechild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolenamechild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleSecPolIdChild_N")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleSecPolIdChild_N")]
		public short gxTpr_Rolesecpolidchild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolesecpolidchild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolesecpolidchild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolesecpolidchild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolesecpolidchild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolesecpolidchild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreDateChild_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreDateChild_N")]
		public short gxTpr_Rolecredatechild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecredatechild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecredatechild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolecredatechild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecredatechild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolecredatechild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleCreUserChild_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleCreUserChild_N")]
		public short gxTpr_Rolecreuserchild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolecreuserchild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolecreuserchild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolecreuserchild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolecreuserchild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolecreuserchild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdDateChild_N")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdDateChild_N")]
		public short gxTpr_Roleupddatechild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupddatechild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupddatechild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupddatechild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupddatechild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Roleupddatechild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleUpdUserChild_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleUpdUserChild_N")]
		public short gxTpr_Roleupduserchild_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Roleupduserchild_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Roleupduserchild_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Roleupduserchild_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Roleupduserchild_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Roleupduserchild_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreDate_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreDate_N")]
		public short gxTpr_Rolememrolecredate_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecredate_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecredate_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecredate_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecredate_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecredate_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleCreUser_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleCreUser_N")]
		public short gxTpr_Rolememrolecreuser_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememrolecreuser_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememrolecreuser_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememrolecreuser_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememrolecreuser_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolememrolecreuser_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdDate_N")]
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdDate_N")]
		public short gxTpr_Rolememroleupddate_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupddate_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupddate_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupddate_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupddate_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupddate_N_IsNull()
		{
			return false;
		}
		[System.Xml.Serialization.SoapElement(ElementName="RoleMemRoleUpdUser_N")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleMemRoleUpdUser_N")]
		public short gxTpr_Rolememroleupduser_N
		{
			get { 
				return gxTv_SdtRoleMemRole_Rolememroleupduser_N ;
			}
			set { 
				gxTv_SdtRoleMemRole_Rolememroleupduser_N = value;
			}
		}

		public void gxTv_SdtRoleMemRole_Rolememroleupduser_N_SetNull()
		{
			gxTv_SdtRoleMemRole_Rolememroleupduser_N = 0;
		}

		public bool gxTv_SdtRoleMemRole_Rolememroleupduser_N_IsNull()
		{
			return false;
		}

		/// <summary>
		/// Resets strings and dates to "" and MinValue and clears the scratch fields. The keys,
		/// RoleSecPolIdChild, Initialized and the _N flags keep their current values. It then
		/// creates the transaction object by name, initializes it, attaches this instance, passes
		/// it to setTransaction and sets it to "INS".
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRoleMemRole_Roleguidchild = "";
			gxTv_SdtRoleMemRole_Roleextidchild = "";
			gxTv_SdtRoleMemRole_Rolenamechild = "";
			gxTv_SdtRoleMemRole_Rolecredatechild = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolecreuserchild = "";
			gxTv_SdtRoleMemRole_Roleupddatechild = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Roleupduserchild = "";
			gxTv_SdtRoleMemRole_Rolememrolecredate = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolememrolecreuser = "";
			gxTv_SdtRoleMemRole_Rolememroleupddate = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolememroleupduser = "";
			// This empties the record's own Mode field; the transaction receives "INS" separately
			// through SetMode below, and the two values are kept apart.
			gxTv_SdtRoleMemRole_Mode = "";
			gxTv_SdtRoleMemRole_Roleguidchild_Z = "";
			gxTv_SdtRoleMemRole_Roleextidchild_Z = "";
			gxTv_SdtRoleMemRole_Rolenamechild_Z = "";
			gxTv_SdtRoleMemRole_Rolecredatechild_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolecreuserchild_Z = "";
			gxTv_SdtRoleMemRole_Roleupddatechild_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Roleupduserchild_Z = "";
			gxTv_SdtRoleMemRole_Rolememrolecredate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolememrolecreuser_Z = "";
			gxTv_SdtRoleMemRole_Rolememroleupddate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRoleMemRole_Rolememroleupduser_Z = "";
			// The scratch strings used by readxml, writexml and ToJSON, and the ToJSON date copy,
			// are reset along with the record fields.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = DateTime.MinValue;
			IGxSilentTrn obj ;
			// ClassLoader.FindInstance is asked for the class
			// Jalnora.Security.API.MySQL.rolememrole_bc, with the context as the sole constructor
			// argument and the captured calling assembly. The cast requires that class to
			// implement IGxSilentTrn.
			obj = (IGxSilentTrn)ClassLoader.FindInstance( "rolememrole","Jalnora.Security.API.MySQL.rolememrole_bc",new Object[]{context},constructorCallingAssembly);;
			// The transaction object is initialized before this instance is attached and before
			// setTransaction, so it is already prepared when it becomes reachable through
			// getTransaction.
			obj.initialize();
			// Hands this instance to the transaction object; the second argument is passed exactly
			// as written.
			obj.SetSDT(this,1);
			setTransaction( obj) ;
			// The transaction starts in "INS" mode, while the record's Mode field stays "" until a
			// key setter or an assignment changes it.
			obj.SetMode("INS");
		}

		/// <summary>
		/// Alias table for JsonMap. It is static, so one table is shared by all instances, and it
		/// is created on the first JsonMap call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Stateless ToXml serializers, keyed by type and namespace.
		/// </summary>
		private static readonly Hashtable statelessSerializers = new Hashtable();
		/// <summary>
		/// Initialized value written and read with the state block; it holds 0 until something
		/// assigns it.
		/// </summary>
		private short gxTv_SdtRoleMemRole_Initialized ;
		/// <summary>
		/// _N flags for the twelve non-key fields: 1 after that field's SetNull, 0 after any
		/// assignment through its property.
		/// </summary>
		private short gxTv_SdtRoleMemRole_Roleguidchild_N ;
		private short gxTv_SdtRoleMemRole_Roleextidchild_N ;
		private short gxTv_SdtRoleMemRole_Rolenamechild_N ;
		private short gxTv_SdtRoleMemRole_Rolesecpolidchild_N ;
		private short gxTv_SdtRoleMemRole_Rolecredatechild_N ;
		private short gxTv_SdtRoleMemRole_Rolecreuserchild_N ;
		private short gxTv_SdtRoleMemRole_Roleupddatechild_N ;
		private short gxTv_SdtRoleMemRole_Roleupduserchild_N ;
		private short gxTv_SdtRoleMemRole_Rolememrolecredate_N ;
		private short gxTv_SdtRoleMemRole_Rolememrolecreuser_N ;
		private short gxTv_SdtRoleMemRole_Rolememroleupddate_N ;
		private short gxTv_SdtRoleMemRole_Rolememroleupduser_N ;
		/// <summary>
		/// Scratch state for readxml: readOk tells whether the current pass matched an element, and
		/// nOutParmCount counts passes for the negative error code. As instance fields, they keep
		/// their last values between calls.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		/// <summary>
		/// Key and numeric values with their _Z companions. Neither constructor assigns them, so
		/// they start at 0.
		/// </summary>
		private int gxTv_SdtRoleMemRole_Repid ;
		private int gxTv_SdtRoleMemRole_Rolesecpolidchild ;
		private int gxTv_SdtRoleMemRole_Repid_Z ;
		private int gxTv_SdtRoleMemRole_Rolesecpolidchild_Z ;
		private long gxTv_SdtRoleMemRole_Rolememroleparent ;
		private long gxTv_SdtRoleMemRole_Rolememrolechild ;
		private long gxTv_SdtRoleMemRole_Rolememroleparent_Z ;
		private long gxTv_SdtRoleMemRole_Rolememrolechild_Z ;
		/// <summary>
		/// Strings start as "" from the constructors. readxml and FromXml store whatever text
		/// arrives, while writexml trims trailing spaces on output.
		/// </summary>
		private string gxTv_SdtRoleMemRole_Roleguidchild ;
		private string gxTv_SdtRoleMemRole_Rolenamechild ;
		private string gxTv_SdtRoleMemRole_Mode ;
		private string gxTv_SdtRoleMemRole_Roleguidchild_Z ;
		private string gxTv_SdtRoleMemRole_Rolenamechild_Z ;
		/// <summary>
		/// sTagName holds readxml's outer tag; sDateCnv and sNumToPad build date texts in writexml
		/// and ToJSON.
		/// </summary>
		private string sTagName ;
		private string sDateCnv ;
		private string sNumToPad ;
		/// <summary>
		/// Dates use DateTime.MinValue as their empty value throughout: readxml stores it for nil
		/// or all-zero text, writexml emits it as xsi:nil, and the *_Nullable properties show it as
		/// null.
		/// </summary>
		private DateTime gxTv_SdtRoleMemRole_Rolecredatechild ;
		private DateTime gxTv_SdtRoleMemRole_Roleupddatechild ;
		private DateTime gxTv_SdtRoleMemRole_Rolememrolecredate ;
		private DateTime gxTv_SdtRoleMemRole_Rolememroleupddate ;
		private DateTime gxTv_SdtRoleMemRole_Rolecredatechild_Z ;
		private DateTime gxTv_SdtRoleMemRole_Roleupddatechild_Z ;
		private DateTime gxTv_SdtRoleMemRole_Rolememrolecredate_Z ;
		private DateTime gxTv_SdtRoleMemRole_Rolememroleupddate_Z ;
		/// <summary>
		/// Copy of the date currently being formatted in ToJSON, so the same formatting steps serve
		/// every date field.
		/// </summary>
		private DateTime datetime_STZ ;
		private string gxTv_SdtRoleMemRole_Roleextidchild ;
		private string gxTv_SdtRoleMemRole_Rolecreuserchild ;
		private string gxTv_SdtRoleMemRole_Roleupduserchild ;
		private string gxTv_SdtRoleMemRole_Rolememrolecreuser ;
		private string gxTv_SdtRoleMemRole_Rolememroleupduser ;
		private string gxTv_SdtRoleMemRole_Roleextidchild_Z ;
		private string gxTv_SdtRoleMemRole_Rolecreuserchild_Z ;
		private string gxTv_SdtRoleMemRole_Roleupduserchild_Z ;
		private string gxTv_SdtRoleMemRole_Rolememrolecreuser_Z ;
		private string gxTv_SdtRoleMemRole_Rolememroleupduser_Z ;
	}
}
