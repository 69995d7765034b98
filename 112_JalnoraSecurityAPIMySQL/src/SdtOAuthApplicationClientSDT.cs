/*
 * Holds one OAuth client application: its id, name, description, secret, image and site URLs, site
 * domain, created and revoked dates, the owning user and its scopes. ToJSON writes all of them,
 * the secret included, under their external names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOAuthApplicationClientSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OAuthApplicationClientSDT")]
	[XmlType(TypeName="OAuthApplicationClientSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOAuthApplicationClientSDT : GxUserType
	{
		public SdtOAuthApplicationClientSDT( )
		{
		}

		public SdtOAuthApplicationClientSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the order of the properties follows the declarations below.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Secret", gxTpr_Secret, false);
			AddObjectProperty("ImageURL", gxTpr_Imageurl, false);
			AddObjectProperty("SiteURL", gxTpr_Siteurl, false);
			AddObjectProperty("SiteDomain", gxTpr_Sitedomain, false);
			AddObjectProperty("Created", gxTpr_Created, false);
			AddObjectProperty("Revoked", gxTpr_Revoked, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Secret")]
		public string gxTpr_Secret { get; set; } = "";

		[XmlElement(ElementName="ImageURL")]
		public string gxTpr_Imageurl { get; set; } = "";

		[XmlElement(ElementName="SiteURL")]
		public string gxTpr_Siteurl { get; set; } = "";

		[XmlElement(ElementName="SiteDomain")]
		public string gxTpr_Sitedomain { get; set; } = "";

		[XmlElement(ElementName="Created")]
		public DateTime gxTpr_Created { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Revoked")]
		public DateTime gxTpr_Revoked { get; set; } = DateTime.MinValue;

		/// <summary>
		/// User is a plain string here, not a nested user record as in the access grant.
		/// </summary>
		[XmlElement(ElementName="User")]
		public string gxTpr_User { get; set; } = "";

		/// <summary>
		/// Unlike the other records, Scope is a list of values; it starts as an empty collection,
		/// so reads return null only after a caller assigns null.
		/// </summary>
		[XmlElement(ElementName="Scope")]
		public GxSimpleCollection gxTpr_Scope { get; set; } = new GxSimpleCollection();
	}
}
