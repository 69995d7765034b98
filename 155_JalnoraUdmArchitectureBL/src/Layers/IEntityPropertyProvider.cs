namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityProperty rows of a storage layer.
	/// </summary>
	public interface IEntityPropertyProvider
	{
	}
}
