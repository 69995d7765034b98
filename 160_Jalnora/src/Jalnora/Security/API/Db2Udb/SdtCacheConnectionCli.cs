/*
 * Pairs a cached client connection's name with the name of its repository. Both strings start
 * empty and serialize to XML under CacheConnectionCli in jalnora.security, and to JSON as Name and
 * Repository.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2Udb
{
	/// <summary>A client's cached connection to a repository: the connection and repository names.</summary>
	[XmlRoot(ElementName="CacheConnectionCli")]
	[XmlType(TypeName="CacheConnectionCli", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheConnectionCli : GxUserType
	{
		public SdtCacheConnectionCli( )
		{
		}

		public SdtCacheConnectionCli( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// The repository is held by name here, not by a numeric id like SdtCacheRepository's int
		/// Id.
		/// </summary>
		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";
	}
}
