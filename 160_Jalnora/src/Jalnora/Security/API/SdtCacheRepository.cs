/*
 * Holds the GUID and int Id that gamapirepositorycache keys on and checks: the GUID becomes the
 * cache key, and an Id still 0 after a GET is reported as error 2.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The repository's settings kept in the cache while the access manager runs.</summary>
	[XmlRoot(ElementName="CacheRepository")]
	[XmlType(TypeName="CacheRepository", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheRepository : GxUserType
	{
		public SdtCacheRepository( )
		{
		}

		public SdtCacheRepository( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes GUID, then Id; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
		}

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }
	}
}
