/*
 * Declares the WCF queue service: items are put in one at a time and fetched or peeked singly or
 * as lists, each fetch chosen by a QueueFilter.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Contracts
{
    [ServiceContract]
    public interface IQueue
    {
        [OperationContract]
        void Put(QueueItem item);

        [OperationContract]
        QueueItem Get(QueueFilter filter);

        [OperationContract]
        IList<QueueItem> GetAll(QueueFilter filter);

        [OperationContract]
        QueueItem Peek(QueueFilter filter);

        [OperationContract]
        IList<QueueItem> PeekAll(QueueFilter filter);
    }
}
