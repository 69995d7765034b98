namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityType rows of a storage layer.
	/// </summary>
	public interface IEntityTypeProvider
	{
	}
}
