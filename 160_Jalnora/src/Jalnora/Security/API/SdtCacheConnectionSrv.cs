/*
 * Declares no properties, so its ToJSON adds nothing and it serializes as an empty object. The
 * context constructor sets the context and records the calling assembly; the parameterless one
 * does not.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>A server-side cached connection to a repository.</summary>
	[XmlRoot(ElementName="CacheConnectionSrv")]
	[XmlType(TypeName="CacheConnectionSrv", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheConnectionSrv : GxUserType
	{
		public SdtCacheConnectionSrv( )
		{
		}

		public SdtCacheConnectionSrv( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
		}
	}
}
