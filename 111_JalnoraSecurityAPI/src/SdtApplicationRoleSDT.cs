/*
 * Holds one application-to-role link as plain values: two long ids plus creation and update audit
 * fields. ToJSON turns it into JSON, and the XmlElement attributes give the same six names for
 * XML. Nothing is computed; callers fill the properties and the GeneXus base serializes them.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The record that SdtApplicationRoleSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="ApplicationRoleSDT")]
	[XmlType(TypeName="ApplicationRoleSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationRoleSDT : GxUserType
	{
		/// <summary>
		/// Parameterless so XmlSerializer can build instances; no context is stored here.
		/// </summary>
		public SdtApplicationRoleSDT( )
		{
		}

		public SdtApplicationRoleSDT( IGxContext context )
		{
			this.context = context;
			// Records the assembly that called this constructor in a member inherited from the
			// base, next to the context stored just above.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is never read, so the output is the same six entries either way.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";
	}
}
