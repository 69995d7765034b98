namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityVersionComposition rows of a storage layer.
	/// </summary>
	public interface IEntityVersionCompositionProvider
	{
	}
}
