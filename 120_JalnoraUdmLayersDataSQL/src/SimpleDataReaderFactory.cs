namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// The data-reader factory of the current KB (Factories.GetDataReaderFactory).
	/// </summary>
	public class SimpleDataReaderFactory : Vallevan.IDataReaderFactory
	{
	}
}
