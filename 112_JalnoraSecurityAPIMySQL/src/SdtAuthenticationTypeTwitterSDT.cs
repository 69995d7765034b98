/*
 * Holds a Twitter authentication type in the same shape as the Google and OpenId records: shared
 * scalar fields, a nested SdtAuthenticationTwitterSDT and a descriptions list. The nested object
 * and the list are built on demand with the stored context, so every read sees a non-null value,
 * including the reads ToJSON makes. XML covers all members but Descriptions.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAuthenticationTypeTwitterSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AuthenticationTypeTwitterSDT")]
	[XmlType(TypeName="AuthenticationTypeTwitterSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationTypeTwitterSDT : GxUserType
	{
		public SdtAuthenticationTypeTwitterSDT( )
		{
		}

		/// <summary>
		/// Stores the context that the Twitter and Descriptions getters hand to the objects they
		/// create.
		/// </summary>
		public SdtAuthenticationTypeTwitterSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// The order of these calls fixes the JSON key order. includeState is ignored, and the
		/// third argument is always false.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Twitter", gxTpr_Twitter, false);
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

		[XmlElement(ElementName="Twitter")]
		public SdtAuthenticationTwitterSDT gxTpr_Twitter
		{
			// A null backing field is replaced with a new empty object on read, so even a record
			// never filled in outputs a Twitter entry.
			get { return gxTv_Twitter ?? (gxTv_Twitter = new SdtAuthenticationTwitterSDT( context)); }
			set { gxTv_Twitter = value; }
		}
		private SdtAuthenticationTwitterSDT gxTv_Twitter ;

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		/// <summary>
		/// DateUpdated, like DateCreated, stays at DateTime.MinValue until assigned.
		/// </summary>
		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;
	}
}
