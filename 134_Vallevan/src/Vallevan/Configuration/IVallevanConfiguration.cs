/*
 * Pairs a configuration provider with connection creation, exposing the connection string and the
 * targeted engine type.
 */
namespace Vallevan.Configuration
{
    using System.Data;

    public interface IVallevanConfiguration
    {
        IConfigurationProvider ConfigurationProvider { get; set; }

        IDbConnection GetConnection();

        string ConnectionString
        {
            get;
        }
        DatabaseEngineType DatabaseEngineType
        {
            get;
        }
    }
}
