/*
 * Tags a message with the calling thread's ServerId and SessionId, then hands it to
 * QClientService.PutAsync.
 */
using BuildServer.Data;

namespace BuildServer
{
    static class MessageHelper
    {
        internal static void Send(BuildServerMessage msg)
        {
            msg.ServerId = ExecutionContext.Data.ServerId;
            msg.SessionId = ExecutionContext.Data.SessionId;
            QClient.QClientService.PutAsync(msg.Serialize());
        }
    }
}
