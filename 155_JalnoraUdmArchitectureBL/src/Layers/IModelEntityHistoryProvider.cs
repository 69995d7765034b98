namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityHistory rows of a storage layer.
	/// </summary>
	public interface IModelEntityHistoryProvider
	{
	}
}
