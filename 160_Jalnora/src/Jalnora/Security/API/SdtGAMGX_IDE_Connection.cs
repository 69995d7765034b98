/*
 * Holds two credential pairs for XML and JSON exchange: ConnUser and ConnPassword for the named
 * connection, and UserName and UserPassword for the user. It also holds the connection name and
 * the repository, and all six values start as "".
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The development environment's connection to a repository: the connection and its user.</summary>
	[XmlRoot(ElementName="GAMGX_IDE_Connection")]
	[XmlType(TypeName="GAMGX_IDE_Connection", Namespace="jalnora.security")]
	[Serializable]
	public class SdtGAMGX_IDE_Connection : GxUserType
	{
		public SdtGAMGX_IDE_Connection( )
		{
		}

		/// <summary>
		/// Only this constructor sets the context and records the calling assembly; objects built
		/// with the parameterless one keep neither.
		/// </summary>
		public SdtGAMGX_IDE_Connection( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes the properties in declaration order, both passwords included; includeState is not
		/// used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ConnName", gxTpr_Connname, false);
			AddObjectProperty("ConnPassword", gxTpr_Connpassword, false);
			AddObjectProperty("ConnUser", gxTpr_Connuser, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
		}

		[XmlElement(ElementName="ConnName")]
		public string gxTpr_Connname { get; set; } = "";

		[XmlElement(ElementName="ConnPassword")]
		public string gxTpr_Connpassword { get; set; } = "";

		[XmlElement(ElementName="ConnUser")]
		public string gxTpr_Connuser { get; set; } = "";

		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";
	}
}
