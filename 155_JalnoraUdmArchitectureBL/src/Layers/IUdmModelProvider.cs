namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads UdmModel rows of a storage layer.
	/// </summary>
	public interface IUdmModelProvider
	{
	}
}
