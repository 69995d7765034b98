namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityVersion rows of a storage layer.
	/// </summary>
	public interface IModelEntityVersionMapper
	{
	}
}
