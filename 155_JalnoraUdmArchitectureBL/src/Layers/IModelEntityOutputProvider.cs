namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityOutput rows of a storage layer.
	/// </summary>
	public interface IModelEntityOutputProvider
	{
	}
}
