namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelCrossReference rows of a storage layer.
	/// </summary>
	public interface IModelCrossReferenceMapper
	{
	}
}
