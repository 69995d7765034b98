/*
 * Holds one permission record and writes it to JSON in the order listed in ToJSON. Besides scalar
 * fields, it nests an environment object and a token object, which XML writes as child elements
 * and which are built empty on first read. It also has two collections that XML skips but JSON
 * includes. Every lazily built member receives the context passed to the second constructor.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtApplicationPermissionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="ApplicationPermissionSDT")]
	[XmlType(TypeName="ApplicationPermissionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationPermissionSDT : GxUserType
	{
		public SdtApplicationPermissionSDT( )
		{
		}

		public SdtApplicationPermissionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			// includeState is never consulted, so the output is the same whether or not state is
			// requested.
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Environment", gxTpr_Environment, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Program", gxTpr_Program, false);
			AddObjectProperty("ProgramParameters", gxTpr_Programparameters, false);
			AddObjectProperty("AccessType", gxTpr_Accesstype, false);
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("IsParent", gxTpr_Isparent, false);
			AddObjectProperty("IsAutomaticPermission", gxTpr_Isautomaticpermission, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
		}

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Environment")]
		public SdtApplicationEnvironmentSDT gxTpr_Environment
		{
			// Built on first read and cached, so gxTpr_Environment never returns null, and a
			// caller can set fields on it directly without assigning a new object first.
			get { return gxTv_Environment ?? (gxTv_Environment = new SdtApplicationEnvironmentSDT( context)); }
			set { gxTv_Environment = value; }
		}
		private SdtApplicationEnvironmentSDT gxTv_Environment ;

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Program")]
		public string gxTpr_Program { get; set; } = "";

		[XmlElement(ElementName="ProgramParameters")]
		public string gxTpr_Programparameters { get; set; } = "";

		[XmlElement(ElementName="AccessType")]
		public string gxTpr_Accesstype { get; set; } = "";

		/// <summary>
		/// The token here is a nested SdtApplicationTokenSDT rather than a string, so reading it on
		/// an empty record creates one.
		/// </summary>
		[XmlElement(ElementName="Token")]
		public SdtApplicationTokenSDT gxTpr_Token
		{
			// ToJSON reads this getter, so even an untouched record serializes an empty token
			// object instead of omitting the key.
			get { return gxTv_Token ?? (gxTv_Token = new SdtApplicationTokenSDT( context)); }
			set { gxTv_Token = value; }
		}
		private SdtApplicationTokenSDT gxTv_Token ;

		[XmlElement(ElementName="IsParent")]
		public bool gxTpr_Isparent { get; set; }

		[XmlElement(ElementName="IsAutomaticPermission")]
		public bool gxTpr_Isautomaticpermission { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// XmlIgnore keeps the properties and descriptions out of XML output; they reach callers
		/// only through JSON or the getters.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			// A null set here is replaced by a new empty collection at the next read, bound to the
			// record's context.
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;

		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;
	}
}
