/*
 * Declares no properties, so ToJSON adds nothing and the object serializes with no members. Only
 * the constructor that takes a context sets it and records the calling assembly.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>One authentication type of the cached repository.</summary>
	[XmlRoot(ElementName="CacheRepository_Authentication")]
	[XmlType(TypeName="CacheRepository_Authentication", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheRepository_Authentication : GxUserType
	{
		public SdtCacheRepository_Authentication( )
		{
		}

		public SdtCacheRepository_Authentication( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
		}
	}
}
