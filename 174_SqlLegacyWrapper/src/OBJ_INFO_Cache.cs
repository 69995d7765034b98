using System.Collections.Generic;

/// <summary>
/// The object information rows read so far, by model and referencing object, per connection (Module1's
/// ReadObjectInfoCached fills and clears it).
/// </summary>
internal class OBJ_INFO_Cache
{
    private const string CACHE_NAME = "gxio_managed_obj_info";

    public static Dictionary<int, Dictionary<int, List<OINF_REC_Holder>>> Cache()
    {
        return Cache<Dictionary<int, Dictionary<int, List<OINF_REC_Holder>>>>(CACHE_NAME);
    }

    /// <summary>
    /// The connection's entry of this name, created on first use.
    /// </summary>
    internal static T Cache<T>(string name) where T : class, new()
    {
        T data = (T)Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.GetCurrentConnectionData(name);
        if (data == null)
        {
            data = new T();
            Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.SetCurrentConnectionData(name, data);
        }
        return data;
    }
}
