/*
 * Transaction over one connection: read its isolation level, then Commit or Rollback; IDisposable
 * adds Dispose.
 */
namespace Vallevan.Data
{
    using System;
    using System.Data;
    
    public interface IVallevanTransaction : IDisposable
    {
        IsolationLevel IsolationLevel { get; }
        void Commit();
        void Rollback();
        IDbConnection Connection { get; }
    }
}
