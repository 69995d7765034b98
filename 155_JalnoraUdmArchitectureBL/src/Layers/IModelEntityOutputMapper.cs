namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityOutput rows of a storage layer.
	/// </summary>
	public interface IModelEntityOutputMapper
	{
	}
}
