/*
 * Contract for any source that supplies a read-only connection string.
 */
namespace Vallevan.Configuration
{
    public interface IConfigurationProvider
    {
        string ConnectionString { get; }
    }
}
