using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The REST form of one authentication type of the cached repository; the repository's REST
	/// form lists its authentication types through it.
	/// </summary>
	[DataContract(Name = @"CacheRepository.Authentication", Namespace = "GAM")]
	public class SdtCacheRepository_Authentication_RESTInterface : GxGenericCollectionItem<SdtCacheRepository_Authentication>
	{
		public SdtCacheRepository_Authentication_RESTInterface( ) : base()
		{
		}

		public SdtCacheRepository_Authentication_RESTInterface( SdtCacheRepository_Authentication psdt ) : base(psdt)
		{
		}

		[DataMember(Name = "Name", Order = 0)]
		public string gxTpr_Name
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "Id", Order = 1)]
		public string gxTpr_Id
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Id);
			}
			set {
				sdt.gxTpr_Id = value;
			}
		}
	}
}
