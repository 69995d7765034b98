namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelCrossReference rows of a storage layer.
	/// </summary>
	public interface IModelCrossReferenceProvider
	{
	}
}
