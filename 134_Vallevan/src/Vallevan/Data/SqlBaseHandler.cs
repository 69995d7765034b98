namespace Vallevan.Data
{
    /// <summary>
    /// What the SQL Server handlers share: the timeout, in seconds, of the KB store's long
    /// commands (SQLCommands).
    /// </summary>
    public abstract class SqlBaseHandler
    {
        public static int CommandTimeout = 30;
    }
}
