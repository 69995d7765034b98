/*
 * Defines one address entry of a repository connection as a GeneXus user type, plus two
 * DataContract wrappers that expose the connection and its address entries to REST callers. The
 * address type moves its single string three ways: XmlSerializer for ToXml and FromXml, the
 * GeneXus reader and writer for readxml and writexml, and AddObjectProperty for ToJSON. Each REST
 * wrapper keeps its native object in the base class's Sdt slot and forwards every property to it,
 * trimming text and converting dates and nullable numbers on the way. Before deserialization the
 * wrappers create an empty native object for their setters to write into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using System.ServiceModel;
using GeneXus.XML;
using Jalnora.Security.API;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="RepositoryConnectionSDT.Address" )]
	[XmlType(TypeName="RepositoryConnectionSDT.Address" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtRepositoryConnectionSDT_Address : GxUserType
	{
      /// <summary>
      /// Shared by all instances and created on the first JsonMap call; nothing in this class adds
      /// entries to it.
      /// </summary>
      private static Hashtable mapper;
		/// <summary>
		/// Leaves context and sTagName unset; readxml assigns sTagName before use, and its error
		/// path writes to context.
		/// </summary>
		public SdtRepositoryConnectionSDT_Address( )
		{
			gxTv_SdtRepositoryConnectionSDT_Address_Address = "";
		}

		/// <summary>
		/// Sets context before initialize so readxml can report errors through it; initialize gives
		/// Address an empty string instead of null.
		/// </summary>
		public SdtRepositoryConnectionSDT_Address(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

      /// <summary>
      /// Creates the table on first use; since it gets no entries here, any non-null value yields
      /// null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

		/// <summary>
		/// XmlSerializer picks up only the public gxTpr_Address property, not the protected backing
		/// field. Mapping the empty prefix to sNameSpace makes that namespace the default, so
		/// elements carry no prefix. The stream is rewound before reading because writing leaves
		/// its position at the end.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader };
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty ,sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		/// <summary>
		/// Deserializes into a separate instance with the namespace fixed to jalnora.security, then
		/// copies Address across so this object keeps its own context. A blank or all-whitespace
		/// string leaves the current value untouched; a null string throws at Trim.
		/// </summary>
		public override void FromXml(string s, string name)
		{
         if ( s.Trim().Length == 0 )
            return ;
         SdtRepositoryConnectionSDT_Address sdt;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader textReader = new StringReader(s);
			sdt = (SdtRepositoryConnectionSDT_Address)ser.Deserialize(textReader);
			textReader.Close();
			this.gxTpr_Address = sdt.gxTpr_Address;		
		}

		/// <summary>
		/// Returns 1 when the element is simple or all its children were read; otherwise it returns
		/// Read's non-positive result or a negative pass count. For example, an unknown child met
		/// on the third pass appends the raw XML to context.sSOAPErrMsg and returns -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Runs until a node named like the opening tag with NodeType other than 1 is
				// reached, or until Read stops returning a positive value.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Address") )
					{
						gxTv_SdtRepositoryConnectionSDT_Address_Address = oReader.Value;
						if ( GXSoapError > 0 )
						{
						   readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
               // Counts loop passes, not fields, so the negative error code shows on which pass
               // reading stopped.
               nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  // A negative value ends the loop at the next check and is returned to the
                  // caller.
                  GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			// A blank name falls back to the type's XML name.
			if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				sName = "RepositoryConnectionSDT.Address";

			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" writes no xmlns attribute. The prefix is
			// stripped, so "[*:nosend]jalnora.security" leaves "jalnora.security" for the check
			// below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
				oWriter.WriteAttribute("xmlns", sNameSpace);
			else
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			oWriter.WriteElement("Address", StringUtil.RTrim( gxTv_SdtRepositoryConnectionSDT_Address_Address));
			// Only for a namespace other than "jalnora.security" is the xmlns attribute written,
			// on the Address element that was just written.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

      public override void ToJSON()
		{
         ToJSON(true) ;
         return;
		}

      public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Address", gxTv_SdtRepositoryConnectionSDT_Address_Address, false);
			return;
		}

		/// <summary>
		/// These names drive XmlSerializer in ToXml and FromXml; readxml, writexml and ToJSON spell
		/// the same name separately, so a rename must touch all of them.
		/// </summary>
		[SoapElement(ElementName="Address" )]
		[XmlElement(ElementName="Address"   )]
		public string gxTpr_Address
		{
			get {
				return gxTv_SdtRepositoryConnectionSDT_Address_Address;
			}

			set {
				gxTv_SdtRepositoryConnectionSDT_Address_Address = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtRepositoryConnectionSDT_Address_Address = "";
			sTagName = "";
		}

		/// <summary>
		/// readOk and nOutParmCount are scratch state for readxml; sTagName holds the opening tag
		/// name that ends its read loop.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtRepositoryConnectionSDT_Address_Address;
		protected string sTagName;
	}
	/// <summary>
	/// DataContract view of a repository connection; its members, in the Order given, read and
	/// write the wrapped native object.
	/// </summary>
	[DataContract(Name = @"RepositoryConnectionSDT", Namespace = "jalnora.security")]
	public class SdtRepositoryConnectionSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnectionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryConnectionSDT_RESTInterface() : base()
		{
		}

		public SdtRepositoryConnectionSDT_RESTInterface( SdtRepositoryConnectionSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name = "Name", Order = 0 )]
		public String gxTpr_Name
		{
			get { 
				// Text getters drop trailing spaces, while setters store the value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name = "Type", Order = 1 )]
		public String gxTpr_Type
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Type);
			}

			set { 
				sdt.gxTpr_Type = value;
			}
		}

		[DataMember( Name = "UserName", Order = 2 )]
		public String gxTpr_Username
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Username);
			}

			set { 
				sdt.gxTpr_Username = value;
			}
		}

		[DataMember( Name = "UserPassword", Order = 3 )]
		public String gxTpr_Userpassword
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userpassword);
			}

			set { 
				sdt.gxTpr_Userpassword = value;
			}
		}

		[DataMember( Name = "Language", Order = 4 )]
		public String gxTpr_Language
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Language);
			}

			set { 
				sdt.gxTpr_Language = value;
			}
		}

		[DataMember( Name = "Key", Order = 5 )]
		public String gxTpr_Key
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Key);
			}

			set { 
				sdt.gxTpr_Key = value;
			}
		}

		[DataMember( Name = "SpecifyServer", Order = 6 )]
		public bool gxTpr_Specifyserver
		{
			get { 
				return sdt.gxTpr_Specifyserver;
			}

			set { 
				sdt.gxTpr_Specifyserver = value;
			}
		}

		[DataMember( Name = "ChallengeExpire", Order = 7 )]
		public Nullable<int> gxTpr_Challengeexpire
		{
			get { 
				return sdt.gxTpr_Challengeexpire;
			}

			set { 
				// A null from the client is stored as 0, so a missing ChallengeExpire and an
				// explicit 0 look the same afterwards.
				sdt.gxTpr_Challengeexpire = (int)(value.GetValueOrDefault(0));
			}
		}

		[DataMember( Name = "DateCreated", Order = 8 )]
		public String gxTpr_Datecreated
		{
			get { 
				// Dates cross the REST boundary as text, converted by DateTimeUtil in both
				// directions.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2(value);
			}
		}

		[DataMember( Name = "UserCreated", Order = 9 )]
		public String gxTpr_Usercreated
		{
			get { 
				// Unlike most text members, this one is returned without trimming.
				return sdt.gxTpr_Usercreated;
			}

			set { 
				sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name = "DateUpdated", Order = 10 )]
		public String gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}

			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2(value);
			}
		}

		[DataMember( Name = "UserUpdated", Order = 11 )]
		public String gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}

			set { 
				sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember( Name = "AddressList", Order = 12 )]
		public GxGenericCollection<SdtRepositoryConnectionSDT_Address_RESTInterface> gxTpr_Addresslist
		{
			get { 
				// Builds a new wrapper collection over the native address list on every get.
				return new GxGenericCollection<SdtRepositoryConnectionSDT_Address_RESTInterface>(sdt.gxTpr_Addresslist);
			}

			set { 
				// The native list object stays in place and is handed to the incoming collection's
				// LoadCollection.
				value.LoadCollection(sdt.gxTpr_Addresslist);
			}
		}
		#endregion

		#region Native Properties
		/// <summary>
		/// Typed view of the base class's Sdt slot; the cast expects the slot to hold a connection
		/// object.
		/// </summary>
		public SdtRepositoryConnectionSDT sdt
		{
			get {
				return (SdtRepositoryConnectionSDT)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer builds objects without running constructors, so Sdt would be null
		/// when the member setters run; this creates an empty native object first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx)
		{
			if (sdt == null )
			{
				sdt = new SdtRepositoryConnectionSDT() ;
			}
		}
		#endregion
	}

	/// <summary>
	/// Same wrapper pattern for one address entry, used as the item type of the connection's
	/// AddressList.
	/// </summary>
	[DataContract(Name = @"RepositoryConnectionSDT.Address", Namespace = "jalnora.security")]
	public class SdtRepositoryConnectionSDT_Address_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnectionSDT_Address>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryConnectionSDT_Address_RESTInterface() : base()
		{
		}

		public SdtRepositoryConnectionSDT_Address_RESTInterface( SdtRepositoryConnectionSDT_Address psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name = "Address", Order = 0 )]
		public String gxTpr_Address
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Address);
			}

			set { 
				sdt.gxTpr_Address = value;
			}
		}
		#endregion

		#region Native Properties
		public SdtRepositoryConnectionSDT_Address sdt
		{
			get {
				return (SdtRepositoryConnectionSDT_Address)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx)
		{
			if (sdt == null )
			{
				sdt = new SdtRepositoryConnectionSDT_Address() ;
			}
		}
		#endregion
	}
}
