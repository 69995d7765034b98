/*
 * Represents a role as seen from one application, with a nested Rest collection. It holds the
 * application and role ids, the token type and role GUIDs, an external id, a name and description,
 * a security policy id and audit fields. ToJSON emits every member with the collection last, while
 * XmlIgnore keeps that collection out of XML, so the two formats differ in that one member.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppRole_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppRole")]
	[XmlType(TypeName="AppRole", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppRole : GxSilentTrnSdt
	{
		public SdtAppRole( )
		{
		}

		public SdtAppRole( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppRoleAppId", gxTpr_Approleappid, false);
			AddObjectProperty("AppRoleRoleId", gxTpr_Approleroleid, false);
			AddObjectProperty("AppRoleTokenTypeGUID", gxTpr_Approletokentypeguid, false);
			AddObjectProperty("AppRoleRoleGUID", gxTpr_Approleroleguid, false);
			AddObjectProperty("AppRoleRoleExtId", gxTpr_Approleroleextid, false);
			AddObjectProperty("AppRoleRoleName", gxTpr_Approlerolename, false);
			AddObjectProperty("AppRoleRoleDsc", gxTpr_Approleroledsc, false);
			AddObjectProperty("AppRoleRoleSecPolId", gxTpr_Approlerolesecpolid, false);
			AddObjectProperty("AppRoleCreDate", gxTpr_Approlecredate, false);
			AddObjectProperty("AppRoleCreUser", gxTpr_Approlecreuser, false);
			AddObjectProperty("AppRoleUpdDate", gxTpr_Approleupddate, false);
			AddObjectProperty("AppRoleUpdUser", gxTpr_Approleupduser, false);
			// Reading gxTpr_Rest creates the collection on demand, so Rest is always written, as
			// an empty collection when nothing was added.
			AddObjectProperty("Rest", gxTpr_Rest, false);
		}

		/// <summary>
		/// RepId and the two ids are value types that start at zero.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppRoleAppId")]
		public long gxTpr_Approleappid { get; set; }

		[XmlElement(ElementName="AppRoleRoleId")]
		public long gxTpr_Approleroleid { get; set; }

		[XmlElement(ElementName="AppRoleTokenTypeGUID")]
		public string gxTpr_Approletokentypeguid { get; set; } = "";

		[XmlElement(ElementName="AppRoleRoleGUID")]
		public string gxTpr_Approleroleguid { get; set; } = "";

		[XmlElement(ElementName="AppRoleRoleExtId")]
		public string gxTpr_Approleroleextid { get; set; } = "";

		[XmlElement(ElementName="AppRoleRoleName")]
		public string gxTpr_Approlerolename { get; set; } = "";

		[XmlElement(ElementName="AppRoleRoleDsc")]
		public string gxTpr_Approleroledsc { get; set; } = "";

		/// <summary>
		/// The security policy id is an int, while the application and role ids are longs.
		/// </summary>
		[XmlElement(ElementName="AppRoleRoleSecPolId")]
		public int gxTpr_Approlerolesecpolid { get; set; }

		[XmlElement(ElementName="AppRoleCreDate")]
		public DateTime gxTpr_Approlecredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppRoleCreUser")]
		public string gxTpr_Approlecreuser { get; set; } = "";

		[XmlElement(ElementName="AppRoleUpdDate")]
		public DateTime gxTpr_Approleupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppRoleUpdUser")]
		public string gxTpr_Approleupduser { get; set; } = "";

		/// <summary>
		/// Left out of XmlSerializer output by the attribute; only ToJSON carries it.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtAppRole_Rest> gxTpr_Rest
		{
			// Created on first read with the current context under the name AppRole_Rest. A null
			// assigned through the setter is replaced by a new empty collection at the next read.
			get { return gxTv_Rest ?? (gxTv_Rest = new GXBaseCollection<SdtAppRole_Rest>( context, "AppRole_Rest", "jalnora.security")); }
			set { gxTv_Rest = value; }
		}
		private GXBaseCollection<SdtAppRole_Rest> gxTv_Rest ;
	}
}
