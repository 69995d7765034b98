using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The user's password encryption (the hash name of its stored password, "sh5"), which gamrepositorynewinternal
	/// sets on a new user and reads of the User table (UserPwdEncryption).</summary>
	public partial class SdtUser
	{
		[XmlElement(ElementName="UserPwdEncryption")]
		public string gxTpr_Userpwdencryption { get; set; } = "";
	}
}
