namespace Vallevan
{
    /// <summary>
    /// Makes the data readers of the generated data classes.
    /// </summary>
    public interface IDataReaderFactory
    {
    }
}
