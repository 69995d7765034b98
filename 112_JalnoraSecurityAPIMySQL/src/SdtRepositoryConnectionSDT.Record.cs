/*
 * Holds the settings of one repository connection as a plain data record: its name, type, user
 * name and password, language, key, whether a server is specified, the challenge expiry, audit
 * fields and an address list. It carries much the same data as the RepositoryConnection record
 * under different names, but has no business component, key list or Load method. ToJSON writes
 * every member, with the address list last.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRepositoryConnectionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RepositoryConnectionSDT")]
	[XmlType(TypeName="RepositoryConnectionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryConnectionSDT : GxUserType
	{
		public SdtRepositoryConnectionSDT( )
		{
		}

		/// <summary>
		/// Stores the context, which the lazily built address list needs; the parameterless
		/// constructor leaves it unassigned.
		/// </summary>
		public SdtRepositoryConnectionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the output uses the external names, such as UserPassword for
		/// gxTpr_Userpassword.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Language", gxTpr_Language, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("SpecifyServer", gxTpr_Specifyserver, false);
			AddObjectProperty("ChallengeExpire", gxTpr_Challengeexpire, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("AddressList", gxTpr_Addresslist, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Language")]
		public string gxTpr_Language { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		/// <summary>
		/// SpecifyServer defaults to false and ChallengeExpire to 0 until set.
		/// </summary>
		[XmlElement(ElementName="SpecifyServer")]
		public bool gxTpr_Specifyserver { get; set; }

		[XmlElement(ElementName="ChallengeExpire")]
		public int gxTpr_Challengeexpire { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// The list is created on first read with the item type name
		/// RepositoryConnectionSDT_Address; XML serialization skips it, but ToJSON includes it.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtRepositoryConnectionSDT_Address> gxTpr_Addresslist
		{
			get { return gxTv_Addresslist ?? (gxTv_Addresslist = new GXBaseCollection<SdtRepositoryConnectionSDT_Address>( context, "RepositoryConnectionSDT_Address", "jalnora.security")); }
			set { gxTv_Addresslist = value; }
		}
		private GXBaseCollection<SdtRepositoryConnectionSDT_Address> gxTv_Addresslist ;
	}
}
