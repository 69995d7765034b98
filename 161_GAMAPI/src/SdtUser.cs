/*
 * Holds one user record as a serializable data object and exposes it through a silent transaction
 * returned by the inherited getTransaction, which loads the record by key and reports messages.
 * Each attribute is stored in a current-value field and a "_Z" companion field, and some
 * attributes also have a short "_N" flag. GetBCKey and GetMetadata both describe a single long key
 * named UserId, and Load passes its argument in that shape. ToXml writes the object with
 * XmlSerializer; when state is excluded, the mode, initialized, "_Z" and "_N" members are ignored,
 * and the serializer is cached per type and namespace. FromXml reads into a temporary instance and
 * then copies its properties onto this one, so callers keep the same object.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GAM.API;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	[System.ServiceModel.XmlSerializerFormat]
	[XmlRoot(ElementName="User")]
	[XmlType(TypeName="User" , Namespace="GAM" )]
	[Serializable]
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Created lazily by JsonMap. Indexing a Hashtable with an absent key returns null, so
		/// JsonMap returns null for any name that has no entry.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, and FromXml calls this one when
		/// it deserializes. Strings start as "" instead of null, and dates start as
		/// DateTime.MinValue, which is the empty date. Elements missing from the input XML keep
		/// these defaults. This constructor does not set context.
		/// </summary>
		public SdtUser()
		{
			/* Constructor for serialization */
			gxTv_SdtUser_Userguid = "";

			gxTv_SdtUser_Usernamespace = "";

			gxTv_SdtUser_Userauttypename = "";

			gxTv_SdtUser_Username = "";

			gxTv_SdtUser_Useremail = "";

			gxTv_SdtUser_Userextid = "";

			gxTv_SdtUser_Userpwd = "";

			gxTv_SdtUser_Userfirstname = "";

			gxTv_SdtUser_Userlastname = "";

			// DateTime.MinValue stands for an empty date in this field, in the other date fields
			// and in their "_Z" companions.
			gxTv_SdtUser_Userbir = DateTime.MinValue;

			gxTv_SdtUser_Usergen = "";

			gxTv_SdtUser_Userphone = "";

			gxTv_SdtUser_Useraddress = "";

			gxTv_SdtUser_Useraddress2 = "";

			gxTv_SdtUser_Usercity = "";

			gxTv_SdtUser_Userstate = "";

			gxTv_SdtUser_Usercountry = "";

			gxTv_SdtUser_Userpostcode = "";

			gxTv_SdtUser_Userlng = "";

			gxTv_SdtUser_Usertimezone = "";

			gxTv_SdtUser_Userphoto = "";

			gxTv_SdtUser_Userblklastdate = DateTime.MinValue;

			gxTv_SdtUser_Useractkey = "";

			gxTv_SdtUser_Useractdate = DateTime.MinValue;

			gxTv_SdtUser_Userrecpwdkey = "";

			gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;

			gxTv_SdtUser_Userrecpwdqst = "";

			gxTv_SdtUser_Userrecpwdans = "";

			gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;

			gxTv_SdtUser_Usercredate = DateTime.MinValue;

			gxTv_SdtUser_Usercreuser = "";

			gxTv_SdtUser_Userupddate = DateTime.MinValue;

			gxTv_SdtUser_Userupduser = "";

			// Mode starts empty. FromXml overwrites it with whatever value the XML carries.
			gxTv_SdtUser_Mode = "";

			// The "_Z" companions get the same defaults as their current-value fields. After
			// construction, each pair holds equal values.
			gxTv_SdtUser_Userguid_Z = "";

			gxTv_SdtUser_Usernamespace_Z = "";

			gxTv_SdtUser_Userauttypename_Z = "";

			gxTv_SdtUser_Username_Z = "";

			gxTv_SdtUser_Useremail_Z = "";

			gxTv_SdtUser_Userextid_Z = "";

			gxTv_SdtUser_Userpwd_Z = "";

			gxTv_SdtUser_Userfirstname_Z = "";

			gxTv_SdtUser_Userlastname_Z = "";

			gxTv_SdtUser_Userbir_Z = DateTime.MinValue;

			gxTv_SdtUser_Usergen_Z = "";

			gxTv_SdtUser_Userphone_Z = "";

			gxTv_SdtUser_Useraddress_Z = "";

			gxTv_SdtUser_Useraddress2_Z = "";

			gxTv_SdtUser_Usercity_Z = "";

			gxTv_SdtUser_Userstate_Z = "";

			gxTv_SdtUser_Usercountry_Z = "";

			gxTv_SdtUser_Userpostcode_Z = "";

			gxTv_SdtUser_Userlng_Z = "";

			gxTv_SdtUser_Usertimezone_Z = "";

			gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;

			gxTv_SdtUser_Useractkey_Z = "";

			gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;

			gxTv_SdtUser_Userrecpwdkey_Z = "";

			gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;

			gxTv_SdtUser_Userrecpwdqst_Z = "";

			gxTv_SdtUser_Userrecpwdans_Z = "";

			gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;

			gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;

			gxTv_SdtUser_Usercreuser_Z = "";

			gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;

			gxTv_SdtUser_Userupduser_Z = "";

		}

		/// <summary>
		/// Runtime constructor. The context and the assembly that called this constructor are both
		/// stored before initialize() runs. Assembly.GetCallingAssembly gives the assembly of the
		/// method that invoked this constructor.
		/// </summary>
		public SdtUser(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly =  Assembly.GetCallingAssembly();
			initialize();
		}



		/// <summary>
		/// Looks up a name in the static mapper. An unknown key, or a null map entry, gives null
		/// instead of throwing.
		/// </summary>
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// The cast from object to String accepts a null from the Hashtable without an
			// exception.
			return (String)mapper[value]; ;
		}

		/// <summary>
		/// Short flag that FromXml copies through gxTpr_Initialized. When ToXml is called with
		/// includeState false, this flag is left out of the XML.
		/// </summary>
		private short gxTv_SdtUser_Initialized;
		/// <summary>
		/// Short "_N" flags exist only for the attributes listed here. Identifier, name, email,
		/// gender and the boolean attributes have none. ToXml drops every one of these flags when
		/// includeState is false.
		/// </summary>
		private short gxTv_SdtUser_Userextid_N;
		private short gxTv_SdtUser_Userpwd_N;
		private short gxTv_SdtUser_Userfirstname_N;
		private short gxTv_SdtUser_Userlastname_N;
		private short gxTv_SdtUser_Userbir_N;
		private short gxTv_SdtUser_Userphone_N;
		private short gxTv_SdtUser_Useraddress_N;
		private short gxTv_SdtUser_Useraddress2_N;
		private short gxTv_SdtUser_Usercity_N;
		private short gxTv_SdtUser_Userstate_N;
		private short gxTv_SdtUser_Usercountry_N;
		private short gxTv_SdtUser_Userpostcode_N;
		private short gxTv_SdtUser_Userlng_N;
		private short gxTv_SdtUser_Usertimezone_N;
		private short gxTv_SdtUser_Userphoto_N;
		private short gxTv_SdtUser_Useractkey_N;
		private short gxTv_SdtUser_Useractdate_N;
		private short gxTv_SdtUser_Userrecpwdkey_N;
		private short gxTv_SdtUser_Userrecpwdqst_N;
		private short gxTv_SdtUser_Userrecpwdans_N;
		private short gxTv_SdtUser_Userdatelastchgpwd_N;
		private short gxTv_SdtUser_Usercredate_N;
		private short gxTv_SdtUser_Usercreuser_N;
		private short gxTv_SdtUser_Userupddate_N;
		private short gxTv_SdtUser_Userupduser_N;

		/// <summary>
		/// Wraps the id in a one-element object array, boxed as long. The order and type match the
		/// single UserId entry returned by GetBCKey. The transaction comes from getTransaction on
		/// each call.
		/// </summary>
		public void Load( long AV38UserId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(long)AV38UserId});
			return  ;
		}

		/// <summary>
		/// One inner array per key column, holding the name and the CLR type. There is a single
		/// column, so LoadKey expects an array of length one.
		/// </summary>
		public override Object[][] GetBCKey()
		{
			return (Object[][])(new Object[][]{new Object[]{"UserId", typeof(long)}}) ;
		}

		/// <summary>
		/// Copies the transaction's message list into a new collection of message objects. Each
		/// object gets its id, text and type.
		/// </summary>
		public override IGxCollection GetMessages()
		{
			short gxindex ;
			GxObjectCollection msgs ;
			SdtMessages_Message m1 ;
			IGxSilentTrn obj;
			msglist messageList;
			msgs = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			// The message list is 1-based, so the loop runs from 1 up to and including ItemCount.
			// For example, with ItemCount 2, items 1 and 2 are copied. With ItemCount 0, the loop
			// body never runs and an empty collection is returned.
			gxindex = 1;
			obj = getTransaction();
			messageList = obj.GetMessages();
			while ( gxindex <= messageList.ItemCount )
			{
				m1 = new SdtMessages_Message(context);
				m1.gxTpr_Id = messageList.getItemValue(gxindex);
				m1.gxTpr_Description = messageList.getItemText(gxindex);
				m1.gxTpr_Type = messageList.getItemType(gxindex);
				// Each message is added with index 0.
				msgs.Add(m1, 0);
				gxindex = (short)(gxindex+1);
			}
			return msgs ;
		}

		/// <summary>
		/// Builds a new property set on every call. PK and PKAssigned hold the key name list as a
		/// JSON array text, which matches the UserId entry in GetBCKey.
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "User");
			metadata.Set("BT", "User");
			metadata.Set("PK", "[ \"UserId\" ]");
			metadata.Set("PKAssigned", "[ \"UserId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Shared cache of serializers that leave out state members, keyed by a Tuple of type and
		/// namespace. Tuple compares its items by value, so every call with the same namespace
		/// string finds the same serializer. The table is wrapped with Hashtable.Synchronized so
		/// concurrent ToXml calls can read and write it.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		/// <summary>
		/// Returns the XML text of this object. includeHeader controls the XML declaration, and
		/// includeState controls whether transient members are written. sNameSpace becomes both the
		/// serializer's default namespace and the unprefixed namespace of the output.
		/// </summary>
		public override String ToXml( bool includeHeader ,  bool includeState ,  String name ,  String sNameSpace )
		{
			String s;
			XmlSerializer ser;
			// Without state, the XML carries only the current values.
			if ( ! includeState)
			{
				// Every entry below shares one XmlAttributes instance with XmlIgnore set. Each
				// entry ignores one property by name, so the names must match the gxTpr_ property
				// names exactly.
				XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
				XmlAttributes transientAttrs = new XmlAttributes();
				transientAttrs.XmlIgnore = true;
				attrOverrides.Add(this.GetType(), "gxTpr_Mode", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Initialized", transientAttrs);
				// The "_Z" companions are excluded as well as mode and initialized. For date
				// attributes, the "_Z_Nullable" property name is the one ignored.
				attrOverrides.Add(this.GetType(), "gxTpr_Userid_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userguid_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usernamespace_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userauttypename_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Username_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useremail_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userextid_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userpwd_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userfirstname_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userlastname_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userbir_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usergen_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userphone_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useraddress_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useraddress2_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercity_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userstate_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercountry_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userpostcode_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userlng_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usertimezone_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userisblk_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userblklastdate_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userisact_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useractkey_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useractdate_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usernotchgpwd_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userchgpwdnexlog_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userpwdnevexp_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdkey_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdkeyexp_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdqst_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdans_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userdatelastchgpwd_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userisdlt_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercredate_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercreuser_Z", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userupddate_Z_Nullable", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userupduser_Z", transientAttrs);
				// The "_N" flags are excluded as well.
				attrOverrides.Add(this.GetType(), "gxTpr_Userextid_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userpwd_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userfirstname_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userlastname_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userbir_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userphone_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useraddress_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useraddress2_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercity_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userstate_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercountry_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userpostcode_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userlng_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usertimezone_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userphoto_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useractkey_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Useractdate_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdkey_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdqst_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userrecpwdans_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userdatelastchgpwd_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercredate_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Usercreuser_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userupddate_N", transientAttrs);
				attrOverrides.Add(this.GetType(), "gxTpr_Userupduser_N", transientAttrs);
				// Looks for a cached serializer. The override set above is built on every call,
				// but it is only used when the cache has no entry.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				// A serializer made with attribute overrides is not cached by the framework, so it
				// is stored here. Building it again on each call would generate new serialization
				// code each time.
				if (ser == null)
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), attrOverrides, new System.Type[] {}, null, sNameSpace);
			}
			else
			{
				// With state included, the (Type, string) constructor is used. The framework
				// itself caches serializers made by this constructor.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			// The XML declaration is written only when includeHeader is true.
			settings.OmitXmlDeclaration = !includeHeader;
			// The writer writes into the memory stream, which is read back below.
			XmlWriter writer = XmlWriter.Create(stream, settings);

			XmlSerializerNamespaces ns;
			ns = new XmlSerializerNamespaces();
			// Maps the empty prefix to sNameSpace so elements are written in that namespace
			// without a prefix.
			ns.Add(String.Empty, sNameSpace);
			// Passing the namespace map stops the serializer from adding its default xsi and xsd
			// declarations to the root element.
			ser.Serialize(writer, this, ns);
			{
				/* Read back the serialized string and close the stream */
				stream.Seek(0, SeekOrigin.Begin);
				// Reading works only because of the Seek just above: after serialization the
				// stream position is at the end, so without the Seek ReadToEnd would return an
				// empty string.
				StreamReader streamReader = new StreamReader(stream);
				// The StreamReader detects the encoding that the XmlWriter wrote, which is UTF-8
				// by default.
				s = streamReader.ReadToEnd();
				stream.Close();
			}
			return s;
		}

		/// <summary>
		/// Replaces this object's values with those read from XML text. An empty or whitespace-only
		/// s leaves the object unchanged. A null s throws NullReferenceException at Trim.
		/// </summary>
		public override void FromXml( string s ,  string name )
		{
			if (s.Trim().Length == 0 ) {
				return;
			}
			SdtUser deserialized;
			XmlSerializer ser;
			// The namespace is fixed to "GAM", the same as the XmlType attribute on this class. A
			// new serializer is built on each call.
			ser = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			// Deserialize creates the temporary instance with the parameterless constructor.
			// Values missing from the XML therefore arrive as "", DateTime.MinValue, false or 0.
			deserialized = (SdtUser)(ser.Deserialize((TextReader)stringReader));
			stringReader.Close();
			SdtUser obj ;
			// All copies go through the gxTpr_ properties of this instance. The instance keeps its
			// context and its calling assembly.
			obj = this;
			obj.gxTpr_Userid = deserialized.gxTpr_Userid;
			obj.gxTpr_Userguid = deserialized.gxTpr_Userguid;
			obj.gxTpr_Usernamespace = deserialized.gxTpr_Usernamespace;
			obj.gxTpr_Userauttypename = deserialized.gxTpr_Userauttypename;
			obj.gxTpr_Username = deserialized.gxTpr_Username;
			obj.gxTpr_Useremail = deserialized.gxTpr_Useremail;
			obj.gxTpr_Userextid = deserialized.gxTpr_Userextid;
			obj.gxTpr_Userpwd = deserialized.gxTpr_Userpwd;
			obj.gxTpr_Userfirstname = deserialized.gxTpr_Userfirstname;
			obj.gxTpr_Userlastname = deserialized.gxTpr_Userlastname;
			obj.gxTpr_Userbir = deserialized.gxTpr_Userbir;
			obj.gxTpr_Usergen = deserialized.gxTpr_Usergen;
			obj.gxTpr_Userphone = deserialized.gxTpr_Userphone;
			obj.gxTpr_Useraddress = deserialized.gxTpr_Useraddress;
			obj.gxTpr_Useraddress2 = deserialized.gxTpr_Useraddress2;
			obj.gxTpr_Usercity = deserialized.gxTpr_Usercity;
			obj.gxTpr_Userstate = deserialized.gxTpr_Userstate;
			obj.gxTpr_Usercountry = deserialized.gxTpr_Usercountry;
			obj.gxTpr_Userpostcode = deserialized.gxTpr_Userpostcode;
			obj.gxTpr_Userlng = deserialized.gxTpr_Userlng;
			obj.gxTpr_Usertimezone = deserialized.gxTpr_Usertimezone;
			obj.gxTpr_Userphoto = deserialized.gxTpr_Userphoto;
			obj.gxTpr_Userisblk = deserialized.gxTpr_Userisblk;
			obj.gxTpr_Userblklastdate = deserialized.gxTpr_Userblklastdate;
			obj.gxTpr_Userisact = deserialized.gxTpr_Userisact;
			obj.gxTpr_Useractkey = deserialized.gxTpr_Useractkey;
			obj.gxTpr_Useractdate = deserialized.gxTpr_Useractdate;
			obj.gxTpr_Usernotchgpwd = deserialized.gxTpr_Usernotchgpwd;
			obj.gxTpr_Userchgpwdnexlog = deserialized.gxTpr_Userchgpwdnexlog;
			obj.gxTpr_Userpwdnevexp = deserialized.gxTpr_Userpwdnevexp;
			obj.gxTpr_Userrecpwdkey = deserialized.gxTpr_Userrecpwdkey;
			obj.gxTpr_Userrecpwdkeyexp = deserialized.gxTpr_Userrecpwdkeyexp;
			obj.gxTpr_Userrecpwdqst = deserialized.gxTpr_Userrecpwdqst;
			obj.gxTpr_Userrecpwdans = deserialized.gxTpr_Userrecpwdans;
			obj.gxTpr_Userdatelastchgpwd = deserialized.gxTpr_Userdatelastchgpwd;
			obj.gxTpr_Userisdlt = deserialized.gxTpr_Userisdlt;
			obj.gxTpr_Usercredate = deserialized.gxTpr_Usercredate;
			obj.gxTpr_Usercreuser = deserialized.gxTpr_Usercreuser;
			obj.gxTpr_Userupddate = deserialized.gxTpr_Userupddate;
			obj.gxTpr_Userupduser = deserialized.gxTpr_Userupduser;
			// Mode, Initialized, the "_Z" companions and the "_N" flags are overwritten too. For
			// example, with XML produced by ToXml(..., includeState: false, ...), those elements
			// are absent. This instance then ends with Mode "" and Initialized 0, whatever they
			// held before.
			obj.gxTpr_Mode = deserialized.gxTpr_Mode;
			obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			obj.gxTpr_Userid_Z = deserialized.gxTpr_Userid_Z;
			obj.gxTpr_Userguid_Z = deserialized.gxTpr_Userguid_Z;
			obj.gxTpr_Usernamespace_Z = deserialized.gxTpr_Usernamespace_Z;
			obj.gxTpr_Userauttypename_Z = deserialized.gxTpr_Userauttypename_Z;
			obj.gxTpr_Username_Z = deserialized.gxTpr_Username_Z;
			obj.gxTpr_Useremail_Z = deserialized.gxTpr_Useremail_Z;
			obj.gxTpr_Userextid_Z = deserialized.gxTpr_Userextid_Z;
			obj.gxTpr_Userpwd_Z = deserialized.gxTpr_Userpwd_Z;
			obj.gxTpr_Userfirstname_Z = deserialized.gxTpr_Userfirstname_Z;
			obj.gxTpr_Userlastname_Z = deserialized.gxTpr_Userlastname_Z;
			obj.gxTpr_Userbir_Z = deserialized.gxTpr_Userbir_Z;
			obj.gxTpr_Usergen_Z = deserialized.gxTpr_Usergen_Z;
			obj.gxTpr_Userphone_Z = deserialized.gxTpr_Userphone_Z;
			obj.gxTpr_Useraddress_Z = deserialized.gxTpr_Useraddress_Z;
			obj.gxTpr_Useraddress2_Z = deserialized.gxTpr_Useraddress2_Z;
			obj.gxTpr_Usercity_Z = deserialized.gxTpr_Usercity_Z;
			obj.gxTpr_Userstate_Z = deserialized.gxTpr_Userstate_Z;
			obj.gxTpr_Usercountry_Z = deserialized.gxTpr_Usercountry_Z;
			obj.gxTpr_Userpostcode_Z = deserialized.gxTpr_Userpostcode_Z;
			obj.gxTpr_Userlng_Z = deserialized.gxTpr_Userlng_Z;
			obj.gxTpr_Usertimezone_Z = deserialized.gxTpr_Usertimezone_Z;
			obj.gxTpr_Userisblk_Z = deserialized.gxTpr_Userisblk_Z;
			obj.gxTpr_Userblklastdate_Z = deserialized.gxTpr_Userblklastdate_Z;
			obj.gxTpr_Userisact_Z = deserialized.gxTpr_Userisact_Z;
			obj.gxTpr_Useractkey_Z = deserialized.gxTpr_Useractkey_Z;
			obj.gxTpr_Useractdate_Z = deserialized.gxTpr_Useractdate_Z;
			obj.gxTpr_Usernotchgpwd_Z = deserialized.gxTpr_Usernotchgpwd_Z;
			obj.gxTpr_Userchgpwdnexlog_Z = deserialized.gxTpr_Userchgpwdnexlog_Z;
			obj.gxTpr_Userpwdnevexp_Z = deserialized.gxTpr_Userpwdnevexp_Z;
			obj.gxTpr_Userrecpwdkey_Z = deserialized.gxTpr_Userrecpwdkey_Z;
			obj.gxTpr_Userrecpwdkeyexp_Z = deserialized.gxTpr_Userrecpwdkeyexp_Z;
			obj.gxTpr_Userrecpwdqst_Z = deserialized.gxTpr_Userrecpwdqst_Z;
			obj.gxTpr_Userrecpwdans_Z = deserialized.gxTpr_Userrecpwdans_Z;
			obj.gxTpr_Userdatelastchgpwd_Z = deserialized.gxTpr_Userdatelastchgpwd_Z;
			obj.gxTpr_Userisdlt_Z = deserialized.gxTpr_Userisdlt_Z;
			obj.gxTpr_Usercredate_Z = deserialized.gxTpr_Usercredate_Z;
			obj.gxTpr_Usercreuser_Z = deserialized.gxTpr_Usercreuser_Z;
			obj.gxTpr_Userupddate_Z = deserialized.gxTpr_Userupddate_Z;
			obj.gxTpr_Userupduser_Z = deserialized.gxTpr_Userupduser_Z;
			// Copied last, after every value and "_Z" companion.
			obj.gxTpr_Userextid_N = deserialized.gxTpr_Userextid_N;
			obj.gxTpr_Userpwd_N = deserialized.gxTpr_Userpwd_N;
			obj.gxTpr_Userfirstname_N = deserialized.gxTpr_Userfirstname_N;
			obj.gxTpr_Userlastname_N = deserialized.gxTpr_Userlastname_N;
			obj.gxTpr_Userbir_N = deserialized.gxTpr_Userbir_N;
			obj.gxTpr_Userphone_N = deserialized.gxTpr_Userphone_N;
			obj.gxTpr_Useraddress_N = deserialized.gxTpr_Useraddress_N;
			obj.gxTpr_Useraddress2_N = deserialized.gxTpr_Useraddress2_N;
			obj.gxTpr_Usercity_N = deserialized.gxTpr_Usercity_N;
			obj.gxTpr_Userstate_N = deserialized.gxTpr_Userstate_N;
			obj.gxTpr_Usercountry_N = deserialized.gxTpr_Usercountry_N;
			obj.gxTpr_Userpostcode_N = deserialized.gxTpr_Userpostcode_N;
			obj.gxTpr_Userlng_N = deserialized.gxTpr_Userlng_N;
			obj.gxTpr_Usertimezone_N = deserialized.gxTpr_Usertimezone_N;
			obj.gxTpr_Userphoto_N = deserialized.gxTpr_Userphoto_N;
			obj.gxTpr_Useractkey_N = deserialized.gxTpr_Useractkey_N;
			obj.gxTpr_Useractdate_N = deserialized.gxTpr_Useractdate_N;
			obj.gxTpr_Userrecpwdkey_N = deserialized.gxTpr_Userrecpwdkey_N;
			obj.gxTpr_Userrecpwdqst_N = deserialized.gxTpr_Userrecpwdqst_N;
			obj.gxTpr_Userrecpwdans_N = deserialized.gxTpr_Userrecpwdans_N;
			obj.gxTpr_Userdatelastchgpwd_N = deserialized.gxTpr_Userdatelastchgpwd_N;
			obj.gxTpr_Usercredate_N = deserialized.gxTpr_Usercredate_N;
			obj.gxTpr_Usercreuser_N = deserialized.gxTpr_Usercreuser_N;
			obj.gxTpr_Userupddate_N = deserialized.gxTpr_Userupddate_N;
			obj.gxTpr_Userupduser_N = deserialized.gxTpr_Userupduser_N;
		}

		short readOk;
		short nOutParmCount;
		/// <summary>
		/// The key value used by Load, stored with its "_Z" companion.
		/// </summary>
		long gxTv_SdtUser_Userid;
		long gxTv_SdtUser_Userid_Z;
		String gxTv_SdtUser_Userguid;
		String gxTv_SdtUser_Usernamespace;
		String gxTv_SdtUser_Userauttypename;
		String gxTv_SdtUser_Useremail;
		String gxTv_SdtUser_Userpwd;
		String gxTv_SdtUser_Userfirstname;
		String gxTv_SdtUser_Userlastname;
		String gxTv_SdtUser_Usergen;
		String gxTv_SdtUser_Userphone;
		String gxTv_SdtUser_Useraddress;
		String gxTv_SdtUser_Useraddress2;
		String gxTv_SdtUser_Usercity;
		String gxTv_SdtUser_Userstate;
		String gxTv_SdtUser_Usercountry;
		String gxTv_SdtUser_Userpostcode;
		String gxTv_SdtUser_Userlng;
		String gxTv_SdtUser_Usertimezone;
		String gxTv_SdtUser_Useractkey;
		String gxTv_SdtUser_Userrecpwdkey;
		String gxTv_SdtUser_Userrecpwdqst;
		String gxTv_SdtUser_Userrecpwdans;
		String gxTv_SdtUser_Mode;
		String gxTv_SdtUser_Userguid_Z;
		String gxTv_SdtUser_Usernamespace_Z;
		String gxTv_SdtUser_Userauttypename_Z;
		String gxTv_SdtUser_Useremail_Z;
		String gxTv_SdtUser_Userpwd_Z;
		String gxTv_SdtUser_Userfirstname_Z;
		String gxTv_SdtUser_Userlastname_Z;
		String gxTv_SdtUser_Usergen_Z;
		String gxTv_SdtUser_Userphone_Z;
		String gxTv_SdtUser_Useraddress_Z;
		String gxTv_SdtUser_Useraddress2_Z;
		String gxTv_SdtUser_Usercity_Z;
		String gxTv_SdtUser_Userstate_Z;
		String gxTv_SdtUser_Usercountry_Z;
		String gxTv_SdtUser_Userpostcode_Z;
		String gxTv_SdtUser_Userlng_Z;
		String gxTv_SdtUser_Usertimezone_Z;
		String gxTv_SdtUser_Useractkey_Z;
		String gxTv_SdtUser_Userrecpwdkey_Z;
		String gxTv_SdtUser_Userrecpwdqst_Z;
		String gxTv_SdtUser_Userrecpwdans_Z;
		String sTagName;
		String sDateCnv;
		String sNumToPad;
		System.DateTime gxTv_SdtUser_Userblklastdate;
		System.DateTime gxTv_SdtUser_Useractdate;
		System.DateTime gxTv_SdtUser_Userrecpwdkeyexp;
		System.DateTime gxTv_SdtUser_Userdatelastchgpwd;
		System.DateTime gxTv_SdtUser_Usercredate;
		System.DateTime gxTv_SdtUser_Userupddate;
		System.DateTime gxTv_SdtUser_Userblklastdate_Z;
		System.DateTime gxTv_SdtUser_Useractdate_Z;
		System.DateTime gxTv_SdtUser_Userrecpwdkeyexp_Z;
		System.DateTime gxTv_SdtUser_Userdatelastchgpwd_Z;
		System.DateTime gxTv_SdtUser_Usercredate_Z;
		System.DateTime gxTv_SdtUser_Userupddate_Z;
		System.DateTime datetime_STZ;
		System.DateTime gxTv_SdtUser_Userbir;
		System.DateTime gxTv_SdtUser_Userbir_Z;
		/// <summary>
		/// The boolean attributes have no "_N" flags. Before any value is set, they and their "_Z"
		/// companions are false.
		/// </summary>
		bool gxTv_SdtUser_Userisblk;
		bool gxTv_SdtUser_Userisact;
		bool gxTv_SdtUser_Usernotchgpwd;
		bool gxTv_SdtUser_Userchgpwdnexlog;
		bool gxTv_SdtUser_Userpwdnevexp;
		bool gxTv_SdtUser_Userisdlt;
		bool gxTv_SdtUser_Userisblk_Z;
		bool gxTv_SdtUser_Userisact_Z;
		bool gxTv_SdtUser_Usernotchgpwd_Z;
		bool gxTv_SdtUser_Userchgpwdnexlog_Z;
		bool gxTv_SdtUser_Userpwdnevexp_Z;
		bool gxTv_SdtUser_Userisdlt_Z;
		String gxTv_SdtUser_Username;
		String gxTv_SdtUser_Userextid;
		String gxTv_SdtUser_Usercreuser;
		String gxTv_SdtUser_Userupduser;
		String gxTv_SdtUser_Username_Z;
		String gxTv_SdtUser_Userextid_Z;
		String gxTv_SdtUser_Usercreuser_Z;
		String gxTv_SdtUser_Userupduser_Z;
		String gxTv_SdtUser_Userphoto;
		/// <summary>
		/// Set only by the context constructor. It stays null on instances made by the
		/// parameterless constructor, which includes the temporary one used in FromXml.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;
	}
}
