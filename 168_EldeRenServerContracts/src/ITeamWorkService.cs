/*
 * Declares the team-work contract, in which every operation lists GXServerException as a fault. It
 * covers updating and committing knowledge bases through request and info objects, reading
 * checkout data, and listing versions, hosted knowledge bases, model template data and revisions.
 * It also resolves a version name to a server id, publishes, cancels by guid, and checks secure
 * connectivity and publish permission.
 */
using System;
using System.ServiceModel;
using Jalnora.Common.Diagnostics;
using EldeRen.Server.Contracts;
using System.Collections.Generic;

namespace EldeRen.Server.Contracts
{
	[ServiceContract]
	public interface ITeamWorkService
	{
		[OperationContract,FaultContract(typeof(GXServerException))]
		KnowledgeBaseInfo Update(KnowledgeBaseRequest request);

		[OperationContract,FaultContract(typeof(GXServerException))]
		KnowledgeBaseInfo Commit(KnowledgeBaseInfo info);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		KnowledgeBaseInfo GetCheckOutData(KnowledgeBaseRequest request);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		List<KBVersionData> GetKBVersions(string kbName);

		[OperationContract,FaultContract(typeof(GXServerException))]
		List<string> HostedKBs();
		
        [OperationContract, FaultContract(typeof(GXServerException))]
        List<ModelTemplateData> GetTemplateData(string kbName, int versionId);

        /// <summary>
        /// Takes the version by name, where GetTemplateData takes the integer versionId;
        /// GetServerVersionId maps a kbName and versionName to an int of that kind.
        /// </summary>
        [OperationContract, FaultContract(typeof(GXServerException))]
        List<ModelTemplateData> GetTDataVersionName(string kbName, string versionName);
        
		[OperationContract, FaultContract(typeof(GXServerException))]
		int GetServerVersionId(string kbName, string versionName);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		PublishKBResponse PublishKB(PublishKBInfo info);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		void Cancel(Guid guid);

		[OperationContract,FaultContract(typeof(GXServerException))]
		List<KBRevisionData> GetRevisions(string kbName,int versionId);

		[OperationContract,FaultContract(typeof(GXServerException))]
		bool CheckConectivitySecure();
		
		/// <summary>
		/// Uses SimpleTransfer's name-keyed property bag for both request and reply, unlike the
		/// typed arguments of the other operations here.
		/// </summary>
		[OperationContract,FaultContract(typeof(GXServerException))]
		SimpleTransfer CheckSecureStatus(SimpleTransfer request);
		
		[OperationContract,FaultContract(typeof(GXServerException))]
		bool HasPermissionToPublish();
	}
}
