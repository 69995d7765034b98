namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// The data-adapter factory of the current KB (Factories.GetDataAdapterFactory).
	/// </summary>
	public class SimpleDataAdapterFactory : gxioSQL.IDataAdapterFactory
	{
	}
}
