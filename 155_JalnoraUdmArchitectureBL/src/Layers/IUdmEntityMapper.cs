namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes UdmEntity rows of a storage layer.
	/// </summary>
	public interface IUdmEntityMapper
	{
	}
}
