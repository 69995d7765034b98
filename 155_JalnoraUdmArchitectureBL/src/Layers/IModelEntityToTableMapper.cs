namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityToTable rows of a storage layer.
	/// </summary>
	public interface IModelEntityToTableMapper
	{
	}
}
