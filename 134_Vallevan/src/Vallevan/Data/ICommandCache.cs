/*
 * Looks up commands by text and connection, plus a delegate building commands from text.
 */
namespace Vallevan.Data
{
    using System.Data;

    public delegate IDbCommand GetProviderCommand(string command);

    public interface ICommandCache
    {
        IDbCommand GetCommand(string command, IDbConnection connection);
        void Dispose();
    };
}
