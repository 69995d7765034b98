namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Hands out the mappers of one storage layer; BLMappers forwards to the factory it is given.
	/// </summary>
	public interface IMapperFactory
	{
		IUdmEntityMapper UdmEntityMapper { get; }
		IEntityVersionMapper EntityVersionMapper { get; }
		IEntityPropertyMapper EntityPropertyMapper { get; }
		IEntityVersionCompositionMapper EntityVersionCompositionMapper { get; }
		IUdmModelMapper UdmModelMapper { get; }
		IModelCrossReferenceMapper ModelCrossReferenceMapper { get; }
		IModelEntityOutputMapper ModelEntityOutputMapper { get; }
		IModelEntityToTableMapper ModelEntityToTableMapper { get; }
		IModelEntityVersionMapper ModelEntityVersionMapper { get; }
		IModelEntityHistoryMapper ModelEntityHistoryMapper { get; }
		IEntityTypeMapper EntityTypeMapper { get; }
		IStateMapper StateMapper { get; }
	}
}
