namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads State rows of a storage layer.
	/// </summary>
	public interface IStateProvider
	{
	}
}
