/*
 * Hands out one reusable IDbCommand per thread, kept in a named thread data slot. Only a thread's
 * first request asks the command provider; later requests reset the stored command's text,
 * connection and parameters.
 */
using System;
using System.Data;
using System.Threading;


namespace Vallevan.Data
{
    public class CommandCacheMemory : ICommandCache
    {
        private Vallevan.Data.CommandCache.ICommandProvider m_CommandProvider;
        private const string COMMAND_SLOT_NAME = "_Vallevan_Command";

        public CommandCacheMemory(Vallevan.Data.CommandCache.ICommandProvider commandProvider)
        {
            m_CommandProvider = commandProvider;
        }

        #region ICommandCache Members

        public void Dispose()
        {
        }

        public IDbCommand GetCommand(string command, System.Data.IDbConnection connection)
        {
            LocalDataStoreSlot storageSlot = Thread.GetNamedDataSlot(COMMAND_SLOT_NAME);
            IDbCommand result = (IDbCommand)Thread.GetData(storageSlot);

            if (result == null)
            {
                // Runs only when this thread has no stored command yet; the new command is saved
                // so later calls on the thread reuse it.
                result = m_CommandProvider.GetCommand(command, connection);
                Thread.SetData(storageSlot, result);
            }
            else
            {
                result.CommandText = command;
                result.Connection = connection;
                // Clears parameters left over from the previous use, so callers always start with
                // an empty parameter list.
                result.Parameters.Clear();
            }

            return result;
        }

        #endregion // ICommandCache Members
    }
}
