namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityHistory rows of a storage layer.
	/// </summary>
	public interface IModelEntityHistoryMapper
	{
	}
}
