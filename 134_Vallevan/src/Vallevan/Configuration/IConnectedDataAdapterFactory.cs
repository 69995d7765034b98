/*
 * Contract for a factory that opens transactions, optionally at a chosen isolation level, and
 * carries its configuration plus an untyped context object.
 */
namespace Vallevan.Configuration
{
    using System.Data;
    using Vallevan.Data;

    public interface IConnectedDataAdapterFactory
    {
        IVallevanTransaction GetVallevanTransaction();
        IVallevanTransaction GetVallevanTransaction(IsolationLevel level);
        IVallevanConfiguration IVallevanConfiguration { get; set; }
        object EnterpriseLibraryConfigurationContext { get; set; }
    }
}
