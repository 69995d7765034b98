namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityToTable rows of a storage layer.
	/// </summary>
	public interface IModelEntityToTableProvider
	{
	}
}
