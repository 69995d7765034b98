/*
 * Holds one action of an application type as flat scalar properties and writes all nine of them to
 * JSON in the order listed, ignoring includeState. It has no nested objects or collections, so
 * ToJSON has no side effects, and XML writes every member through its element attribute.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtApplicationTypeActionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="ApplicationTypeActionSDT")]
	[XmlType(TypeName="ApplicationTypeActionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationTypeActionSDT : GxUserType
	{
		public SdtApplicationTypeActionSDT( )
		{
		}

		public SdtApplicationTypeActionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("TypeId", gxTpr_Typeid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		/// <summary>
		/// TypeId links the action to its application type by id, and Id identifies the action
		/// itself; both start at 0 on a new record.
		/// </summary>
		[XmlElement(ElementName="TypeId")]
		public long gxTpr_Typeid { get; set; }

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// The audit dates start at DateTime.MinValue and the audit users as empty strings until a
		/// caller fills them.
		/// </summary>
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
