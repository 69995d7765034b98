namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityVersion rows of a storage layer.
	/// </summary>
	public interface IModelEntityVersionProvider
	{
	}
}
