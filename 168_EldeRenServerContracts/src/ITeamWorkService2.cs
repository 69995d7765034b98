/*
 * Declares a message-contract form of the team-work operations. Every request and reply is either
 * a SimpleTransfer, with named properties and server messages as headers, or a FileTransfer, which
 * adds a stream body. SessionMode.NotAllowed rules out sessionful bindings, so calls cannot rely
 * on a channel session and each message must carry what its operation needs. Every operation lists
 * GXServerException as its fault.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EldeRen.Server.Contracts
{
	[ServiceContract(SessionMode= SessionMode.NotAllowed)]
	public interface ITeamWorkService2
	{
        /// <summary>
        /// Here the request has only headers and the reply streams a body back; Commit goes the
        /// other way, sending a stream and getting only headers in return.
        /// </summary>
        [OperationContract, FaultContract(typeof(GXServerException))]
        FileTransfer Update(SimpleTransfer request);

        [OperationContract, FaultContract(typeof(GXServerException))]
        SimpleTransfer Commit(FileTransfer request);

		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer Update2(FileTransfer request);

		/// <summary>
		/// FileTransfer's only body member is a Stream, so all other data for these calls must
		/// travel in the SimpleTransfer headers.
		/// </summary>
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer Commit2(FileTransfer request);

		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer CheckOut(SimpleTransfer request);

        [OperationContract, FaultContract(typeof(GXServerException))]
        SimpleTransfer PublishKB(FileTransfer request);
				
        [OperationContract, FaultContract(typeof(GXServerException))]
        SimpleTransfer WhatsUp(SimpleTransfer request);
		
        [OperationContract, FaultContract(typeof(GXServerException))]
        FileTransfer GetServerVersion(SimpleTransfer request);
				
        /// <summary>
        /// WCF derives action names from method names by default, so renaming an operation such as
        /// CancelCommitOparation changes the wire contract that clients use.
        /// </summary>
        [OperationContract, FaultContract(typeof(GXServerException))]
        SimpleTransfer CancelCommitOparation(SimpleTransfer request);
        
        [OperationContract, FaultContract(typeof(GXServerException))]
        SimpleTransfer WasCommitOk(SimpleTransfer request);
        
        [OperationContract, FaultContract(typeof(GXServerException))]
        FileTransfer GetCommitFile(SimpleTransfer request);
        
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer GetCurrentVersionObject(FileTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer PartialUpdate(FileTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer LockObjects(FileTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer StealObjects(FileTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		SimpleTransfer UnlockObjects(FileTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer Resynchronize(FileTransfer request);

		[OperationContract,FaultContract(typeof(GXServerException))]
		FileTransfer GetVersions(SimpleTransfer request);

		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer GetRevisions(SimpleTransfer request);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		SimpleTransfer RemoveBringChangesMark(SimpleTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer GetRevisionChanges(SimpleTransfer request);
		
		[OperationContract, FaultContract(typeof(GXServerException))]
		FileTransfer GetObjectRevisions(FileTransfer request);

		[OperationContract,FaultContract(typeof(GXServerException))]        
		SimpleTransfer CreateVersion(SimpleTransfer request);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		SimpleTransfer DeleteVersion(SimpleTransfer request);

		[OperationContract,FaultContract(typeof(GXServerException))]
		FileTransfer HostedKBs(SimpleTransfer request);

	}
}
