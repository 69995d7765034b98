/*
 * Carries a login record: UserName and UserPassword strings, a name, a ChallengeExpire count, a
 * key, a SpecifyServer flag, creation and update stamps and a list of
 * SdtRepositoryLoginSDT_Address items. Each field maps to an XML element and a JSON key of the
 * same name. The address list is created on first access, so ToJSON always emits it, empty if
 * nothing was added.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepositoryLoginSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RepositoryLoginSDT")]
	[XmlType(TypeName="RepositoryLoginSDT", Namespace="GAM")]
	[Serializable]
	public class SdtRepositoryLoginSDT : GxUserType
	{
		public SdtRepositoryLoginSDT( )
		{
		}

		public SdtRepositoryLoginSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Every field, UserPassword and Key among them, is written whatever includeState says; the
		/// flag is not read.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("ChallengeExpire", gxTpr_Challengeexpire, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("SpecifyServer", gxTpr_Specifyserver, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("AddressList", gxTpr_Addresslist, false);
		}

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// ChallengeExpire is a short, so values run from -32768 to 32767; a larger int needs a
		/// cast, and (short)40000 wraps to -25536 in unchecked code.
		/// </summary>
		[XmlElement(ElementName="ChallengeExpire")]
		public short gxTpr_Challengeexpire { get; set; }

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="SpecifyServer")]
		public bool gxTpr_Specifyserver { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlElement(ElementName="AddressList")]
		public GXBaseCollection<SdtRepositoryLoginSDT_Address> gxTpr_Addresslist
		{
			get {
				if ( gxTv_Addresslist == null )
				{
					// Built with the stored context and the address type name in namespace GAM; a
					// null assigned through the setter is replaced here on the next read.
					gxTv_Addresslist = new GXBaseCollection<SdtRepositoryLoginSDT_Address>( context, "RepositoryLoginSDT_Address", "GAM");
				}
				return gxTv_Addresslist ;
			}
			set {
				gxTv_Addresslist = value;
			}
		}
		private GXBaseCollection<SdtRepositoryLoginSDT_Address> gxTv_Addresslist ;

		public void initialize( )
		{
		}
	}
}
