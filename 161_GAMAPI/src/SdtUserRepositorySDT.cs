/*
 * Carries a user id, a security policy id and a role id, plus who created and last updated the
 * record and when. The XML serializer maps each property through its element name. ToJSON writes
 * the same seven values under the same names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserRepositorySDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UserRepositorySDT")]
	[XmlType(TypeName="UserRepositorySDT", Namespace="GAM")]
	[Serializable]
	public class SdtUserRepositorySDT : GxUserType
	{
		public SdtUserRepositorySDT( )
		{
		}

		/// <summary>
		/// The context is stored before initialize runs. The calling assembly is captured here
		/// because GetCallingAssembly reports whoever called this constructor.
		/// </summary>
		public SdtUserRepositorySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("SecurityPolicyId", gxTpr_Securitypolicyid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="SecurityPolicyId")]
		public int gxTpr_Securitypolicyid { get; set; }

		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		/// <summary>
		/// Left unset, this and DateUpdated stay at DateTime.MinValue, and that value is what gets
		/// serialized.
		/// </summary>
		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
