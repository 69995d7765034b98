/*
 * Holds one application-environment record, keyed by RepId, AppId and AppEnvId, with server
 * settings, a nested Language collection and creation and update audit fields. It fronts a
 * transaction object that initialize finds through ClassLoader and binds to this instance. Load
 * and GetMessages work only through that bound transaction, so the context constructor, which runs
 * initialize, must be used before them. Most data members have a _Z twin that the key setters
 * clear, and several have an _N flag that marks null. The record goes to and from XML through
 * XmlSerializer or the hand-written readxml and writexml, and to JSON through ToJSON.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Metadata;
namespace Jalnora.Security.API.MySQL
{
/// <summary>
/// The XML root and type are both named AppEnvironment in the jalnora.security namespace.
/// XmlInclude registers the Language item type so XmlSerializer can build the items of the Lng
/// collection when it reads or writes this class. IRequiresSessionState is a marker interface that
/// asks ASP.NET to give the request read and write session state.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlInclude(typeof(SdtAppEnvironment_Language))]
[System.Xml.Serialization.XmlRootAttribute(ElementName="AppEnvironment")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="AppEnvironment", Namespace="jalnora.security")]
[System.ServiceModel.XmlSerializerFormatAttribute()]
	public class SdtAppEnvironment : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
	/// <summary>
	/// XmlSerializer calls this constructor, and so does FromXml when it builds its temporary copy.
	/// It only puts empty strings and MinValue dates in place. It does not call initialize, so no
	/// transaction is bound, context and constructorCallingAssembly stay null and Lng stays null.
	/// Unlike initialize, it leaves the update date at MinValue instead of the current time.
	/// </summary>
	public SdtAppEnvironment()
	{
		/* Constructor for serialization */
		gxTv_SdtAppEnvironment_Appenvguid = "";
		gxTv_SdtAppEnvironment_Appenvsrvhost = "";
		gxTv_SdtAppEnvironment_Appenvsrvvirdir = "";
		gxTv_SdtAppEnvironment_Appenvsrvpgmpac = "";
		gxTv_SdtAppEnvironment_Appenvsrvpgmext = "";
		gxTv_SdtAppEnvironment_Appenvname = "";
		gxTv_SdtAppEnvironment_Appenvcredate = DateTime.MinValue;
		gxTv_SdtAppEnvironment_Appenvcreuser = "";
		gxTv_SdtAppEnvironment_Appenvupddate = DateTime.MinValue;
		gxTv_SdtAppEnvironment_Appenvupduser = "";
		gxTv_SdtAppEnvironment_Mode = "";
		gxTv_SdtAppEnvironment_Appenvguid_Z = "";
		gxTv_SdtAppEnvironment_Appenvsrvhost_Z = "";
		gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z = "";
		gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z = "";
		gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z = "";
		gxTv_SdtAppEnvironment_Appenvname_Z = "";
		gxTv_SdtAppEnvironment_Appenvcredate_Z = DateTime.MinValue;
		gxTv_SdtAppEnvironment_Appenvcreuser_Z = "";
		gxTv_SdtAppEnvironment_Appenvupddate_Z = DateTime.MinValue;
		gxTv_SdtAppEnvironment_Appenvupduser_Z = "";
	}

	/// <summary>
	/// This is the constructor to use for a working record. The order of steps matters: initialize
	/// reads context, both for the current time and for the arguments to ClassLoader.FindInstance,
	/// and it passes constructorCallingAssembly to FindInstance. Both fields must therefore be set
	/// before initialize runs.
	/// </summary>
	public SdtAppEnvironment(IGxContext context)
	{
		this.context = context;	
		// GetCallingAssembly returns the assembly of the method that called this constructor.
		// initialize passes it to ClassLoader.FindInstance when it looks up the transaction class.
		constructorCallingAssembly = Assembly.GetCallingAssembly();
		initialize();
	}
		/// <summary>
		/// Looks up a JSON name in a Hashtable that is static and so shared by every instance. The
		/// table is created on the first call. Hashtable's indexer returns null for a key it does
		/// not hold, so any name without an entry maps to null.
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
		/// Fills this record by key through the transaction bound in initialize, which holds this
		/// instance through SetSDT. The three parts go in the order RepId, AppId, AppEnvId, and the
		/// casts make the boxed types int, long, long, matching the names and types GetBCKey
		/// reports. If the constructor without arguments was used, no transaction has been bound.
		/// </summary>
		public void Load(int AV1RepId, long AV131AppId, long AV576AppEnvId)
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV131AppId,(long)AV576AppEnvId});
		}

		/// <summary>
		/// Reports the key as name and type pairs, in the same order Load sends its values.
		/// GetMetadata lists the same three names as its PK entry.
		/// </summary>
		public override Object[][] GetBCKey()
		{
			return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AppId", typeof(long)}, new Object[]{"AppEnvId", typeof(long)}}) ;
		}

		/// <summary>
		/// Copies the bound transaction's message list into a new collection of SdtMessages_Message
		/// items, keeping each message's id, text and type. The list is read by 1-based position
		/// from 1 up to ItemCount inclusive. For example, with two messages the loop runs for
		/// positions 1 and 2 and stops when the position reaches 3. With no messages the loop never
		/// runs and an empty collection comes back. A new collection is built on every call, so
		/// changing it does not touch the transaction's own list.
		/// </summary>
		public override GeneXus.Utils.IGxCollection GetMessages( )
		{
			short GXPos10 = 1;
			GeneXus.Utils.IGxCollection GXAllValues = (GeneXus.Utils.IGxCollection) new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			SdtMessages_Message msg;
			IGxSilentTrn obj ;
			obj = getTransaction();
			GeneXus.Application.msglist gxmessages = obj.GetMessages();

			while ( GXPos10 <= gxmessages.ItemCount )
			{
				msg = new SdtMessages_Message(context);
				msg.gxTpr_Id = gxmessages.getItemValue(GXPos10);
				msg.gxTpr_Description = gxmessages.getItemText(GXPos10);
				msg.gxTpr_Type = gxmessages.getItemType(GXPos10);
				GXAllValues.Add(msg, 0);
				GXPos10 = ((short)((GXPos10) + (1)));
			}

		return GXAllValues ;
		}


		/// <summary>
		/// Returns a fixed description of the record that does not depend on any field value. The
		/// list values are JSON array text held in strings. Only AppEnvId is listed under
		/// PKAssigned, while the key has three parts. Language is the single nested level, and
		/// RepId with AppId together form the one foreign key. Insert, update and delete are all
		/// marked as allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metaData = new GXProperties();
			metaData.Set("Name", "AppEnvironment");
			metaData.Set("BT", "AppEnvironment");
			metaData.Set("PK", "[ \"RepId\",\"AppId\",\"AppEnvId\" ]");
			metaData.Set("PKAssigned", "[ \"AppEnvId\" ]");
			metaData.Set("Levels", "[ \"Language\" ]");
			metaData.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] } ]");
			metaData.Set("AllowInsert", "True");
			metaData.Set("AllowUpdate", "True");
			metaData.Set("AllowDelete", "True");
		return metaData;
		}

		/// <summary>
		/// A cache of serializers built with overrides, shared by every instance. Its key is a
		/// Tuple of the runtime type and the namespace, and Tuple compares by value, so the same
		/// pair always finds the same entry. The Synchronized wrapper makes each single read and
		/// write thread-safe. If two threads miss at the same moment, each builds a serializer and
		/// the last write stays in the table.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		/// <summary>
		/// Serializes this record to a string through XmlSerializer. When includeState is false,
		/// the state members are marked XmlIgnore through overrides, so only the record's data
		/// members appear. When it is true, every member visible to XML is written. includeHeader
		/// only decides whether the XML declaration is written.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXml;
			XmlSerializer oSerializer;
			XmlAttributeOverrides ovXml;
			XmlAttributes aXml;
			// One XmlAttributes object with XmlIgnore set is shared by every override below. The
			// dates are listed through their _Nullable string properties, because those are the
			// forms XmlSerializer sees; the DateTime properties already carry XmlIgnore. The
			// collection is listed by gxTpr_Lng_GxSilentTrnGridCollection for the same reason,
			// since gxTpr_Lng is ignored.
			if (!includeState)
			{
				ovXml = new XmlAttributeOverrides();
				aXml = new XmlAttributes();
				aXml.XmlIgnore = true;
				ovXml.Add(this.GetType(), "gxTpr_Lng_GxSilentTrnGridCollection", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Mode", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Initialized", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Repid_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appid_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvid_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvguid_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvhost_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvport_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvvirdir_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvhttps_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvpgmpac_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvpgmext_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvname_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvorder_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvcredate_Z_Nullable", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvcreuser_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvupddate_Z_Nullable", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvupduser_Z", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvport_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvvirdir_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvpgmpac_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvsrvpgmext_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvname_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvcredate_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvcreuser_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvupddate_N", aXml);
				ovXml.Add(this.GetType(), "gxTpr_Appenvupduser_N", aXml);
				// Building a serializer with overrides is not cached by the framework, so the one
				// built here is kept per type and namespace.
				oSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				// A miss builds the serializer once and stores it. The chained assignment puts the
				// same instance in the table and in oSerializer.
				if (oSerializer == null)
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = oSerializer = new XmlSerializer(this.GetType(), ovXml, new Type[0], null, sNameSpace);
			}
			else
			{
				// With state included, no overrides are needed. This XmlSerializer constructor,
				// which takes only a type and a default namespace, is one the .NET runtime caches
				// itself, so a new one is built on each call without a cache here.
				oSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stateStream = new MemoryStream();
			// OmitXmlDeclaration is the inverse of includeHeader: a true header flag keeps the XML
			// declaration at the top of the output.
			XmlWriter writer = XmlWriter.Create(stateStream, new XmlWriterSettings {OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so the
			// elements come out without a prefix. Without it XmlSerializer adds its own xsi and
			// xsd declarations.
			ns.Add(String.Empty, sNameSpace);
			oSerializer.Serialize(writer, this, ns);
			// The stream is at its end after writing. Rewinding it is needed, or ReadToEnd would
			// return an empty string.
			stateStream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stateStream);
			sXml = reader.ReadToEnd();
			stateStream.Close();
			return sXml;
		}

		/// <summary>
		/// Fills this instance from XML made by ToXml. Empty or whitespace input returns at once
		/// and leaves every field as it was. The namespace is fixed to jalnora.security, so XML
		/// written under another namespace will not deserialize.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// s must not be null: Trim on a null string throws NullReferenceException before the
			// length check is reached.
			if (s.Trim().Length == 0) return;
			SdtAppEnvironment obj;
			// Deserialization builds a separate object through the constructor without arguments,
			// and its members are then copied one by one. Copying instead of replacing the
			// instance keeps this instance's own context and its bound transaction.
			XmlSerializer oSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader stateReader = new StringReader(s);
			obj = (SdtAppEnvironment)oSerializer.Deserialize(stateReader);
			stateReader.Close();
		// The order of these copies matters. If the incoming RepId, AppId or AppEnvId differs from
		// the current one, its setter sets Mode to INS, blanks every _Z member and marks the
		// current Lng items as INS. The later lines then write back the incoming Mode and _Z
		// values. For example, with RepId 1 here and 2 in obj, Mode first becomes INS, then takes
		// obj's Mode at the Mode copy below. Because Lng is replaced after the keys, the INS
		// marking only touches the collection being discarded.
		this.gxTpr_Repid = obj.gxTpr_Repid;
		this.gxTpr_Appid = obj.gxTpr_Appid;
		this.gxTpr_Appenvid = obj.gxTpr_Appenvid;
		this.gxTpr_Appenvguid = obj.gxTpr_Appenvguid;
		this.gxTpr_Appenvsrvhost = obj.gxTpr_Appenvsrvhost;
		this.gxTpr_Appenvsrvport = obj.gxTpr_Appenvsrvport;
		this.gxTpr_Appenvsrvvirdir = obj.gxTpr_Appenvsrvvirdir;
		this.gxTpr_Appenvsrvhttps = obj.gxTpr_Appenvsrvhttps;
		this.gxTpr_Appenvsrvpgmpac = obj.gxTpr_Appenvsrvpgmpac;
		this.gxTpr_Appenvsrvpgmext = obj.gxTpr_Appenvsrvpgmext;
		this.gxTpr_Appenvname = obj.gxTpr_Appenvname;
		this.gxTpr_Appenvorder = obj.gxTpr_Appenvorder;
		// The collection object is taken from the temporary instance by reference and becomes this
		// record's collection.
		this.gxTpr_Lng = obj.gxTpr_Lng;
		// Several data setters clear their _N flag, including the date setters here. The _N copies
		// at the end restore the flags the XML carried, so those copies must stay after the data
		// copies.
		this.gxTpr_Appenvcredate = obj.gxTpr_Appenvcredate;
		this.gxTpr_Appenvcreuser = obj.gxTpr_Appenvcreuser;
		this.gxTpr_Appenvupddate = obj.gxTpr_Appenvupddate;
		this.gxTpr_Appenvupduser = obj.gxTpr_Appenvupduser;
		this.gxTpr_Mode = obj.gxTpr_Mode;
		this.gxTpr_Initialized = obj.gxTpr_Initialized;
		this.gxTpr_Repid_Z = obj.gxTpr_Repid_Z;
		this.gxTpr_Appid_Z = obj.gxTpr_Appid_Z;
		this.gxTpr_Appenvid_Z = obj.gxTpr_Appenvid_Z;
		this.gxTpr_Appenvguid_Z = obj.gxTpr_Appenvguid_Z;
		this.gxTpr_Appenvsrvhost_Z = obj.gxTpr_Appenvsrvhost_Z;
		this.gxTpr_Appenvsrvport_Z = obj.gxTpr_Appenvsrvport_Z;
		this.gxTpr_Appenvsrvvirdir_Z = obj.gxTpr_Appenvsrvvirdir_Z;
		this.gxTpr_Appenvsrvhttps_Z = obj.gxTpr_Appenvsrvhttps_Z;
		this.gxTpr_Appenvsrvpgmpac_Z = obj.gxTpr_Appenvsrvpgmpac_Z;
		this.gxTpr_Appenvsrvpgmext_Z = obj.gxTpr_Appenvsrvpgmext_Z;
		this.gxTpr_Appenvname_Z = obj.gxTpr_Appenvname_Z;
		this.gxTpr_Appenvorder_Z = obj.gxTpr_Appenvorder_Z;
		this.gxTpr_Appenvcredate_Z = obj.gxTpr_Appenvcredate_Z;
		this.gxTpr_Appenvcreuser_Z = obj.gxTpr_Appenvcreuser_Z;
		this.gxTpr_Appenvupddate_Z = obj.gxTpr_Appenvupddate_Z;
		this.gxTpr_Appenvupduser_Z = obj.gxTpr_Appenvupduser_Z;
		this.gxTpr_Appenvsrvport_N = obj.gxTpr_Appenvsrvport_N;
		this.gxTpr_Appenvsrvvirdir_N = obj.gxTpr_Appenvsrvvirdir_N;
		this.gxTpr_Appenvsrvpgmpac_N = obj.gxTpr_Appenvsrvpgmpac_N;
		this.gxTpr_Appenvsrvpgmext_N = obj.gxTpr_Appenvsrvpgmext_N;
		this.gxTpr_Appenvname_N = obj.gxTpr_Appenvname_N;
		this.gxTpr_Appenvcredate_N = obj.gxTpr_Appenvcredate_N;
		this.gxTpr_Appenvcreuser_N = obj.gxTpr_Appenvcreuser_N;
		this.gxTpr_Appenvupddate_N = obj.gxTpr_Appenvupddate_N;
		this.gxTpr_Appenvupduser_N = obj.gxTpr_Appenvupduser_N;
		}

		/// <summary>
		/// Reads the record's child elements one after another, matching each by LocalName, so any
		/// prefix is ignored. Every pass of the loop tests all names in a fixed order. Each match
		/// stores the value and advances the reader, so one pass can consume several elements that
		/// come in that same order. readOk notes whether the pass matched anything. A pass with no
		/// match records an error and makes status negative, which ends the loop. A positive return
		/// means success.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short status = 1;
			sTagName = oReader.Name;
			// Only when IsSimple is 0 are child elements read. Otherwise the method returns 1
			// without changing any field.
			if (oReader.IsSimple == 0)
			{
					// Moves from the record's start tag to its first child. nOutParmCount then
					// counts loop passes, not fields.
					status = oReader.Read();
					nOutParmCount = 0;
					// The loop goes on until the reader reaches the node named like the record's
					// own tag that is not a start element (node type 1 is an element start), or
					// until a Read or an error makes status 0 or less. A nested start tag with the
					// record's name does not stop it.
					while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1) && (status > 0))
					{
						readOk = 0;
						if (StringUtil.StrCmp(oReader.LocalName, "RepId") == 0)
						{
							// NumberUtil.Val parses the text with "." as the decimal separator,
							// and the cast drops any fraction. For example, "42" gives 42.
							gxTv_SdtAppEnvironment_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
							// readOk depends on the status left by the previous Read, and the Read
							// after it moves to the next node. The same pattern repeats in every
							// branch below.
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppId") == 0)
						{
							gxTv_SdtAppEnvironment_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvId") == 0)
						{
							// The key parts are assigned straight to the fields, not through the
							// property setters, so reading XML never sets Mode to INS or clears
							// the _Z members.
							gxTv_SdtAppEnvironment_Appenvid = (long)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvGUID") == 0)
						{
							// Text values are stored as the reader gives them. No trimming happens
							// here, while writexml trims trailing spaces when it writes.
							gxTv_SdtAppEnvironment_Appenvguid = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvHost") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvhost = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPort") == 0)
						{
							// Writing the port field directly leaves AppEnvSrvPort_N untouched.
							// The flag only changes if its own _N element appears later in the
							// input.
							gxTv_SdtAppEnvironment_Appenvsrvport = (int)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvVirDir") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvvirdir = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvHttps") == 0)
						{
							// Only the text "true" or "1" gives true. Any other text, including
							// empty, gives false, because the comparison result becomes 1 or 0
							// before Convert.ToBoolean.
							gxTv_SdtAppEnvironment_Appenvsrvhttps = Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0);
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmPac") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmpac = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmExt") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmext = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvName") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvname = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvOrder") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvorder = (int)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						// The collection is created if it does not exist yet, and the reading of
						// its items is left to the collection's own readxml. That call runs only
						// when the element has children or attributes. An empty Lng element
						// without attributes leaves the collection as it is, and the status from
						// the previous Read stands.
						if (StringUtil.StrCmp(oReader.LocalName, "Lng") == 0)
						{
							if ( gxTv_SdtAppEnvironment_Lng == null )
							{
								gxTv_SdtAppEnvironment_Lng = new GxSilentTrnGridCollection( context, "AppEnvironment.Language", "jalnora.security", "SdtAppEnvironment_Language", "Jalnora.Security.API.MySQL");
							}
							if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
							{
								status = ((GxSimpleCollection)gxTv_SdtAppEnvironment_Lng).readxml(oReader, "Lng");
							}
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreDate") == 0)
						{
							// An all-zero date text or an xsi:nil attribute both map to MinValue,
							// the same value writexml writes as nil. Otherwise the parts are taken
							// from fixed 1-based positions: year from characters 1 to 4, month 6
							// to 7, day 9 to 10, hour 12 to 13, minute 15 to 16, second 18 to 19.
							// Anything after position 19, such as fractions or a time zone, is
							// ignored.
							if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
							{
								gxTv_SdtAppEnvironment_Appenvcredate = DateTime.MinValue;
							}
							else
							{
								gxTv_SdtAppEnvironment_Appenvcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
							}
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreUser") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvcreuser = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdDate") == 0)
						{
							// The same nil check and fixed-position parse as the creation date,
							// here for the update date.
							if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
							{
								gxTv_SdtAppEnvironment_Appenvupddate = DateTime.MinValue;
							}
							else
							{
								gxTv_SdtAppEnvironment_Appenvupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
							}
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdUser") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvupduser = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "Mode") == 0)
						{
							// Mode and Initialized are read like any other member, so a stored
							// Mode comes back as it was written.
							gxTv_SdtAppEnvironment_Mode = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0)
						{
							gxTv_SdtAppEnvironment_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "RepId_Z") == 0)
						{
							// The _Z members are read the same way as the data members they
							// shadow. Reading them never clears anything, unlike the key setters.
							gxTv_SdtAppEnvironment_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppId_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvId_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvGUID_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvguid_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvHost_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvhost_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPort_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvport_Z = (int)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvVirDir_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvHttps_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvhttps_Z = Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0);
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmPac_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmExt_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvName_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvname_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvOrder_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvorder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreDate_Z") == 0)
						{
							// The _Z dates use the same nil check and fixed-position parse as the
							// data dates above.
							if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
							{
								gxTv_SdtAppEnvironment_Appenvcredate_Z = DateTime.MinValue;
							}
							else
							{
								gxTv_SdtAppEnvironment_Appenvcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
							}
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreUser_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvcreuser_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdDate_Z") == 0)
						{
							if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
							{
								gxTv_SdtAppEnvironment_Appenvupddate_Z = DateTime.MinValue;
							}
							else
							{
								gxTv_SdtAppEnvironment_Appenvupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
							}
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdUser_Z") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvupduser_Z = oReader.Value;
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPort_N") == 0)
						{
							// The _N flags are read as plain numbers. Writing them straight to the
							// fields skips any rule the properties might apply, so they take
							// whatever value the XML holds.
							gxTv_SdtAppEnvironment_Appenvsrvport_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvVirDir_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvvirdir_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmPac_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvSrvPgmExt_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvsrvpgmext_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvName_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvname_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreDate_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvCreUser_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdDate_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
						if (StringUtil.StrCmp(oReader.LocalName, "AppEnvUpdUser_N") == 0)
						{
							gxTv_SdtAppEnvironment_Appenvupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
							if (status > 0)
							{
								readOk = 1;
							}
							status = oReader.Read();
						}
					// Counts loop passes. When a pass matches nothing, the count becomes the size
					// of the negative status: for example, if the third pass finds no known
					// element, status becomes -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// The message is added to whatever context.sSOAPErrMsg already holds, so
						// errors from several calls on the same context build up. The raw XML of
						// the node that failed is added after the tag name.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// A negative status makes the loop condition false, so the method returns
						// right after the first pass with no match.
						status = (short)(nOutParmCount*-1);
					}
				}
			}
			return status ;
		}

		/// <summary>
		/// With no state flag given, the state members are written.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes this record as XML. An empty or blank name or namespace falls back to
		/// AppEnvironment and jalnora.security. The state part (the language collection, Mode,
		/// Initialized and the _Z and _N members) is written only when sIncludeState is true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sXMLNameSpace;
			// RTrim comes before the emptiness test, so a name or namespace of only spaces also
			// falls back to the default.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "AppEnvironment";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// Left takes the first 10 characters, the length of the marker. When the namespace
			// does not start with the marker, the root element declares it with an xmlns
			// attribute.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Removes the marker. For example, "[*:nosend]jalnora.security" has length 27, so
				// the rightmost 17 characters, "jalnora.security", are kept.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Numbers are formatted by Str with a fixed width and no decimals, then trimmed, so no
			// padding reaches the XML. For example, RepId 7 is written as "7". The widths below
			// are 9 for int keys and order, 12 for long keys, 5 for the port, 4 for Initialized
			// and 1 for the _N flags.
			oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Repid), 9, 0)));
			// Each child element gets its own xmlns attribute whenever the record's namespace is
			// not jalnora.security, so that the children stay in jalnora.security. The attribute
			// goes on the element just written.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// RTrim drops trailing spaces only. Leading spaces are written as they are, and
			// readxml keeps them.
			oWriter.WriteElement("AppEnvGUID", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvguid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvSrvHost", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvhost));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvSrvPort", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvport), 5, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvSrvVirDir", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvvirdir));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The flag is turned to text by BoolToStr. readxml turns it back to true only for the
			// text "true" or "1".
			oWriter.WriteElement("AppEnvSrvHttps", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppEnvironment_Appenvsrvhttps)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvSrvPgmPac", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvpgmpac));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvSrvPgmExt", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvpgmext));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvName", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvname));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppEnvOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvorder), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A MinValue date is written as an empty element marked xsi:nil, with the xsi prefix
			// declared on the element itself. readxml turns that attribute back into MinValue, so
			// an unset date keeps its value when written and read again.
			if ( DateTime.MinValue == gxTv_SdtAppEnvironment_Appenvcredate )
			{
				oWriter.WriteStartElement("AppEnvCreDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// Builds text in the form YYYY-MM-DDTHH:MM:SS, the exact layout readxml reads back
				// by position. Each part is made into text and padded on the left by taking the
				// needed count of zeros from "0000" or "00". For example, month 3 gives "3", of
				// length 1, so one "0" comes before it and the result is "03". Year 987 gives
				// "0987". Fractions of a second are not written.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppEnvironment_Appenvcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("AppEnvCreDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("AppEnvCreUser", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvcreuser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( DateTime.MinValue == gxTv_SdtAppEnvironment_Appenvupddate )
			{
				oWriter.WriteStartElement("AppEnvUpdDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// The same padded layout as the creation date, here for the update date.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppEnvironment_Appenvupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("AppEnvUpdDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("AppEnvUpdUser", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvupduser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Everything below is the state part: the collection, Mode, Initialized and the _Z and
			// _N members. It is skipped when sIncludeState is false.
			if ( sIncludeState )
			{
				// When the collection has never been created, no Lng element is written at all.
				// readxml then leaves the reader's collection untouched.
				if ( gxTv_SdtAppEnvironment_Lng != null )
				{
					// If the record is in jalnora.security, the collection is passed the
					// [*:nosend] marker so it does not declare the namespace again. Otherwise the
					// collection declares jalnora.security itself.
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
					{
						sXMLNameSpace = "[*:nosend]jalnora.security";
					}
					else
					{
						sXMLNameSpace = "jalnora.security";
					}
					((GxSimpleCollection)gxTv_SdtAppEnvironment_Lng).writexml(oWriter, "Lng", sXMLNameSpace);
				}
				// Mode and Initialized are written first so that the _Z and _N members follow in
				// the order readxml tests them.
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppEnvironment_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Repid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appid_Z), 12, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvid_Z), 12, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvGUID_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvguid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvHost_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvhost_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvPort_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvport_Z), 5, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvVirDir_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvHttps_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAppEnvironment_Appenvsrvhttps_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvPgmPac_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvPgmExt_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvName_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvname_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvorder_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// _Z dates follow the same rule as the data dates: MinValue becomes a nil element,
				// any other value the padded text.
				if ( DateTime.MinValue == gxTv_SdtAppEnvironment_Appenvcredate_Z )
				{
					oWriter.WriteStartElement("AppEnvCreDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppEnvironment_Appenvcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("AppEnvCreDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("AppEnvCreUser_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvcreuser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( DateTime.MinValue == gxTv_SdtAppEnvironment_Appenvupddate_Z )
				{
					oWriter.WriteStartElement("AppEnvUpdDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv = sDateCnv + ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppEnvironment_Appenvupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("AppEnvUpdDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("AppEnvUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppEnvironment_Appenvupduser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _N flags are formatted with width 1, which fits their 0 and 1 values.
				oWriter.WriteElement("AppEnvSrvPort_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvport_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvVirDir_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvvirdir_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvPgmPac_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvSrvPgmExt_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvsrvpgmext_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvname_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvcredate_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvcreuser_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvupddate_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppEnvUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppEnvironment_Appenvupduser_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the root element opened at the start. Every branch above writes complete
			// elements, so this closes the record's own tag.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes the JSON form with the state part included.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds each member as a property of the JSON object through AddObjectProperty. The false
		/// third argument is passed for plain values, and includeState is passed on for the nested
		/// collection. The state members come after the data members and only when includeState is
		/// true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RepId", gxTv_SdtAppEnvironment_Repid, false);
			AddObjectProperty("AppId", gxTv_SdtAppEnvironment_Appid, false);
			AddObjectProperty("AppEnvId", gxTv_SdtAppEnvironment_Appenvid, false);
			AddObjectProperty("AppEnvGUID", gxTv_SdtAppEnvironment_Appenvguid, false);
			AddObjectProperty("AppEnvSrvHost", gxTv_SdtAppEnvironment_Appenvsrvhost, false);
			AddObjectProperty("AppEnvSrvPort", gxTv_SdtAppEnvironment_Appenvsrvport, false);
			AddObjectProperty("AppEnvSrvVirDir", gxTv_SdtAppEnvironment_Appenvsrvvirdir, false);
			AddObjectProperty("AppEnvSrvHttps", gxTv_SdtAppEnvironment_Appenvsrvhttps, false);
			AddObjectProperty("AppEnvSrvPgmPac", gxTv_SdtAppEnvironment_Appenvsrvpgmpac, false);
			AddObjectProperty("AppEnvSrvPgmExt", gxTv_SdtAppEnvironment_Appenvsrvpgmext, false);
			AddObjectProperty("AppEnvName", gxTv_SdtAppEnvironment_Appenvname, false);
			AddObjectProperty("AppEnvOrder", gxTv_SdtAppEnvironment_Appenvorder, false);
			// The collection goes into the JSON only once it has been created. Reading gxTpr_Lng
			// creates it, so after that call Lng always appears, even when it is empty.
			if (gxTv_SdtAppEnvironment_Lng != null)
			{
				AddObjectProperty("Lng", gxTv_SdtAppEnvironment_Lng, includeState);
			}
			// The dates use the same padded YYYY-MM-DDTHH:MM:SS layout as writexml, but with no
			// MinValue test, so an unset date is written as formatted text and never as null.
			// datetime_STZ, sDateCnv and sNumToPad are instance fields that writexml also uses,
			// not locals.
			datetime_STZ = gxTv_SdtAppEnvironment_Appenvcredate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("AppEnvCreDate", sDateCnv, false);
			AddObjectProperty("AppEnvCreUser", gxTv_SdtAppEnvironment_Appenvcreuser, false);
			datetime_STZ = gxTv_SdtAppEnvironment_Appenvupddate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("AppEnvUpdDate", sDateCnv, false);
			AddObjectProperty("AppEnvUpdUser", gxTv_SdtAppEnvironment_Appenvupduser, false);
			// Mode, Initialized and the _Z and _N members are added only with state, as in
			// writexml.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtAppEnvironment_Mode, false);
				AddObjectProperty("Initialized", gxTv_SdtAppEnvironment_Initialized, false);
				AddObjectProperty("RepId_Z", gxTv_SdtAppEnvironment_Repid_Z, false);
				AddObjectProperty("AppId_Z", gxTv_SdtAppEnvironment_Appid_Z, false);
				AddObjectProperty("AppEnvId_Z", gxTv_SdtAppEnvironment_Appenvid_Z, false);
				AddObjectProperty("AppEnvGUID_Z", gxTv_SdtAppEnvironment_Appenvguid_Z, false);
				AddObjectProperty("AppEnvSrvHost_Z", gxTv_SdtAppEnvironment_Appenvsrvhost_Z, false);
				AddObjectProperty("AppEnvSrvPort_Z", gxTv_SdtAppEnvironment_Appenvsrvport_Z, false);
				AddObjectProperty("AppEnvSrvVirDir_Z", gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z, false);
				AddObjectProperty("AppEnvSrvHttps_Z", gxTv_SdtAppEnvironment_Appenvsrvhttps_Z, false);
				AddObjectProperty("AppEnvSrvPgmPac_Z", gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z, false);
				AddObjectProperty("AppEnvSrvPgmExt_Z", gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z, false);
				AddObjectProperty("AppEnvName_Z", gxTv_SdtAppEnvironment_Appenvname_Z, false);
				AddObjectProperty("AppEnvOrder_Z", gxTv_SdtAppEnvironment_Appenvorder_Z, false);
				datetime_STZ = gxTv_SdtAppEnvironment_Appenvcredate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("AppEnvCreDate_Z", sDateCnv, false);
				AddObjectProperty("AppEnvCreUser_Z", gxTv_SdtAppEnvironment_Appenvcreuser_Z, false);
				datetime_STZ = gxTv_SdtAppEnvironment_Appenvupddate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("AppEnvUpdDate_Z", sDateCnv, false);
				AddObjectProperty("AppEnvUpdUser_Z", gxTv_SdtAppEnvironment_Appenvupduser_Z, false);
				AddObjectProperty("AppEnvSrvPort_N", gxTv_SdtAppEnvironment_Appenvsrvport_N, false);
				AddObjectProperty("AppEnvSrvVirDir_N", gxTv_SdtAppEnvironment_Appenvsrvvirdir_N, false);
				AddObjectProperty("AppEnvSrvPgmPac_N", gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N, false);
				AddObjectProperty("AppEnvSrvPgmExt_N", gxTv_SdtAppEnvironment_Appenvsrvpgmext_N, false);
				AddObjectProperty("AppEnvName_N", gxTv_SdtAppEnvironment_Appenvname_N, false);
				AddObjectProperty("AppEnvCreDate_N", gxTv_SdtAppEnvironment_Appenvcredate_N, false);
				AddObjectProperty("AppEnvCreUser_N", gxTv_SdtAppEnvironment_Appenvcreuser_N, false);
				AddObjectProperty("AppEnvUpdDate_N", gxTv_SdtAppEnvironment_Appenvupddate_N, false);
				AddObjectProperty("AppEnvUpdUser_N", gxTv_SdtAppEnvironment_Appenvupduser_N, false);
			}
			return;
		}



		/// <summary>
		/// Changing any of the three key parts treats the record as a new one. Mode becomes INS,
		/// every _Z member is cleared and each Language item gets Mode INS and Modified 1. Setting
		/// the value the field already holds skips all of this and only assigns. For example, RepId
		/// 5 set to 5 changes nothing; set to 6, Mode becomes INS.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RepId")]
		[System.Xml.Serialization.SoapElement(ElementName="RepId")]
		public int gxTpr_Repid
		{
			get { 
				return gxTv_SdtAppEnvironment_Repid; 
			}
			set { 
				if ( gxTv_SdtAppEnvironment_Repid != value )
				{
					gxTv_SdtAppEnvironment_Mode = "INS";
					this.gxTv_SdtAppEnvironment_Repid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvguid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhost_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvport_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhttps_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvname_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvorder_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcredate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcreuser_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupddate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupduser_Z_SetNull( );
					if (gxTv_SdtAppEnvironment_Lng != null)
					{
						GxSilentTrnGridCollection collectionLng = gxTv_SdtAppEnvironment_Lng;
						SdtAppEnvironment_Language currItemLng;
						// Collection items are indexed from 1 up to Count inclusive. An empty
						// collection skips the loop.
						short idx = 1;
						while ( idx <= collectionLng.Count )
						{
							currItemLng = ((SdtAppEnvironment_Language)collectionLng.Item(idx));
							currItemLng.gxTpr_Mode = "INS";
							currItemLng.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				// The new value is stored after the reset, so the reset runs against the old key.
				gxTv_SdtAppEnvironment_Repid = value;
			}
		}

		/// <summary>
		/// The same reset on change as RepId, so a change to any one key part marks the whole
		/// record and all its Language items as new.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppId")]
		[System.Xml.Serialization.SoapElement(ElementName="AppId")]
		public long gxTpr_Appid
		{
			get { 
				return gxTv_SdtAppEnvironment_Appid; 
			}
			set { 
				if ( gxTv_SdtAppEnvironment_Appid != value )
				{
					gxTv_SdtAppEnvironment_Mode = "INS";
					this.gxTv_SdtAppEnvironment_Repid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvguid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhost_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvport_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhttps_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvname_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvorder_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcredate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcreuser_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupddate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupduser_Z_SetNull( );
					if (gxTv_SdtAppEnvironment_Lng != null)
					{
						GxSilentTrnGridCollection collectionLng = gxTv_SdtAppEnvironment_Lng;
						SdtAppEnvironment_Language currItemLng;
						short idx = 1;
						while ( idx <= collectionLng.Count )
						{
							currItemLng = ((SdtAppEnvironment_Language)collectionLng.Item(idx));
							currItemLng.gxTpr_Mode = "INS";
							currItemLng.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtAppEnvironment_Appid = value;
			}
		}

		/// <summary>
		/// The same reset on change as the other two key parts.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvId")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvId")]
		public long gxTpr_Appenvid
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvid; 
			}
			set { 
				if ( gxTv_SdtAppEnvironment_Appenvid != value )
				{
					gxTv_SdtAppEnvironment_Mode = "INS";
					this.gxTv_SdtAppEnvironment_Repid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvguid_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhost_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvport_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvhttps_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvname_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvorder_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcredate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvcreuser_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupddate_Z_SetNull( );
					this.gxTv_SdtAppEnvironment_Appenvupduser_Z_SetNull( );
					if (gxTv_SdtAppEnvironment_Lng != null)
					{
						GxSilentTrnGridCollection collectionLng = gxTv_SdtAppEnvironment_Lng;
						SdtAppEnvironment_Language currItemLng;
						short idx = 1;
						while ( idx <= collectionLng.Count )
						{
							currItemLng = ((SdtAppEnvironment_Language)collectionLng.Item(idx));
							currItemLng.gxTpr_Mode = "INS";
							currItemLng.gxTpr_Modified = 1;
							idx = (short)(idx + 1);
						}
					}
				}
				gxTv_SdtAppEnvironment_Appenvid = value;
			}
		}

		/// <summary>
		/// A plain assignment with no null flag and no reset. Changing the GUID does not change
		/// Mode.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvGUID")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvGUID")]
		public string gxTpr_Appenvguid
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvguid; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvguid = (string)(value);
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvHost")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvHost")]
		public string gxTpr_Appenvsrvhost
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvhost; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvhost = (string)(value);
			}
		}

		/// <summary>
		/// Setting any value, 0 included, marks the port as present. Only SetNull raises the flag,
		/// so a port of 0 from SetNull and a real 0 differ only in AppEnvSrvPort_N.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPort")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPort")]
		public int gxTpr_Appenvsrvport
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvport; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvport_N = 0;
				gxTv_SdtAppEnvironment_Appenvsrvport = (int)(value);
			}

		}
		/// <summary>
		/// Sets the flag to 1 and the value to 0, the pair that IsNull and the _N element report.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Appenvsrvport_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvport_N = 1;
			gxTv_SdtAppEnvironment_Appenvsrvport = 0;
			return  ;
		}

		/// <summary>
		/// Reports true when the _N flag is set, as it is after SetNull.
		/// </summary>
		public bool gxTv_SdtAppEnvironment_Appenvsrvport_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvsrvport_N==1) ;
		}

		/// <summary>
		/// Like the port: assigning clears the null flag, and SetNull sets the flag to 1 and the
		/// text to empty.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvVirDir")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvVirDir")]
		public string gxTpr_Appenvsrvvirdir
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvvirdir; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvvirdir_N = 0;
				gxTv_SdtAppEnvironment_Appenvsrvvirdir = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvvirdir_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvvirdir_N = 1;
			gxTv_SdtAppEnvironment_Appenvsrvvirdir = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvvirdir_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvsrvvirdir_N==1) ;
		}

		/// <summary>
		/// No null flag exists for this member, so false is both the default and the value after
		/// reset.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvHttps")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvHttps")]
		public bool gxTpr_Appenvsrvhttps
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvhttps; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvhttps = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmPac")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmPac")]
		public string gxTpr_Appenvsrvpgmpac
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmpac; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N = 0;
				gxTv_SdtAppEnvironment_Appenvsrvpgmpac = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmpac_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N = 1;
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmpac_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N==1) ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmExt")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmExt")]
		public string gxTpr_Appenvsrvpgmext
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmext; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmext_N = 0;
				gxTv_SdtAppEnvironment_Appenvsrvpgmext = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmext_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmext_N = 1;
			gxTv_SdtAppEnvironment_Appenvsrvpgmext = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmext_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvsrvpgmext_N==1) ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvName")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvName")]
		public string gxTpr_Appenvname
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvname; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvname_N = 0;
				gxTv_SdtAppEnvironment_Appenvname = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvname_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvname_N = 1;
			gxTv_SdtAppEnvironment_Appenvname = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvname_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvname_N==1) ;
		}

		/// <summary>
		/// A plain assignment with no null flag.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvOrder")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvOrder")]
		public int gxTpr_Appenvorder
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvorder; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvorder = (int)(value);
			}
		}

		/// <summary>
		/// This is the form of the collection that XmlSerializer sees, with each item written as an
		/// AppEnvironment.Language element. The getter creates the collection when it is missing,
		/// so the serializer always has a collection to add items to. After the setter runs, the
		/// field holds exactly the value passed, null included.
		/// </summary>
		[System.Xml.Serialization.SoapElement(ElementName="Lng")]
		[System.Xml.Serialization.XmlArray(ElementName="Lng"), System.Xml.Serialization.XmlArrayItemAttribute(ElementName="AppEnvironment.Language", IsNullable=false, Type=typeof( SdtAppEnvironment_Language ))]
		public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtAppEnvironment_Lng == null )
				{
					gxTv_SdtAppEnvironment_Lng = new GxSilentTrnGridCollection( context, "AppEnvironment.Language", "jalnora.security", "SdtAppEnvironment_Language", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtAppEnvironment_Lng; 
			}
			set {
				if ( gxTv_SdtAppEnvironment_Lng == null )
				{
					gxTv_SdtAppEnvironment_Lng = new GxSilentTrnGridCollection( context, "AppEnvironment.Language", "jalnora.security", "SdtAppEnvironment_Language", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtAppEnvironment_Lng =  value;
			}
		}

		/// <summary>
		/// This is the form of the collection used by code, hidden from XmlSerializer. The getter
		/// also creates the collection when it is missing, so merely reading this property makes
		/// Lng_IsNull false and adds Lng to later XML and JSON output.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public GxSilentTrnGridCollection gxTpr_Lng
		{
			get {
				if ( gxTv_SdtAppEnvironment_Lng == null )
				{
					gxTv_SdtAppEnvironment_Lng = new GxSilentTrnGridCollection( context, "AppEnvironment.Language", "jalnora.security", "SdtAppEnvironment_Language", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtAppEnvironment_Lng; 
			}
			set {
				gxTv_SdtAppEnvironment_Lng = value;
			}
		}
		/// <summary>
		/// After this, Lng_IsNull reports true until the next get, which creates a new empty
		/// collection.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Lng_SetNull()
		{
			gxTv_SdtAppEnvironment_Lng = null;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Lng_IsNull()
		{
			if (gxTv_SdtAppEnvironment_Lng == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// The form of the creation date that XmlSerializer sees. MinValue turns into null, which
		/// is written as a nil element, and any other value is formatted by GxDatetimeString. On
		/// set, null or GxDatetimeString.NullValue becomes MinValue, and other text goes through
		/// DateTime.Parse, which depends on the current culture and throws FormatException on text
		/// it cannot read. The null flag is cleared even when the value is null.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreDate"  , IsNullable=true)]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreDate" )]
		public string gxTpr_Appenvcredate_Nullable
		{
			get {
				if ( gxTv_SdtAppEnvironment_Appenvcredate == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtAppEnvironment_Appenvcredate).value ; 
			}
			set {
				gxTv_SdtAppEnvironment_Appenvcredate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtAppEnvironment_Appenvcredate = DateTime.MinValue;
				else
					gxTv_SdtAppEnvironment_Appenvcredate = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// The DateTime form used by code. Setting it clears the null flag, the same as the string
		/// form.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Appenvcredate
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcredate; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcredate_N = 0;
				gxTv_SdtAppEnvironment_Appenvcredate = (DateTime)(value);
			}

		}
		/// <summary>
		/// Raising the flag and setting MinValue together keep IsNull and the nil XML output in
		/// agreement.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Appenvcredate_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcredate_N = 1;
			gxTv_SdtAppEnvironment_Appenvcredate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcredate_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvcredate_N==1) ;
		}

		/// <summary>
		/// Assigning clears the null flag, and SetNull raises it and empties the text.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreUser")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreUser")]
		public string gxTpr_Appenvcreuser
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcreuser; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcreuser_N = 0;
				gxTv_SdtAppEnvironment_Appenvcreuser = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvcreuser_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcreuser_N = 1;
			gxTv_SdtAppEnvironment_Appenvcreuser = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcreuser_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvcreuser_N==1) ;
		}

		/// <summary>
		/// The same rules as the creation date's string form: MinValue and null map to each other,
		/// and other text is parsed with the current culture.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdDate"  , IsNullable=true)]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdDate" )]
		public string gxTpr_Appenvupddate_Nullable
		{
			get {
				if ( gxTv_SdtAppEnvironment_Appenvupddate == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtAppEnvironment_Appenvupddate).value ; 
			}
			set {
				gxTv_SdtAppEnvironment_Appenvupddate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtAppEnvironment_Appenvupddate = DateTime.MinValue;
				else
					gxTv_SdtAppEnvironment_Appenvupddate = DateTime.Parse( value);
			}

		}

		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Appenvupddate
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupddate; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupddate_N = 0;
				gxTv_SdtAppEnvironment_Appenvupddate = (DateTime)(value);
			}

		}
		/// <summary>
		/// The flag and MinValue are set together, as for the creation date.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Appenvupddate_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupddate_N = 1;
			gxTv_SdtAppEnvironment_Appenvupddate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupddate_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvupddate_N==1) ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdUser")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdUser")]
		public string gxTpr_Appenvupduser
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupduser; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupduser_N = 0;
				gxTv_SdtAppEnvironment_Appenvupduser = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvupduser_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupduser_N = 1;
			gxTv_SdtAppEnvironment_Appenvupduser = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupduser_IsNull()
		{
			return (gxTv_SdtAppEnvironment_Appenvupduser_N==1) ;
		}

		/// <summary>
		/// The key setters write INS here, and FromXml and readxml restore whatever was stored.
		/// SetNull empties the text, and IsNull always reports false.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Mode")]
		[System.Xml.Serialization.SoapElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtAppEnvironment_Mode; 
			}
			set { 
				gxTv_SdtAppEnvironment_Mode = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Mode_SetNull()
		{
			gxTv_SdtAppEnvironment_Mode = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Mode_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// SetNull resets to 0, and IsNull always reports false, as for the other state members.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Initialized")]
		[System.Xml.Serialization.SoapElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtAppEnvironment_Initialized; 
			}
			set { 
				gxTv_SdtAppEnvironment_Initialized = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Initialized_SetNull()
		{
			gxTv_SdtAppEnvironment_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Initialized_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// The _Z members carry no null flag: SetNull resets them to 0, empty text, false or
		/// MinValue, and IsNull always reports false. The key setters call all of these SetNull
		/// methods together. They travel in XML and JSON only with the state part.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="RepId_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Repid_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Repid_Z = (int)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Repid_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Repid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Repid_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppId_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppId_Z")]
		public long gxTpr_Appid_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appid_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appid_Z = (long)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appid_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appid_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvId_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvId_Z")]
		public long gxTpr_Appenvid_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvid_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvid_Z = (long)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvid_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvid_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvGUID_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvGUID_Z")]
		public string gxTpr_Appenvguid_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvguid_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvguid_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvguid_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvguid_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvHost_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvHost_Z")]
		public string gxTpr_Appenvsrvhost_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvhost_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvhost_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvhost_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvhost_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvhost_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPort_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPort_Z")]
		public int gxTpr_Appenvsrvport_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvport_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvport_Z = (int)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvport_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvport_Z = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvport_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvVirDir_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvVirDir_Z")]
		public string gxTpr_Appenvsrvvirdir_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvHttps_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvHttps_Z")]
		public bool gxTpr_Appenvsrvhttps_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvhttps_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvhttps_Z = value;
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvhttps_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvhttps_Z = false;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvhttps_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmPac_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmPac_Z")]
		public string gxTpr_Appenvsrvpgmpac_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmExt_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmExt_Z")]
		public string gxTpr_Appenvsrvpgmext_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvName_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvName_Z")]
		public string gxTpr_Appenvname_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvname_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvname_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvname_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvname_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvname_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvOrder_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvOrder_Z")]
		public int gxTpr_Appenvorder_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvorder_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvorder_Z = (int)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvorder_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvorder_Z = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvorder_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same mapping as the data date's string form, except that no _N flag exists to clear.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreDate_Z"  , IsNullable=true)]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreDate_Z" )]
		public string gxTpr_Appenvcredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtAppEnvironment_Appenvcredate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtAppEnvironment_Appenvcredate_Z).value ; 
			}
			set {
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtAppEnvironment_Appenvcredate_Z = DateTime.MinValue;
				else
					gxTv_SdtAppEnvironment_Appenvcredate_Z = DateTime.Parse( value);
			}

		}

		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Appenvcredate_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcredate_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcredate_Z = (DateTime)(value);
			}
		}
		/// <summary>
		/// Resets to MinValue, which writexml then writes as a nil element.
		/// </summary>
		public void gxTv_SdtAppEnvironment_Appenvcredate_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcredate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcredate_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreUser_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreUser_Z")]
		public string gxTpr_Appenvcreuser_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcreuser_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcreuser_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvcreuser_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcreuser_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdDate_Z"  , IsNullable=true)]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdDate_Z" )]
		public string gxTpr_Appenvupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtAppEnvironment_Appenvupddate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtAppEnvironment_Appenvupddate_Z).value ; 
			}
			set {
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtAppEnvironment_Appenvupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtAppEnvironment_Appenvupddate_Z = DateTime.Parse( value);
			}

		}

		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Appenvupddate_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupddate_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupddate_Z = (DateTime)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvupddate_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupddate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupddate_Z_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdUser_Z")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdUser_Z")]
		public string gxTpr_Appenvupduser_Z
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupduser_Z; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupduser_Z = (string)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvupduser_Z_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupduser_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// The _N flags can be set directly to any short. SetNull on a flag sets it to 0, which
		/// marks the member it belongs to as present, not null. IsNull on a flag always reports
		/// false.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPort_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPort_N")]
		public short gxTpr_Appenvsrvport_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvport_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvport_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvport_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvport_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvport_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvVirDir_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvVirDir_N")]
		public short gxTpr_Appenvsrvvirdir_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvvirdir_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvvirdir_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvvirdir_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvvirdir_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvvirdir_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmPac_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmPac_N")]
		public short gxTpr_Appenvsrvpgmpac_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvSrvPgmExt_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvSrvPgmExt_N")]
		public short gxTpr_Appenvsrvpgmext_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvsrvpgmext_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvsrvpgmext_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvsrvpgmext_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvsrvpgmext_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvsrvpgmext_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvName_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvName_N")]
		public short gxTpr_Appenvname_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvname_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvname_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvname_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvname_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvname_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreDate_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreDate_N")]
		public short gxTpr_Appenvcredate_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcredate_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcredate_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvcredate_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcredate_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvCreUser_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvCreUser_N")]
		public short gxTpr_Appenvcreuser_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvcreuser_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvcreuser_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvcreuser_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvcreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvcreuser_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdDate_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdDate_N")]
		public short gxTpr_Appenvupddate_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupddate_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupddate_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvupddate_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupddate_N_IsNull()
		{
			return false ;
		}

		[System.Xml.Serialization.XmlElement(ElementName="AppEnvUpdUser_N")]
		[System.Xml.Serialization.SoapElement(ElementName="AppEnvUpdUser_N")]
		public short gxTpr_Appenvupduser_N
		{
			get { 
				return gxTv_SdtAppEnvironment_Appenvupduser_N; 
			}
			set { 
				gxTv_SdtAppEnvironment_Appenvupduser_N = (short)(value);
			}
		}
		public void gxTv_SdtAppEnvironment_Appenvupduser_N_SetNull()
		{
			gxTv_SdtAppEnvironment_Appenvupduser_N = 0;
			return  ;
		}

		public bool gxTv_SdtAppEnvironment_Appenvupduser_N_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Resets the text, date and state fields and binds a new transaction, with the current
		/// time from context as the update date. The int and long members and the _N flags are not
		/// reset here, so they keep their values if initialize runs again. The transaction is found
		/// by name through ClassLoader, initialized, given this record through SetSDT, stored with
		/// setTransaction and put in insert mode. If FindInstance returns null, the call on the
		/// next line throws NullReferenceException.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAppEnvironment_Appenvguid = "";
			gxTv_SdtAppEnvironment_Appenvsrvhost = "";
			gxTv_SdtAppEnvironment_Appenvsrvvirdir = "";
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac = "";
			gxTv_SdtAppEnvironment_Appenvsrvpgmext = "";
			gxTv_SdtAppEnvironment_Appenvname = "";
			gxTv_SdtAppEnvironment_Appenvcredate = (DateTime)(DateTime.MinValue);
			gxTv_SdtAppEnvironment_Appenvcreuser = "";
			// This is the only field set from the clock. The constructor without arguments leaves
			// it at MinValue.
			gxTv_SdtAppEnvironment_Appenvupddate = (DateTime)(DateTimeUtil.Now( context));
			gxTv_SdtAppEnvironment_Appenvupduser = "";
			gxTv_SdtAppEnvironment_Mode = "";
			gxTv_SdtAppEnvironment_Appenvguid_Z = "";
			gxTv_SdtAppEnvironment_Appenvsrvhost_Z = "";
			gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z = "";
			gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z = "";
			gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z = "";
			gxTv_SdtAppEnvironment_Appenvname_Z = "";
			gxTv_SdtAppEnvironment_Appenvcredate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtAppEnvironment_Appenvcreuser_Z = "";
			gxTv_SdtAppEnvironment_Appenvupddate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtAppEnvironment_Appenvupduser_Z = "";
			gxTv_SdtAppEnvironment_Appenvsrvhttps = false;
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj;
			// The lookup uses constructorCallingAssembly, so the context constructor must have set
			// it first. The object is cast to IGxSilentTrn, and a type that does not implement it
			// throws InvalidCastException here.
			obj = (IGxSilentTrn)ClassLoader.FindInstance( "appenvironment",  "Jalnora.Security.API.MySQL.appenvironment_bc", new Object[] {context}, constructorCallingAssembly);;
			obj.initialize();
			// After this binding, Load and GetMessages on this record act through the transaction,
			// which holds this same instance.
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode("INS");
		}

		/// <summary>
		/// Derives from SdtAppEnvironment_Language and adds no members.
		/// </summary>
		public class gxTv_SdtAppEnvironment_Lng_SdtAppEnvironment_Language_80compatibility:SdtAppEnvironment_Language {}
		/// <summary>
		/// Static, so every instance of the record shares one table.
		/// </summary>
		private static Hashtable mapper;
		private short gxTv_SdtAppEnvironment_Initialized ;
		/// <summary>
		/// 1 marks the member as null after its SetNull; its setter writes 0. The values come back
		/// from XML as they were written.
		/// </summary>
		private short gxTv_SdtAppEnvironment_Appenvsrvport_N ;
		private short gxTv_SdtAppEnvironment_Appenvsrvvirdir_N ;
		private short gxTv_SdtAppEnvironment_Appenvsrvpgmpac_N ;
		private short gxTv_SdtAppEnvironment_Appenvsrvpgmext_N ;
		private short gxTv_SdtAppEnvironment_Appenvname_N ;
		private short gxTv_SdtAppEnvironment_Appenvcredate_N ;
		private short gxTv_SdtAppEnvironment_Appenvcreuser_N ;
		private short gxTv_SdtAppEnvironment_Appenvupddate_N ;
		private short gxTv_SdtAppEnvironment_Appenvupduser_N ;
		/// <summary>
		/// Scratch state for readxml. readOk holds whether the current pass matched, and
		/// nOutParmCount holds the pass count that becomes the negative error status.
		/// </summary>
		private short readOk;
		private short nOutParmCount;
		private int gxTv_SdtAppEnvironment_Repid ;
		private int gxTv_SdtAppEnvironment_Appenvsrvport ;
		private int gxTv_SdtAppEnvironment_Appenvorder ;
		private int gxTv_SdtAppEnvironment_Repid_Z ;
		private int gxTv_SdtAppEnvironment_Appenvsrvport_Z ;
		private int gxTv_SdtAppEnvironment_Appenvorder_Z ;
		private long gxTv_SdtAppEnvironment_Appid ;
		private long gxTv_SdtAppEnvironment_Appenvid ;
		private long gxTv_SdtAppEnvironment_Appid_Z ;
		private long gxTv_SdtAppEnvironment_Appenvid_Z ;
		private string gxTv_SdtAppEnvironment_Appenvguid ;
		private string gxTv_SdtAppEnvironment_Appenvsrvhost ;
		private string gxTv_SdtAppEnvironment_Appenvsrvvirdir ;
		private string gxTv_SdtAppEnvironment_Appenvsrvpgmpac ;
		private string gxTv_SdtAppEnvironment_Appenvsrvpgmext ;
		private string gxTv_SdtAppEnvironment_Appenvname ;
		private string gxTv_SdtAppEnvironment_Mode ;
		private string gxTv_SdtAppEnvironment_Appenvguid_Z ;
		private string gxTv_SdtAppEnvironment_Appenvsrvhost_Z ;
		private string gxTv_SdtAppEnvironment_Appenvsrvvirdir_Z ;
		private string gxTv_SdtAppEnvironment_Appenvsrvpgmpac_Z ;
		private string gxTv_SdtAppEnvironment_Appenvsrvpgmext_Z ;
		private string gxTv_SdtAppEnvironment_Appenvname_Z ;
		/// <summary>
		/// Scratch text for readxml's start tag and for the date formatting in writexml and ToJSON.
		/// These are instance fields, so the two methods share them.
		/// </summary>
		private string sTagName;
		private string sDateCnv;
		private string sNumToPad;
		private DateTime gxTv_SdtAppEnvironment_Appenvcredate ;
		private DateTime gxTv_SdtAppEnvironment_Appenvupddate ;
		private DateTime gxTv_SdtAppEnvironment_Appenvcredate_Z ;
		private DateTime gxTv_SdtAppEnvironment_Appenvupddate_Z ;
		/// <summary>
		/// Holds the date being formatted during ToJSON.
		/// </summary>
		private DateTime datetime_STZ ;
		private bool gxTv_SdtAppEnvironment_Appenvsrvhttps ;
		private bool gxTv_SdtAppEnvironment_Appenvsrvhttps_Z ;
		private string gxTv_SdtAppEnvironment_Appenvcreuser ;
		private string gxTv_SdtAppEnvironment_Appenvupduser ;
		private string gxTv_SdtAppEnvironment_Appenvcreuser_Z ;
		private string gxTv_SdtAppEnvironment_Appenvupduser_Z ;
		/// <summary>
		/// Stays null until readxml or one of the two collection getters creates it. writexml and
		/// ToJSON leave Lng out while it is null.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtAppEnvironment_Language ))]
		private GxSilentTrnGridCollection gxTv_SdtAppEnvironment_Lng=null ;
		/// <summary>
		/// Set only by the context constructor. It stays null for instances built by XmlSerializer.
		/// </summary>
		private Assembly constructorCallingAssembly;
	}
}
