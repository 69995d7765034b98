/*
 * Contract for building an IDbCommand from statement text on a connection.
 */
namespace Vallevan.Data.CommandCache
{
    using System;
    using System.Data;
    
    public interface ICommandProvider
    {
        System.Data.IDbCommand GetCommand(String stmt, System.Data.IDbConnection connection);
    };
}
