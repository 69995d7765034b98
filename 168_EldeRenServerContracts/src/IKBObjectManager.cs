/*
 * Declares a one-operation contract that saves a knowledge base object into the model given by
 * kbName and modelId and returns nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using EldeRen.Server.Contracts;

namespace EldeRen.Server.Contracts
{
    [ServiceContract]
    public interface IKBObjectManager
    {
        [OperationContract]
        void Save(string kbName, int modelId, KBObjectData obj);
    }
}
