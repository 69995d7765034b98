namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes State rows of a storage layer.
	/// </summary>
	public interface IStateMapper
	{
	}
}
