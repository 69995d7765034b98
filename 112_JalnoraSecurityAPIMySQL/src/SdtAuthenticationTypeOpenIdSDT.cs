/*
 * Describes an OpenID authentication type: the common fields of the authentication type records
 * here, plus a nested OpenId settings object and a descriptions list. Both reference members are
 * created on first access with the stored context, so ToJSON, which reads each property, always
 * outputs them. XML serialization covers every member except Descriptions.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAuthenticationTypeOpenIdSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AuthenticationTypeOpenIdSDT")]
	[XmlType(TypeName="AuthenticationTypeOpenIdSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationTypeOpenIdSDT : GxUserType
	{
		public SdtAuthenticationTypeOpenIdSDT( )
		{
		}

		/// <summary>
		/// Keeps the context for the objects the getters create later and records the calling
		/// assembly, as every record type in this namespace does.
		/// </summary>
		public SdtAuthenticationTypeOpenIdSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes nine properties in a fixed order and does not read includeState.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("OpenId", gxTpr_Openid, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="IsEnable")]
		public bool gxTpr_Isenable { get; set; }

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="OpenId")]
		public SdtAuthenticationOpenIdSDT gxTpr_Openid
		{
			// Lazily builds an empty SdtAuthenticationOpenIdSDT on first read. A later assignment
			// replaces it, and assigning null only defers the rebuild to the next read.
			get { return gxTv_Openid ?? (gxTv_Openid = new SdtAuthenticationOpenIdSDT( context)); }
			set { gxTv_Openid = value; }
		}
		private SdtAuthenticationOpenIdSDT gxTv_Openid ;

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// XmlIgnore keeps this list out of XML, so the Descriptions key in ToJSON is its only
		/// output.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;
	}
}
