/*
 * Holds a connection's name, repository, server, type, user name and password as strings for XML
 * and JSON exchange; all of them start as "".
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>A client's cached connection to a repository.</summary>
	[XmlRoot(ElementName="CacheConnectionCli")]
	[XmlType(TypeName="CacheConnectionCli", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheConnectionCli : GxUserType
	{
		public SdtCacheConnectionCli( )
		{
		}

		/// <summary>
		/// Only this constructor sets the context and records the calling assembly; objects built
		/// with the parameterless one keep neither.
		/// </summary>
		public SdtCacheConnectionCli( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes all six properties in declaration order, the password included, so any JSON made
		/// from this object carries the password as stored. includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
			AddObjectProperty("Server", gxTpr_Server, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";

		[XmlElement(ElementName="Server")]
		public string gxTpr_Server { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";
	}
}
