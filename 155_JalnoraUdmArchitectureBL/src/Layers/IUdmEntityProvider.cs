namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads UdmEntity rows of a storage layer.
	/// </summary>
	public interface IUdmEntityProvider
	{
	}
}
