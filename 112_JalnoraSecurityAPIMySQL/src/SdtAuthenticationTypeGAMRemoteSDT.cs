/*
 * Holds a GAM Remote authentication type and writes every member to JSON in a fixed order,
 * ignoring includeState. The remote settings are a nested SdtAuthenticationGAMRemoteSDT that XML
 * writes as a child element. Descriptions sit in an untyped IGxCollection that XML skips. Both are
 * created on first read with the context from the second constructor, so ToJSON always emits them,
 * empty when never filled.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// An authentication type of the GAM Remote kind: its name, function, whether it is enabled, its
	/// description and impersonation, the remote server's settings, the audit dates and users and the
	/// descriptions by language (the members its REST interface reads and writes).
	/// </summary>
	[XmlRoot(ElementName="AuthenticationTypeGAMRemoteSDT")]
	[XmlType(TypeName="AuthenticationTypeGAMRemoteSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationTypeGAMRemoteSDT : GxUserType
	{
		public SdtAuthenticationTypeGAMRemoteSDT( )
		{
		}

		/// <summary>
		/// Stores the context that the nested settings and the descriptions collection will
		/// receive; the parameterless constructor sets none here.
		/// </summary>
		public SdtAuthenticationTypeGAMRemoteSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("FunctionId", gxTpr_Functionid, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Impersonate", gxTpr_Impersonate, false);
			AddObjectProperty("GAMRemote", gxTpr_Gamremote, false);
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

		[XmlElement(ElementName="Impersonate")]
		public string gxTpr_Impersonate { get; set; } = "";

		[XmlElement(ElementName="GAMRemote")]
		public SdtAuthenticationGAMRemoteSDT gxTpr_Gamremote
		{
			// Builds the settings object only while the field is null, then returns the same
			// instance on every later read; assigning null makes the next read build a fresh one.
			get {
				if ( gxTv_Gamremote == null )
				{
					gxTv_Gamremote = new SdtAuthenticationGAMRemoteSDT(context);
				}
				return gxTv_Gamremote ;
			}
			set {
				gxTv_Gamremote = value;
			}
		}
		private SdtAuthenticationGAMRemoteSDT gxTv_Gamremote ;

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// The item type is given as the strings SdtDescriptionSDT and Jalnora.Security.API.MySQL
		/// rather than a generic argument, so renaming that class or namespace must be mirrored
		/// here, and the compiler will not catch a mismatch.
		/// </summary>
		[XmlIgnore]
		public IGxCollection gxTpr_Descriptions
		{
			get {
				if ( gxTv_Descriptions == null )
				{
					gxTv_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Descriptions ;
			}
			set {
				gxTv_Descriptions = value;
			}
		}
		private IGxCollection gxTv_Descriptions ;
	}
}
