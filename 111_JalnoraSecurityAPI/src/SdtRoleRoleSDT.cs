/*
 * Carries one parent-child link between two roles as two long ids with a creation date and user,
 * and writes those four values to JSON under the names the XmlElement attributes also use for XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The record that SdtRoleRoleSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RoleRoleSDT")]
	[XmlType(TypeName="RoleRoleSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRoleRoleSDT : GxUserType
	{
		public SdtRoleRoleSDT( )
		{
		}

		public SdtRoleRoleSDT( IGxContext context )
		{
			this.context = context;
			// Keeps the assembly that invoked the constructor, alongside the context stored just
			// before.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ParentRoleId", gxTpr_Parentroleid, false);
			AddObjectProperty("ChildRoleId", gxTpr_Childroleid, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
		}

		[XmlElement(ElementName="ParentRoleId")]
		public long gxTpr_Parentroleid { get; set; }

		[XmlElement(ElementName="ChildRoleId")]
		public long gxTpr_Childroleid { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Defaults to an empty string, as the date defaults to DateTime.MinValue, so an untouched
		/// record has no null member.
		/// </summary>
		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";
	}
}
