/*
 * Holds one user-repository record, keyed by UserGUID plus RepId, together with the record's
 * policy, main role, question user, recovery answer and creation and update date and user fields.
 * Each field has an _Z copy and most have an _N null flag (0 = has a value, 1 = null), and Mode
 * tracks the record's state. Loading, saving and messages go through a business-component
 * transaction that initialize creates and attaches, so only the context constructor yields an
 * object that can use them. The same fields are converted to and from XML in two ways:
 * XmlSerializer through ToXml/FromXml, and a hand-written reader and writer through
 * readxml/writexml. ToJSON builds a JSON view of the same fields.
 */
using System;
using GeneXus.Utils;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Properties;
using System.Reflection;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlRoot gives the element name used when XmlSerializer writes a whole object, as ToXml and
	/// FromXml do. XmlType puts the type in the jalnora.security namespace, the same namespace
	/// FromXml parses with and writexml falls back to. Renaming either one changes the XML this
	/// class reads and writes.
	/// </summary>
	[XmlRoot(ElementName = "UserRepository")]
	[Serializable()]
	[XmlType(TypeName = "UserRepository", Namespace = "jalnora.security")]
	[XmlSerializerFormat]
	public class SdtUserRepository : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// XmlSerializer builds instances through this constructor, including the temporary copy in
		/// FromXml. It only blanks the string and date fields and does not call initialize, so no
		/// transaction is attached. Members it leaves out, such as the numeric ids and the _N
		/// flags, start at 0.
		/// </summary>
		public SdtUserRepository( )
		{
			gxTv_SdtUserRepository_Userguid = "";
			gxTv_SdtUserRepository_Userreprecpwdans = "";
			gxTv_SdtUserRepository_Userrepcredate = DateTime.MinValue;
			gxTv_SdtUserRepository_Userrepcreuser = "";
			gxTv_SdtUserRepository_Userrepupddate = DateTime.MinValue;
			gxTv_SdtUserRepository_Userrepupduser = "";
			gxTv_SdtUserRepository_Mode = "";
			gxTv_SdtUserRepository_Userguid_Z = "";
			gxTv_SdtUserRepository_Userreprecpwdans_Z = "";
			gxTv_SdtUserRepository_Userrepcredate_Z = DateTime.MinValue;
			gxTv_SdtUserRepository_Userrepcreuser_Z = "";
			gxTv_SdtUserRepository_Userrepupddate_Z = DateTime.MinValue;
			gxTv_SdtUserRepository_Userrepupduser_Z = "";
		}
		/// <summary>
		/// Use this constructor when the object must load or report messages, because only
		/// initialize attaches the transaction that Load and GetMessages read through
		/// getTransaction.
		/// </summary>
		public SdtUserRepository( IGxContext context )
		{
			this.context = context;
			// The calling assembly must be captured before initialize runs, because initialize
			// passes it to ClassLoader.FindInstance to locate the business-component class.
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The static mapper table is created on first use and nothing shown here adds entries to
		/// it. A lookup therefore gets null from the Hashtable indexer for any key, which tells the
		/// caller there is no renamed JSON property.
		/// </summary>
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (String)mapper[value];
		}

		/// <summary>
		/// Loads the record with the given UserGUID and RepId into this object through the attached
		/// transaction. The transaction refers back to this object through SetSDT in initialize, so
		/// loaded values land in these fields.
		/// </summary>
		public void Load( string AV286UserGUID ,
                        int AV1RepId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			// The key values must be in the order that GetBCKey declares, UserGUID first and then
			// RepId; swapping them would pass an int where the string key is expected.
			obj.LoadKey(new Object[] {(string)AV286UserGUID,(int)AV1RepId});
			return  ;
		}

		/// <summary>
		/// Describes the composite primary key as name/type pairs, in the same order that Load
		/// passes values. It matches the PK list in GetMetadata.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return (Object[][])(new Object[][]{new Object[]{"UserGUID", typeof(string)}, new Object[]{"RepId", typeof(int)}}) ;
		}

		/// <summary>
		/// Copies the transaction's message list into a collection of SdtMessages_Message objects
		/// so callers can read errors and warnings after Load or a save. When there are no messages
		/// the loop body never runs and an empty collection is returned.
		/// </summary>
		public override IGxCollection GetMessages( )
		{
			short item = 1;
			IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			SdtMessages_Message m1;
			IGxSilentTrn trn = getTransaction();
			msglist msgList = trn.GetMessages();
			// msglist items are numbered from 1. With an ItemCount of 2, items 1 and 2 are copied
			// and the loop stops when item reaches 3.
			while (item <= msgList.ItemCount)
			{
				m1 = new SdtMessages_Message(context);
				// Each copied message takes three parts from the same index: its id value, its
				// text and its type.
				m1.gxTpr_Id = msgList.getItemValue(item);
				m1.gxTpr_Description = msgList.getItemText(item);
				m1.gxTpr_Type = msgList.getItemType(item);
				msgs.Add(m1, 0);
				item++;
			}
			return msgs ;
		}

		/// <summary>
		/// Returns static metadata as name/value pairs. PK and FKList are JSON array text, so edits
		/// to them must stay valid JSON.
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "UserRepository");
			metadata.Set("BT", "UserRepository");
			metadata.Set("PK", "[ \"UserGUID\",\"RepId\" ]");
			// Five foreign keys are listed. An FKMap entry pairs a local attribute with the
			// attribute it refers to, such as UserRepMainRoleId to RoleId. An empty FKMap means
			// the key names match on both sides.
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"QstUserId\" ],\"FKMap\":[ \"UserRepQstUserId-QstUserId\" ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[ \"UserRepMainRoleId-RoleId\" ] },{ \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[ \"UserRepSecPolId-SecPolId\" ] },{ \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// The cache is shared by all instances and keyed by a (type, namespace) tuple. Tuple
		/// compares by value, so later calls with an equal namespace string find the same
		/// serializer.
		/// </summary>
		private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		/// <summary>
		/// With includeState false, the mode, initialized flag and every _Z and _N member are
		/// hidden, so only the record fields are serialized. The XmlSerializer built for this is kept
		/// per type and namespace.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// Produces an XML string for this object with XmlSerializer. It does not use writexml,
			// so element order and null handling follow the XmlElement attributes on the
			// properties.
			string outStr = "";
			XmlSerializer ser;
			if ( ! includeState )
			{
				// The overrides are only consumed when no serializer for this type and namespace
				// is cached yet. On later calls they are built and then left unused.
				XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
				XmlAttributes attrs = new XmlAttributes();
				attrs.XmlIgnore = true;
				// Overrides are keyed by member name, so renaming a property without updating this
				// list would leave it serialized in the stateless output.
				attrOverrides.Add(this.GetType(), "gxTpr_Mode", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Initialized", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userguid_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Repid_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepsecpolid_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepmainroleid_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepqstuserid_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userreprecpwdans_Z", attrs);
				// The date _Z copies are hidden through their _Nullable string properties, because
				// the DateTime properties already carry XmlIgnore and are never serialized.
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepcredate_Z_Nullable", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepcreuser_Z", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepupddate_Z_Nullable", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepupduser_Z", attrs);
				// There is no RepId_N member, so the list of _N overrides has one fewer entry than
				// the list of _Z overrides.
				attrOverrides.Add(this.GetType(), "gxTpr_Userguid_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepsecpolid_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepmainroleid_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepqstuserid_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userreprecpwdans_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepcredate_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepcreuser_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepupddate_N", attrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrepupduser_N", attrs);
				// The lookup and the store are separate steps. If two callers both miss at the
				// same time, each builds a serializer and the later store replaces the earlier one
				// in the cache.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), attrOverrides, new Type[0], null, sNameSpace);
			}
			else
			{
				// With state included, a new serializer is built on every call instead of being
				// cached. That XML contains Mode, Initialized and every _Z and _N value.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			XmlWriterSettings wSettings = new XmlWriterSettings();
			// includeHeader false sets OmitXmlDeclaration, so the result starts directly with the
			// root element instead of an XML declaration.
			wSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, wSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			ns.Add(string.Empty, sNameSpace);
			ser.Serialize(writer, this,ns);
			// The stream must be rewound to position 0 before reading; otherwise the reader starts
			// at the end and returns an empty string.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr =  new System.IO.StreamReader(stream);
			outStr = sr.ReadToEnd();
			stream.Close();
			return outStr ;
		}

		/// <summary>
		/// Empty or whitespace-only input returns at once and leaves every field as it was. Parsing
		/// always uses the jalnora.security namespace, whatever namespace the XML was written
		/// with.
		/// </summary>
		public override void FromXml(string xml, string name)
		{
			// Only whitespace-only input leaves the fields unchanged. Any other input goes through
			// full deserialization, which resets or overwrites every field.
			if (xml.Trim().Length == 0)
				return ;
			// The temporary copy is built through the parameterless constructor. Any element
			// missing from the XML therefore reaches this object as that constructor's default
			// (empty string, DateTime.MinValue or 0), not as the value this object had before.
			SdtUserRepository deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(xml);
			deserialized =  (SdtUserRepository)ser.Deserialize(sr);
			sr.Close();
			// Values are copied through the property setters, not the fields, so their side
			// effects run and the order of the copies matters.
			SdtUserRepository obj = this;
			// The key setters come first. If the incoming UserGUID or RepId differs from the
			// current one, the setter sets Mode to INS and clears every _Z copy. The Mode and _Z
			// copies further down then overwrite those changes with the deserialized values.
			obj.gxTpr_Userguid = deserialized.gxTpr_Userguid;
			obj.gxTpr_Repid = deserialized.gxTpr_Repid;
			// Each setter for a nullable field resets its _N flag to 0. The _N flags are copied
			// last so that the deserialized null flags win over those resets.
			obj.gxTpr_Userrepsecpolid = deserialized.gxTpr_Userrepsecpolid;
			obj.gxTpr_Userrepmainroleid = deserialized.gxTpr_Userrepmainroleid;
			obj.gxTpr_Userrepqstuserid = deserialized.gxTpr_Userrepqstuserid;
			obj.gxTpr_Userreprecpwdans = deserialized.gxTpr_Userreprecpwdans;
			// The DateTime property is used here, not the _Nullable string one, so a
			// DateTime.MinValue copies across as it is without a round trip through text.
			obj.gxTpr_Userrepcredate = deserialized.gxTpr_Userrepcredate;
			obj.gxTpr_Userrepcreuser = deserialized.gxTpr_Userrepcreuser;
			obj.gxTpr_Userrepupddate = deserialized.gxTpr_Userrepupddate;
			obj.gxTpr_Userrepupduser = deserialized.gxTpr_Userrepupduser;
			// Mode and Initialized are copied after all data fields so that key-change side
			// effects from earlier setters do not survive.
			obj.gxTpr_Mode = deserialized.gxTpr_Mode;
			obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			obj.gxTpr_Userguid_Z = deserialized.gxTpr_Userguid_Z;
			obj.gxTpr_Repid_Z = deserialized.gxTpr_Repid_Z;
			obj.gxTpr_Userrepsecpolid_Z = deserialized.gxTpr_Userrepsecpolid_Z;
			obj.gxTpr_Userrepmainroleid_Z = deserialized.gxTpr_Userrepmainroleid_Z;
			obj.gxTpr_Userrepqstuserid_Z = deserialized.gxTpr_Userrepqstuserid_Z;
			obj.gxTpr_Userreprecpwdans_Z = deserialized.gxTpr_Userreprecpwdans_Z;
			obj.gxTpr_Userrepcredate_Z = deserialized.gxTpr_Userrepcredate_Z;
			obj.gxTpr_Userrepcreuser_Z = deserialized.gxTpr_Userrepcreuser_Z;
			obj.gxTpr_Userrepupddate_Z = deserialized.gxTpr_Userrepupddate_Z;
			obj.gxTpr_Userrepupduser_Z = deserialized.gxTpr_Userrepupduser_Z;
			obj.gxTpr_Userguid_N = deserialized.gxTpr_Userguid_N;
			obj.gxTpr_Userrepsecpolid_N = deserialized.gxTpr_Userrepsecpolid_N;
			obj.gxTpr_Userrepmainroleid_N = deserialized.gxTpr_Userrepmainroleid_N;
			obj.gxTpr_Userrepqstuserid_N = deserialized.gxTpr_Userrepqstuserid_N;
			obj.gxTpr_Userreprecpwdans_N = deserialized.gxTpr_Userreprecpwdans_N;
			obj.gxTpr_Userrepcredate_N = deserialized.gxTpr_Userrepcredate_N;
			obj.gxTpr_Userrepcreuser_N = deserialized.gxTpr_Userrepcreuser_N;
			obj.gxTpr_Userrepupddate_N = deserialized.gxTpr_Userrepupddate_N;
			obj.gxTpr_Userrepupduser_N = deserialized.gxTpr_Userrepupduser_N;
		}

		/// <summary>
		/// Reads this object from an XML reader positioned on its start element and returns a
		/// status: a positive value after normal reading, or the negative number of the pass that
		/// met an element it did not know. Values are written straight into the fields, bypassing
		/// the setters, so Mode and the _N flags change only if their own elements are present.
		/// </summary>
		public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			Int16 nRet = 1 ;
			// The start tag's name is kept so the loop can tell when it has reached the matching
			// end tag.
			sTagName = oReader.Name;
			// A simple (empty) element has no children to read, so the method returns 1 and leaves
			// every field as it was.
			if (oReader.IsSimple==0)
			{
				nRet = oReader.Read();
				nOutParmCount=(short)(0);
				// The loop runs until the reader stands on a node named like the start tag that is
				// not a start element, i.e. its end tag. It also stops once Read returns 0 or
				// less, or once an unknown element sets nRet negative.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
				{
					// readOk is reset on each pass. Every element matched in the pass sets it to
					// 1, and a pass that matches nothing leads to the error below.
					readOk = (short)(0);
					// The checks run in a fixed order and each match advances the reader. Several
					// elements can therefore be consumed in one pass when they arrive in this
					// order. Out-of-order elements are picked up on a later pass.
					if ( StringUtil.StrCmp(oReader.LocalName, "UserGUID") == 0 )
					{
						// oReader.Value is taken as the element's text. The assignment goes to the
						// field, so unlike the property setter it does not switch Mode to INS when
						// the key changes.
						gxTv_SdtUserRepository_Userguid = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RepId") == 0 )
					{
						// NumberUtil.Val parses the text with '.' as the decimal separator, and
						// the cast keeps the int type of the field.
						gxTv_SdtUserRepository_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepSecPolId") == 0 )
					{
						gxTv_SdtUserRepository_Userrepsecpolid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepMainRoleId") == 0 )
					{
						// The main role id is stored as a long, unlike the int ids around it, and
						// writexml formats it with width 12 instead of 9.
						gxTv_SdtUserRepository_Userrepmainroleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepQstUserId") == 0 )
					{
						gxTv_SdtUserRepository_Userrepqstuserid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepRecPwdAns") == 0 )
					{
						gxTv_SdtUserRepository_Userreprecpwdans = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreDate") == 0 )
					{
						// The all-zero timestamp text and an xsi:nil attribute both mean no date.
						// Either one stores DateTime.MinValue, the same value writexml turns back
						// into xsi:nil.
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtUserRepository_Userrepcredate = DateTime.MinValue;
						}
						else
						{
							// The text is expected as YYYY-MM-DDThh:mm:ss. Substring is 1-based
							// here, so the year is read from positions 1 to 4, the month from 6 to
							// 7, the day from 9 to 10, the hour from 12 to 13, the minute from 15
							// to 16 and the second from 18 to 19; the separators are skipped.
							gxTv_SdtUserRepository_Userrepcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreUser") == 0 )
					{
						gxTv_SdtUserRepository_Userrepcreuser = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdDate") == 0 )
					{
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtUserRepository_Userrepupddate = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtUserRepository_Userrepupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdUser") == 0 )
					{
						gxTv_SdtUserRepository_Userrepupduser = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 )
					{
						gxTv_SdtUserRepository_Mode = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 )
					{
						// Initialized and Mode are read like data fields, so XML written with
						// state restores them exactly.
						gxTv_SdtUserRepository_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					// The _Z copies are read into their fields directly, without the key-change
					// logic that the setters for UserGUID and RepId carry.
					if ( StringUtil.StrCmp(oReader.LocalName, "UserGUID_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userguid_Z = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RepId_Z") == 0 )
					{
						gxTv_SdtUserRepository_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepSecPolId_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userrepsecpolid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepMainRoleId_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userrepmainroleid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepQstUserId_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userrepqstuserid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepRecPwdAns_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userreprecpwdans_Z = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreDate_Z") == 0 )
					{
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtUserRepository_Userrepcredate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtUserRepository_Userrepcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreUser_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userrepcreuser_Z = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdDate_Z") == 0 )
					{
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtUserRepository_Userrepupddate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtUserRepository_Userrepupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdUser_Z") == 0 )
					{
						gxTv_SdtUserRepository_Userrepupduser_Z = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserGUID_N") == 0 )
					{
						// The _N flags are read as short numbers. A value other than 0 or 1 is
						// stored as it is, and the IsNull checks treat it as not null because they
						// test only for 1.
						gxTv_SdtUserRepository_Userguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepSecPolId_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepsecpolid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepMainRoleId_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepmainroleid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepQstUserId_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepqstuserid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepRecPwdAns_N") == 0 )
					{
						gxTv_SdtUserRepository_Userreprecpwdans_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreDate_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepCreUser_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdDate_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRepUpdUser_N") == 0 )
					{
						gxTv_SdtUserRepository_Userrepupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = oReader.Read();
					}
					// nOutParmCount counts passes through the loop, not elements, so the returned
					// error number gives the pass on which reading failed.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matched no known element records the start tag name and the raw
					// XML at the reader's position in the context's SOAP error message.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						// Making nRet negative ends the loop on its next check. With an unknown
						// element on the third pass, the method returns -3.
						nRet = (Int16)(nOutParmCount*-1);
					}
				}
			}
			return nRet ;
		}

		/// <summary>
		/// Includes state by default, so Mode, Initialized and every _Z and _N value are written as
		/// well.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name or namespace falls back to UserRepository and jalnora.security. RTrim
		/// means a name of only spaces counts as blank.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			// A missing name or namespace falls back to values that match the XmlRoot and XmlType
			// attributes, so both XML paths produce the same element name and namespace by
			// default.
			if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
			{
				sName = "UserRepository";
			}
			if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with [*:nosend] suppresses the xmlns attribute on the outer
			// element. The marker is then stripped so the later comparisons use the real
			// namespace.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// The marker is 10 characters long, so for [*:nosend]x.y the remaining namespace
				// becomes x.y.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed before writing, so trailing spaces in stored values never
			// reach the XML.
			oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtUserRepository_Userguid));
			// When the outer namespace is not jalnora.security, each child declares it itself, so
			// the children stay in jalnora.security either way.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str formats the number in a field 9 characters wide with no decimals, and Trim
			// removes the padding. A RepId of 42 is written as 42.
			oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Repid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRepSecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepsecpolid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The long main role id is formatted 12 characters wide instead of 9, which leaves
			// room for values beyond the int range.
			oWriter.WriteElement("UserRepMainRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepmainroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRepQstUserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepqstuserid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRepRecPwdAns", StringUtil.RTrim( gxTv_SdtUserRepository_Userreprecpwdans));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// DateTime.MinValue stands for no date. It is written as an empty element with
			// xsi:nil="true", declaring the xsi prefix on that element itself.
			if ( (DateTime.MinValue==gxTv_SdtUserRepository_Userrepcredate) )
			{
				oWriter.WriteStartElement("UserRepCreDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// sDateCnv and sNumToPad are instance scratch fields shared with ToJSON. Each date
				// conversion starts by clearing sDateCnv, so no earlier result leaks into the next
				// one.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				// Each part is left-padded with zeros to its fixed width. A year of 987 has length
				// 3, so one character of 0000 is taken and the result is 0987. A month of 7
				// becomes 07 the same way.
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserRepository_Userrepcredate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("UserRepCreDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserRepCreUser", StringUtil.RTrim( gxTv_SdtUserRepository_Userrepcreuser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( (DateTime.MinValue==gxTv_SdtUserRepository_Userrepupddate) )
			{
				oWriter.WriteStartElement("UserRepUpdDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserRepository_Userrepupddate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("UserRepUpdDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserRepUpdUser", StringUtil.RTrim( gxTv_SdtUserRepository_Userrepupduser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Only the stateful form writes Mode, Initialized and the _Z and _N values. Data
			// written without them cannot bring back the state when it is read again.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserRepository_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Initialized is formatted 4 characters wide and each _N flag 1 character wide.
				// The flags are meant to hold 0 or 1.
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserGUID_Z", StringUtil.RTrim( gxTv_SdtUserRepository_Userguid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Repid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepSecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepsecpolid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepMainRoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepmainroleid_Z), 12, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepQstUserId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepqstuserid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepRecPwdAns_Z", StringUtil.RTrim( gxTv_SdtUserRepository_Userreprecpwdans_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( (DateTime.MinValue==gxTv_SdtUserRepository_Userrepcredate_Z) )
				{
					oWriter.WriteStartElement("UserRepCreDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserRepository_Userrepcredate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("UserRepCreDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("UserRepCreUser_Z", StringUtil.RTrim( gxTv_SdtUserRepository_Userrepcreuser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				if ( (DateTime.MinValue==gxTv_SdtUserRepository_Userrepupddate_Z) )
				{
					oWriter.WriteStartElement("UserRepUpdDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserRepository_Userrepupddate_Z)), 10, 0));
					sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
					oWriter.WriteElement("UserRepUpdDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				oWriter.WriteElement("UserRepUpdUser_Z", StringUtil.RTrim( gxTv_SdtUserRepository_Userrepupduser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// UserGUID_N is written with the other flags even though no shown code sets it
				// anywhere except readxml, FromXml and its own property.
				oWriter.WriteElement("UserGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userguid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepSecPolId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepsecpolid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepMainRoleId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepmainroleid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepQstUserId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepqstuserid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepRecPwdAns_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userreprecpwdans_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepcredate_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepcreuser_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepupddate_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserRepUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRepository_Userrepupduser_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the element opened with sName, so the element is complete only after this
			// call.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Defaults to including state, like the three-argument writexml.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds each field as a JSON property through the base class. Unlike writexml, dates are
		/// never written as null: DateTime.MinValue is formatted as a normal timestamp.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserGUID", gxTv_SdtUserRepository_Userguid, false);
			AddObjectProperty("RepId", gxTv_SdtUserRepository_Repid, false);
			AddObjectProperty("UserRepSecPolId", gxTv_SdtUserRepository_Userrepsecpolid, false);
			AddObjectProperty("UserRepMainRoleId", gxTv_SdtUserRepository_Userrepmainroleid, false);
			AddObjectProperty("UserRepQstUserId", gxTv_SdtUserRepository_Userrepqstuserid, false);
			AddObjectProperty("UserRepRecPwdAns", gxTv_SdtUserRepository_Userreprecpwdans, false);
			// datetime_STZ is a scratch copy, so the same formatting steps serve each of the four
			// date fields.
			datetime_STZ = gxTv_SdtUserRepository_Userrepcredate;
			sDateCnv = "";
			// For an unset date, DateTime.MinValue has year 1, padded to 0001, so UserRepCreDate
			// comes out as 0001-01-01T00:00:00.
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("UserRepCreDate", sDateCnv, false);
			AddObjectProperty("UserRepCreUser", gxTv_SdtUserRepository_Userrepcreuser, false);
			datetime_STZ = gxTv_SdtUserRepository_Userrepupddate;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv += ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("UserRepUpdDate", sDateCnv, false);
			AddObjectProperty("UserRepUpdUser", gxTv_SdtUserRepository_Userrepupduser, false);
			// Without state, the JSON carries only the record fields, matching the stateless
			// choice in ToXml and writexml.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtUserRepository_Mode, false);
				AddObjectProperty("Initialized", gxTv_SdtUserRepository_Initialized, false);
				AddObjectProperty("UserGUID_Z", gxTv_SdtUserRepository_Userguid_Z, false);
				AddObjectProperty("RepId_Z", gxTv_SdtUserRepository_Repid_Z, false);
				AddObjectProperty("UserRepSecPolId_Z", gxTv_SdtUserRepository_Userrepsecpolid_Z, false);
				AddObjectProperty("UserRepMainRoleId_Z", gxTv_SdtUserRepository_Userrepmainroleid_Z, false);
				AddObjectProperty("UserRepQstUserId_Z", gxTv_SdtUserRepository_Userrepqstuserid_Z, false);
				AddObjectProperty("UserRepRecPwdAns_Z", gxTv_SdtUserRepository_Userreprecpwdans_Z, false);
				datetime_STZ = gxTv_SdtUserRepository_Userrepcredate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("UserRepCreDate_Z", sDateCnv, false);
				AddObjectProperty("UserRepCreUser_Z", gxTv_SdtUserRepository_Userrepcreuser_Z, false);
				datetime_STZ = gxTv_SdtUserRepository_Userrepupddate_Z;
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				AddObjectProperty("UserRepUpdDate_Z", sDateCnv, false);
				AddObjectProperty("UserRepUpdUser_Z", gxTv_SdtUserRepository_Userrepupduser_Z, false);
				AddObjectProperty("UserGUID_N", gxTv_SdtUserRepository_Userguid_N, false);
				AddObjectProperty("UserRepSecPolId_N", gxTv_SdtUserRepository_Userrepsecpolid_N, false);
				AddObjectProperty("UserRepMainRoleId_N", gxTv_SdtUserRepository_Userrepmainroleid_N, false);
				AddObjectProperty("UserRepQstUserId_N", gxTv_SdtUserRepository_Userrepqstuserid_N, false);
				AddObjectProperty("UserRepRecPwdAns_N", gxTv_SdtUserRepository_Userreprecpwdans_N, false);
				AddObjectProperty("UserRepCreDate_N", gxTv_SdtUserRepository_Userrepcredate_N, false);
				AddObjectProperty("UserRepCreUser_N", gxTv_SdtUserRepository_Userrepcreuser_N, false);
				AddObjectProperty("UserRepUpdDate_N", gxTv_SdtUserRepository_Userrepupddate_N, false);
				AddObjectProperty("UserRepUpdUser_N", gxTv_SdtUserRepository_Userrepupduser_N, false);
			}
			return  ;
		}



		/// <summary>
		/// Part of the composite key. Assigning a different GUID makes this object describe a new
		/// record.
		/// </summary>
		[  SoapElement( ElementName = "UserGUID" )]
		[  XmlElement( ElementName = "UserGUID"   )]
		public string gxTpr_Userguid
		{
			get {
				return gxTv_SdtUserRepository_Userguid ;
			}

			set {
				// When the value changes, Mode becomes INS and every _Z copy is cleared, so the
				// values from the earlier record no longer count for the new key. Assigning the
				// same value keeps Mode and the _Z copies as they are.
				if ( StringUtil.StrCmp(gxTv_SdtUserRepository_Userguid, value) != 0 )
				{
					gxTv_SdtUserRepository_Mode = "INS";
					this.gxTv_SdtUserRepository_Userguid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Repid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepsecpolid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepmainroleid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepqstuserid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userreprecpwdans_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepcredate_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepcreuser_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepupddate_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepupduser_Z_SetNull( );
				}
				// The field is assigned after the check, because the comparison needs the old
				// value.
				gxTv_SdtUserRepository_Userguid = value;
			}

		}

		/// <summary>
		/// The other half of the composite key, with the same change rule as UserGUID. Changing 5
		/// to 7 sets Mode to INS and RepId_Z to 0.
		/// </summary>
		[  SoapElement( ElementName = "RepId" )]
		[  XmlElement( ElementName = "RepId"   )]
		public int gxTpr_Repid
		{
			get {
				return gxTv_SdtUserRepository_Repid ;
			}

			set {
				// The comparison uses the current field value, so setting RepId to the value it
				// already has does not reset Mode.
				if ( gxTv_SdtUserRepository_Repid != value )
				{
					gxTv_SdtUserRepository_Mode = "INS";
					this.gxTv_SdtUserRepository_Userguid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Repid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepsecpolid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepmainroleid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepqstuserid_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userreprecpwdans_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepcredate_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepcreuser_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepupddate_Z_SetNull( );
					this.gxTv_SdtUserRepository_Userrepupduser_Z_SetNull( );
				}
				gxTv_SdtUserRepository_Repid = value;
			}

		}

		/// <summary>
		/// Setting a value marks the field as present by clearing its _N flag, even when the value
		/// is 0.
		/// </summary>
		[  SoapElement( ElementName = "UserRepSecPolId" )]
		[  XmlElement( ElementName = "UserRepSecPolId"   )]
		public int gxTpr_Userrepsecpolid
		{
			get {
				return gxTv_SdtUserRepository_Userrepsecpolid ;
			}

			set {
				gxTv_SdtUserRepository_Userrepsecpolid_N = 0;
				gxTv_SdtUserRepository_Userrepsecpolid = value;
			}

		}

		/// <summary>
		/// Marks the field null by setting _N to 1 and zeroing the value. writexml still writes the
		/// value 0, and only the stateful form also writes the _N flag that tells 0 from null.
		/// </summary>
		public void gxTv_SdtUserRepository_Userrepsecpolid_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepsecpolid_N = 1;
			gxTv_SdtUserRepository_Userrepsecpolid = 0;
			return  ;
		}

		/// <summary>
		/// Null is decided only by the _N flag, never by the stored value, so a 0 set through the
		/// property is not null.
		/// </summary>
		public bool gxTv_SdtUserRepository_Userrepsecpolid_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepsecpolid_N==1) ;
		}

		/// <summary>
		/// Follows the same null-flag rules as UserRepSecPolId, with a long value.
		/// </summary>
		[  SoapElement( ElementName = "UserRepMainRoleId" )]
		[  XmlElement( ElementName = "UserRepMainRoleId"   )]
		public long gxTpr_Userrepmainroleid
		{
			get {
				return gxTv_SdtUserRepository_Userrepmainroleid ;
			}

			set {
				gxTv_SdtUserRepository_Userrepmainroleid_N = 0;
				gxTv_SdtUserRepository_Userrepmainroleid = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepmainroleid_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepmainroleid_N = 1;
			gxTv_SdtUserRepository_Userrepmainroleid = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepmainroleid_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepmainroleid_N==1) ;
		}

		[  SoapElement( ElementName = "UserRepQstUserId" )]
		[  XmlElement( ElementName = "UserRepQstUserId"   )]
		public int gxTpr_Userrepqstuserid
		{
			get {
				return gxTv_SdtUserRepository_Userrepqstuserid ;
			}

			set {
				gxTv_SdtUserRepository_Userrepqstuserid_N = 0;
				gxTv_SdtUserRepository_Userrepqstuserid = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepqstuserid_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepqstuserid_N = 1;
			gxTv_SdtUserRepository_Userrepqstuserid = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepqstuserid_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepqstuserid_N==1) ;
		}

		/// <summary>
		/// Follows the same null-flag rules. SetNull leaves an empty string, which writexml writes
		/// as an empty element.
		/// </summary>
		[  SoapElement( ElementName = "UserRepRecPwdAns" )]
		[  XmlElement( ElementName = "UserRepRecPwdAns"   )]
		public string gxTpr_Userreprecpwdans
		{
			get {
				return gxTv_SdtUserRepository_Userreprecpwdans ;
			}

			set {
				gxTv_SdtUserRepository_Userreprecpwdans_N = 0;
				gxTv_SdtUserRepository_Userreprecpwdans = value;
			}

		}

		public void gxTv_SdtUserRepository_Userreprecpwdans_SetNull( )
		{
			gxTv_SdtUserRepository_Userreprecpwdans_N = 1;
			gxTv_SdtUserRepository_Userreprecpwdans = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userreprecpwdans_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userreprecpwdans_N==1) ;
		}

		/// <summary>
		/// The XML form of the creation date. Returning null for DateTime.MinValue lets
		/// IsNullable=true make XmlSerializer write xsi:nil.
		/// </summary>
		[  SoapElement( ElementName = "UserRepCreDate" )]
		[  XmlElement( ElementName = "UserRepCreDate" , IsNullable=true )]
		public string gxTpr_Userrepcredate_Nullable
		{
			get {
				if ( gxTv_SdtUserRepository_Userrepcredate == DateTime.MinValue)
				return null;
				// Non-empty dates are turned into text by GxDatetimeString, not by the hand-built
				// format that writexml uses.
				return new GxDatetimeString(gxTv_SdtUserRepository_Userrepcredate).value ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcredate_N = 0;
				// Both null and GxDatetimeString.NullValue read back as DateTime.MinValue. Any
				// other text goes through DateTime.Parse under the current thread's culture. The
				// _N flag is cleared either way, even when the result is the empty date.
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUserRepository_Userrepcredate = DateTime.MinValue;
				else
					gxTv_SdtUserRepository_Userrepcredate = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// Hidden from both SOAP and XML so that the date is serialized only once, through the
		/// _Nullable string property.
		/// </summary>
		[  SoapIgnore]
		[  XmlIgnore]
		public DateTime gxTpr_Userrepcredate
		{
			get {
				return gxTv_SdtUserRepository_Userrepcredate ;
			}

			set {
				// Setting a date, even DateTime.MinValue, clears the null flag. Only SetNull sets
				// it to 1.
				gxTv_SdtUserRepository_Userrepcredate_N = 0;
				gxTv_SdtUserRepository_Userrepcredate = value;
			}

		}

		/// <summary>
		/// Stores DateTime.MinValue, the value the XML writers treat as no date, and sets the null
		/// flag.
		/// </summary>
		public void gxTv_SdtUserRepository_Userrepcredate_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcredate_N = 1;
			gxTv_SdtUserRepository_Userrepcredate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcredate_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepcredate_N==1) ;
		}

		[  SoapElement( ElementName = "UserRepCreUser" )]
		[  XmlElement( ElementName = "UserRepCreUser"   )]
		public string gxTpr_Userrepcreuser
		{
			get {
				return gxTv_SdtUserRepository_Userrepcreuser ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcreuser_N = 0;
				gxTv_SdtUserRepository_Userrepcreuser = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepcreuser_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcreuser_N = 1;
			gxTv_SdtUserRepository_Userrepcreuser = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcreuser_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepcreuser_N==1) ;
		}

		/// <summary>
		/// Same rules as the creation date, for the update date.
		/// </summary>
		[  SoapElement( ElementName = "UserRepUpdDate" )]
		[  XmlElement( ElementName = "UserRepUpdDate" , IsNullable=true )]
		public string gxTpr_Userrepupddate_Nullable
		{
			get {
				if ( gxTv_SdtUserRepository_Userrepupddate == DateTime.MinValue)
				return null;
				return new GxDatetimeString(gxTv_SdtUserRepository_Userrepupddate).value ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupddate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUserRepository_Userrepupddate = DateTime.MinValue;
				else
					gxTv_SdtUserRepository_Userrepupddate = DateTime.Parse( value);
			}

		}

		[  SoapIgnore]
		[  XmlIgnore]
		public DateTime gxTpr_Userrepupddate
		{
			get {
				return gxTv_SdtUserRepository_Userrepupddate ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupddate_N = 0;
				gxTv_SdtUserRepository_Userrepupddate = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupddate_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupddate_N = 1;
			gxTv_SdtUserRepository_Userrepupddate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupddate_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepupddate_N==1) ;
		}

		[  SoapElement( ElementName = "UserRepUpdUser" )]
		[  XmlElement( ElementName = "UserRepUpdUser"   )]
		public string gxTpr_Userrepupduser
		{
			get {
				return gxTv_SdtUserRepository_Userrepupduser ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupduser_N = 0;
				gxTv_SdtUserRepository_Userrepupduser = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupduser_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupduser_N = 1;
			gxTv_SdtUserRepository_Userrepupduser = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupduser_IsNull( )
		{
			return (gxTv_SdtUserRepository_Userrepupduser_N==1) ;
		}

		/// <summary>
		/// Holds the record state. The key setters set it to INS, and initialize puts the
		/// transaction into INS as well.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUserRepository_Mode ;
			}

			set {
				gxTv_SdtUserRepository_Mode = value;
			}

		}

		public void gxTv_SdtUserRepository_Mode_SetNull( )
		{
			gxTv_SdtUserRepository_Mode = "";
			return  ;
		}

		/// <summary>
		/// Mode and the other state members have no null flag, so IsNull always returns false and
		/// SetNull only restores the default value.
		/// </summary>
		public bool gxTv_SdtUserRepository_Mode_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUserRepository_Initialized ;
			}

			set {
				gxTv_SdtUserRepository_Initialized = value;
			}

		}

		public void gxTv_SdtUserRepository_Initialized_SetNull( )
		{
			gxTv_SdtUserRepository_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Initialized_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// _Z members are copies kept beside the current values and are not compared with them
		/// anywhere shown here. The key setters clear all of them through their SetNull methods.
		/// </summary>
		[  SoapElement( ElementName = "UserGUID_Z" )]
		[  XmlElement( ElementName = "UserGUID_Z"   )]
		public string gxTpr_Userguid_Z
		{
			get {
				return gxTv_SdtUserRepository_Userguid_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userguid_Z = value;
			}

		}

		/// <summary>
		/// Resets to the default value, as the key setters expect when a different record is
		/// chosen.
		/// </summary>
		public void gxTv_SdtUserRepository_Userguid_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userguid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userguid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "RepId_Z" )]
		[  XmlElement( ElementName = "RepId_Z"   )]
		public int gxTpr_Repid_Z
		{
			get {
				return gxTv_SdtUserRepository_Repid_Z ;
			}

			set {
				gxTv_SdtUserRepository_Repid_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Repid_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Repid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Repid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepSecPolId_Z" )]
		[  XmlElement( ElementName = "UserRepSecPolId_Z"   )]
		public int gxTpr_Userrepsecpolid_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepsecpolid_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepsecpolid_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepsecpolid_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepsecpolid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepsecpolid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepMainRoleId_Z" )]
		[  XmlElement( ElementName = "UserRepMainRoleId_Z"   )]
		public long gxTpr_Userrepmainroleid_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepmainroleid_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepmainroleid_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepmainroleid_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepmainroleid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepmainroleid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepQstUserId_Z" )]
		[  XmlElement( ElementName = "UserRepQstUserId_Z"   )]
		public int gxTpr_Userrepqstuserid_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepqstuserid_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepqstuserid_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepqstuserid_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepqstuserid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepqstuserid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepRecPwdAns_Z" )]
		[  XmlElement( ElementName = "UserRepRecPwdAns_Z"   )]
		public string gxTpr_Userreprecpwdans_Z
		{
			get {
				return gxTv_SdtUserRepository_Userreprecpwdans_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userreprecpwdans_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userreprecpwdans_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userreprecpwdans_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userreprecpwdans_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The date _Z copies have no null flag, so this setter, unlike the one for the current
		/// date, only maps the text and changes no flag.
		/// </summary>
		[  SoapElement( ElementName = "UserRepCreDate_Z" )]
		[  XmlElement( ElementName = "UserRepCreDate_Z" , IsNullable=true )]
		public string gxTpr_Userrepcredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserRepository_Userrepcredate_Z == DateTime.MinValue)
				return null;
				return new GxDatetimeString(gxTv_SdtUserRepository_Userrepcredate_Z).value ;
			}

			set {
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUserRepository_Userrepcredate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserRepository_Userrepcredate_Z = DateTime.Parse( value);
			}

		}

		[  SoapIgnore]
		[  XmlIgnore]
		public DateTime gxTpr_Userrepcredate_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepcredate_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcredate_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepcredate_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcredate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcredate_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepCreUser_Z" )]
		[  XmlElement( ElementName = "UserRepCreUser_Z"   )]
		public string gxTpr_Userrepcreuser_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepcreuser_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcreuser_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepcreuser_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcreuser_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepUpdDate_Z" )]
		[  XmlElement( ElementName = "UserRepUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Userrepupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUserRepository_Userrepupddate_Z == DateTime.MinValue)
				return null;
				return new GxDatetimeString(gxTv_SdtUserRepository_Userrepupddate_Z).value ;
			}

			set {
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUserRepository_Userrepupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtUserRepository_Userrepupddate_Z = DateTime.Parse( value);
			}

		}

		[  SoapIgnore]
		[  XmlIgnore]
		public DateTime gxTpr_Userrepupddate_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepupddate_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupddate_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupddate_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupddate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupddate_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepUpdUser_Z" )]
		[  XmlElement( ElementName = "UserRepUpdUser_Z"   )]
		public string gxTpr_Userrepupduser_Z
		{
			get {
				return gxTv_SdtUserRepository_Userrepupduser_Z ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupduser_Z = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupduser_Z_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupduser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Direct access to the null flag. Assigning it here does not change the stored value, so a
		/// caller can mark a value null without zeroing it.
		/// </summary>
		[  SoapElement( ElementName = "UserGUID_N" )]
		[  XmlElement( ElementName = "UserGUID_N"   )]
		public short gxTpr_Userguid_N
		{
			get {
				return gxTv_SdtUserRepository_Userguid_N ;
			}

			set {
				gxTv_SdtUserRepository_Userguid_N = value;
			}

		}

		/// <summary>
		/// For a null flag, SetNull sets it to 0, which means not null, and IsNull always returns
		/// false.
		/// </summary>
		public void gxTv_SdtUserRepository_Userguid_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userguid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userguid_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepSecPolId_N" )]
		[  XmlElement( ElementName = "UserRepSecPolId_N"   )]
		public short gxTpr_Userrepsecpolid_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepsecpolid_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepsecpolid_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepsecpolid_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepsecpolid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepsecpolid_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepMainRoleId_N" )]
		[  XmlElement( ElementName = "UserRepMainRoleId_N"   )]
		public short gxTpr_Userrepmainroleid_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepmainroleid_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepmainroleid_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepmainroleid_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepmainroleid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepmainroleid_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepQstUserId_N" )]
		[  XmlElement( ElementName = "UserRepQstUserId_N"   )]
		public short gxTpr_Userrepqstuserid_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepqstuserid_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepqstuserid_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepqstuserid_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepqstuserid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepqstuserid_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepRecPwdAns_N" )]
		[  XmlElement( ElementName = "UserRepRecPwdAns_N"   )]
		public short gxTpr_Userreprecpwdans_N
		{
			get {
				return gxTv_SdtUserRepository_Userreprecpwdans_N ;
			}

			set {
				gxTv_SdtUserRepository_Userreprecpwdans_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userreprecpwdans_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userreprecpwdans_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userreprecpwdans_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepCreDate_N" )]
		[  XmlElement( ElementName = "UserRepCreDate_N"   )]
		public short gxTpr_Userrepcredate_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepcredate_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcredate_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepcredate_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcredate_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepCreUser_N" )]
		[  XmlElement( ElementName = "UserRepCreUser_N"   )]
		public short gxTpr_Userrepcreuser_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepcreuser_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepcreuser_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepcreuser_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepcreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepcreuser_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepUpdDate_N" )]
		[  XmlElement( ElementName = "UserRepUpdDate_N"   )]
		public short gxTpr_Userrepupddate_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepupddate_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupddate_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupddate_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupddate_N_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "UserRepUpdUser_N" )]
		[  XmlElement( ElementName = "UserRepUpdUser_N"   )]
		public short gxTpr_Userrepupduser_N
		{
			get {
				return gxTv_SdtUserRepository_Userrepupduser_N ;
			}

			set {
				gxTv_SdtUserRepository_Userrepupduser_N = value;
			}

		}

		public void gxTv_SdtUserRepository_Userrepupduser_N_SetNull( )
		{
			gxTv_SdtUserRepository_Userrepupduser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUserRepository_Userrepupduser_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets the fields and attaches a fresh business-component transaction in insert mode.
		/// The context constructor calls it after storing the context and the calling assembly,
		/// which this method reads.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserRepository_Userguid = "";
			gxTv_SdtUserRepository_Userreprecpwdans = "";
			gxTv_SdtUserRepository_Userrepcredate = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserRepository_Userrepcreuser = "";
			// Unlike the parameterless constructor, which leaves the update date at
			// DateTime.MinValue, this sets it to the context's current time. writexml therefore
			// writes a real timestamp for it instead of xsi:nil.
			gxTv_SdtUserRepository_Userrepupddate = DateTimeUtil.Now( context );
			gxTv_SdtUserRepository_Userrepupduser = "";
			gxTv_SdtUserRepository_Mode = "";
			gxTv_SdtUserRepository_Userguid_Z = "";
			gxTv_SdtUserRepository_Userreprecpwdans_Z = "";
			gxTv_SdtUserRepository_Userrepcredate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserRepository_Userrepcreuser_Z = "";
			gxTv_SdtUserRepository_Userrepupddate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtUserRepository_Userrepupduser_Z = "";
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj ;
			// The business-component class is located by name and built with this object's
			// context. The assembly captured in the constructor guides the lookup.
			obj = (IGxSilentTrn)ClassLoader.FindInstance("userrepository",  "Jalnora.Security.API.MySQL.userrepository_bc", new Object[] {context}, constructorCallingAssembly);;
			obj.initialize();
			// SetSDT links the transaction back to this object, so loads and saves move data
			// through these fields.
			obj.SetSDT(this, 1);
			// Stores the transaction so that Load and GetMessages can reach it through
			// getTransaction.
			setTransaction( obj) ;
			// The transaction starts in insert mode, matching the INS mode the key setters choose
			// for a new record.
			obj.SetMode("INS");
			return  ;
		}

		/// <summary>
		/// Static and shared by all instances. It is only created by JsonMap and stays empty in the
		/// shown code.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		private short gxTv_SdtUserRepository_Initialized ;
		/// <summary>
		/// Null flags: 1 means null and 0 means a value is present, as the SetNull and IsNull
		/// methods of the data fields use them. RepId has none because it is part of the key.
		/// </summary>
		private short gxTv_SdtUserRepository_Userguid_N ;
		private short gxTv_SdtUserRepository_Userrepsecpolid_N ;
		private short gxTv_SdtUserRepository_Userrepmainroleid_N ;
		private short gxTv_SdtUserRepository_Userrepqstuserid_N ;
		private short gxTv_SdtUserRepository_Userreprecpwdans_N ;
		private short gxTv_SdtUserRepository_Userrepcredate_N ;
		private short gxTv_SdtUserRepository_Userrepcreuser_N ;
		private short gxTv_SdtUserRepository_Userrepupddate_N ;
		private short gxTv_SdtUserRepository_Userrepupduser_N ;
		/// <summary>
		/// Scratch state for readxml: whether the current pass matched an element, and how many
		/// passes have run.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private int gxTv_SdtUserRepository_Repid ;
		private int gxTv_SdtUserRepository_Userrepsecpolid ;
		private int gxTv_SdtUserRepository_Userrepqstuserid ;
		private int gxTv_SdtUserRepository_Repid_Z ;
		private int gxTv_SdtUserRepository_Userrepsecpolid_Z ;
		private int gxTv_SdtUserRepository_Userrepqstuserid_Z ;
		/// <summary>
		/// The main role id and its copy are long, while the other ids are int. Parsing in readxml
		/// and formatting in writexml follow the same widths.
		/// </summary>
		private long gxTv_SdtUserRepository_Userrepmainroleid ;
		private long gxTv_SdtUserRepository_Userrepmainroleid_Z ;
		private String gxTv_SdtUserRepository_Userguid ;
		private String gxTv_SdtUserRepository_Userreprecpwdans ;
		private String gxTv_SdtUserRepository_Mode ;
		private String gxTv_SdtUserRepository_Userguid_Z ;
		private String gxTv_SdtUserRepository_Userreprecpwdans_Z ;
		/// <summary>
		/// Scratch fields reused across calls. sTagName holds the start tag during readxml, and the
		/// others build date text in writexml and ToJSON.
		/// </summary>
		private String sTagName ;
		private String sDateCnv ;
		private String sNumToPad ;
		private DateTime gxTv_SdtUserRepository_Userrepcredate ;
		private DateTime gxTv_SdtUserRepository_Userrepupddate ;
		private DateTime gxTv_SdtUserRepository_Userrepcredate_Z ;
		private DateTime gxTv_SdtUserRepository_Userrepupddate_Z ;
		/// <summary>
		/// Scratch copy used only by ToJSON while a date is formatted.
		/// </summary>
		private DateTime datetime_STZ ;
		private String gxTv_SdtUserRepository_Userrepcreuser ;
		private String gxTv_SdtUserRepository_Userrepupduser ;
		private String gxTv_SdtUserRepository_Userrepcreuser_Z ;
		private String gxTv_SdtUserRepository_Userrepupduser_Z ;
		/// <summary>
		/// Set by the context constructor before initialize runs, and used by initialize to locate
		/// the business-component class. It stays null for objects built with the parameterless
		/// constructor.
		/// </summary>
		private Assembly constructorCallingAssembly ;
	}
}
