namespace gxioSQL
{
	/// <summary>
	/// Makes the data adapters of the generated data classes (Factories.GetDataAdapterFactory).
	/// </summary>
	public interface IDataAdapterFactory
	{
	}
}
