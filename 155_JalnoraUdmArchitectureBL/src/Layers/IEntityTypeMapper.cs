namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityType rows of a storage layer.
	/// </summary>
	public interface IEntityTypeMapper
	{
	}
}
