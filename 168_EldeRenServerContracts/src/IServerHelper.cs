using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace EldeRen.Server.Contracts
{
    /// <summary>
    /// This service provides information about the server's status and configuration.
    /// </summary>
    [ServiceContract]
    public interface IServerHelper
    {
        /// <summary>
        /// Check if the client version is supported.
        /// </summary>
        [OperationContract, FaultContract(typeof(GXServerException))]
        bool IsServerAlive(string clientVersion);

        [OperationContract, FaultContract(typeof(GXServerException))]
        bool IsKBHosted(string kbName);
        
        [OperationContract,FaultContract(typeof(GXServerException))]
        bool IsServerSecure();
        
        [OperationContract,FaultContract(typeof(GXServerException))]
        List<string> AuthenticationTypes();

		[OperationContract,FaultContract(typeof(GXServerException))]
		SimpleTransfer ServerInfo(SimpleTransfer request);

        /// <summary>
        /// Lets clients compare their clock to the server's in UTC.
        /// </summary>
        [OperationContract, FaultContract(typeof(GXServerException))]
        DateTime ServerUTCTime();
    }
}
