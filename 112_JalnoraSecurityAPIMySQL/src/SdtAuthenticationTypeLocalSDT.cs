/*
 * Models a local authentication type with only scalar members plus a list of descriptions, for XML
 * and JSON exchange. It has no nested settings object, so the only lazily built member is the
 * Descriptions list, created with the constructor's context on first read.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAuthenticationTypeLocalSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AuthenticationTypeLocalSDT")]
	[XmlType(TypeName="AuthenticationTypeLocalSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationTypeLocalSDT : GxUserType
	{
		/// <summary>
		/// Parameterless form for XmlSerializer. Context stays whatever the base class holds, and
		/// that is what the list getter then uses.
		/// </summary>
		public SdtAuthenticationTypeLocalSDT( )
		{
		}

		public SdtAuthenticationTypeLocalSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Output order follows these calls, and includeState changes nothing here.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("FunctionId", gxTpr_Functionid, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="FunctionId")]
		public string gxTpr_Functionid { get; set; } = "";

		[XmlElement(ElementName="IsEnable")]
		public bool gxTpr_Isenable { get; set; }

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// Without assignment the creation and update dates keep DateTime.MinValue, and that value
		/// is what gets serialized.
		/// </summary>
		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			// Reading through this getter never yields null, and the next read undoes a null
			// assignment by creating an empty list named DescriptionSDT in the jalnora.security
			// namespace.
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;
	}
}
