/*
 * Carries an application's id, GUID, name, description and client settings for XML and JSON
 * exchange. Every string starts as "", Id as 0 and the anonymous-user flag as false, so a fresh
 * object serializes with those values.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The data an application is created with.</summary>
	[XmlRoot(ElementName="ApplicationCreateSDT")]
	[XmlType(TypeName="ApplicationCreateSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationCreateSDT : GxUserType
	{
		public SdtApplicationCreateSDT( )
		{
		}

		/// <summary>
		/// Sets the context and records the calling assembly; the parameterless constructor does
		/// neither.
		/// </summary>
		public SdtApplicationCreateSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// JSON keys must be matched exactly as written here, for example
		/// ClientAutoRegisterAnomymousUser. They are written in alphabetical order, and
		/// includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ClientAutoRegisterAnomymousUser", gxTpr_Clientautoregisteranomymoususer, false);
			AddObjectProperty("ClientEncriptionKey", gxTpr_Clientencriptionkey, false);
			AddObjectProperty("ClientId", gxTpr_Clientid, false);
			AddObjectProperty("ClientSecret", gxTpr_Clientsecret, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Name", gxTpr_Name, false);
		}

		[XmlElement(ElementName="ClientAutoRegisterAnomymousUser")]
		public bool gxTpr_Clientautoregisteranomymoususer { get; set; }

		[XmlElement(ElementName="ClientEncriptionKey")]
		public string gxTpr_Clientencriptionkey { get; set; } = "";

		[XmlElement(ElementName="ClientId")]
		public string gxTpr_Clientid { get; set; } = "";

		[XmlElement(ElementName="ClientSecret")]
		public string gxTpr_Clientsecret { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		/// <summary>
		/// Id is a long here, unlike the int Id of SdtCacheRepository.
		/// </summary>
		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";
	}
}
