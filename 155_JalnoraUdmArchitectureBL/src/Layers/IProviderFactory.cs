namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Hands out the providers of one storage layer; BLProviders forwards to the factory it is given.
	/// </summary>
	public interface IProviderFactory
	{
		IUdmEntityProvider UdmEntityProvider { get; }
		IEntityVersionProvider EntityVersionProvider { get; }
		IEntityPropertyProvider EntityPropertyProvider { get; }
		IEntityVersionCompositionProvider EntityVersionCompositionProvider { get; }
		IUdmModelProvider UdmModelProvider { get; }
		IModelCrossReferenceProvider ModelCrossReferenceProvider { get; }
		IModelEntityOutputProvider ModelEntityOutputProvider { get; }
		IModelEntityToTableProvider ModelEntityToTableProvider { get; }
		IModelEntityVersionProvider ModelEntityVersionProvider { get; }
		IModelEntityHistoryProvider ModelEntityHistoryProvider { get; }
		IEntityTypeProvider EntityTypeProvider { get; }
		IStateProvider StateProvider { get; }
	}
}
