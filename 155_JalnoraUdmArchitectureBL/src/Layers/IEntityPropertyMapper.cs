namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityProperty rows of a storage layer.
	/// </summary>
	public interface IEntityPropertyMapper
	{
	}
}
