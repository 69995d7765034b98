namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityVersionComposition rows of a storage layer.
	/// </summary>
	public interface IEntityVersionCompositionMapper
	{
	}
}
