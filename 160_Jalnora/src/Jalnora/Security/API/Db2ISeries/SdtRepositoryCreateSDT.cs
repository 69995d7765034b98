/*
 * Carries the values a repository is created with: its name, namespace and GUID, the
 * administrator's user name, and a connection user's name and password. Every field is a string
 * that starts empty. ToJSON writes all six fields in declaration order, whatever includeState is.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
	/// <summary>The data a repository is created with.</summary>
	[XmlRoot(ElementName="RepositoryCreateSDT")]
	[XmlType(TypeName="RepositoryCreateSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryCreateSDT : GxUserType
	{
		public SdtRepositoryCreateSDT( )
		{
		}

		public SdtRepositoryCreateSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AdministratorUserName", gxTpr_Administratorusername, false);
			AddObjectProperty("ConnectionUserName", gxTpr_Connectionusername, false);
			AddObjectProperty("ConnectionUserPassword", gxTpr_Connectionuserpassword, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
		}

		[XmlElement(ElementName="AdministratorUserName")]
		public string gxTpr_Administratorusername { get; set; } = "";

		[XmlElement(ElementName="ConnectionUserName")]
		public string gxTpr_Connectionusername { get; set; } = "";

		/// <summary>
		/// Kept as plain text in memory. ToJSON and the XML serializer both emit it alongside the
		/// other fields.
		/// </summary>
		[XmlElement(ElementName="ConnectionUserPassword")]
		public string gxTpr_Connectionuserpassword { get; set; } = "";

		/// <summary>
		/// Held as a plain string; nothing in this class checks its format.
		/// </summary>
		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";
	}
}
