namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes UdmModel rows of a storage layer.
	/// </summary>
	public interface IUdmModelMapper
	{
	}
}
