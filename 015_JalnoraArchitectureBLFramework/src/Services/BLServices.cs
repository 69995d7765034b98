/*
 * Gives typed access to business-layer services held by the Services class, each keyed by a Guid
 * from BLServicesGuid. Every service has a pair of properties: one fetches the entry with
 * Services.GetService and casts it to its interface with as, and the other reports availability by
 * checking that Services.TryGetService returns non-null. Nothing is cached, so every read asks
 * Services again.
 */
using System;

namespace Jalnora.Architecture.BL.Framework.Services
{
	using Jalnora.Architecture.Common.Services;

	/// <summary>
	/// There are ten keys, and each one is used by exactly one property pair in BLServices.
	/// </summary>
	public static class BLServicesGuid
	{
	    public static readonly Guid SKnowledgeManagerService = new Guid("D346258C-9B51-4574-BA4B-9C8DDA50604D");
	    public static readonly Guid SSearchService = new Guid("C2B20376-3FF1-4026-A344-357067898B62");
	    public static readonly Guid SIndexService = new Guid("7D4A85ED-B1C4-410a-9AB0-68CDF5F2FEA9");
	    public static readonly Guid SHelpGeneratorService = new Guid("B2795245-EDC0-4066-8468-0C2BEEE852E8");
		public static readonly Guid SComparerService = new Guid("a91f2847-089a-4879-b757-b6479b4e75b6");
		public static readonly Guid SMergeService = new Guid("c39c513d-fff7-4b38-bca5-bae42b95e76b");	
		public static readonly Guid STeamDevClientService = new Guid("b4cabfd1-5c3e-467d-a735-e2dbbb85370e");
        public static readonly Guid SGXserverService = new Guid("1DE9B04B-FBFF-4ced-AB67-ED0971BA46C9");
        public static readonly Guid SIntegratedSecurityService = new Guid("4184A090-E24D-499e-9CCB-5DE88F36D7F8");
		public static readonly Guid SCloudPrototypingService = new Guid("0A3EF883-B5AD-4163-A9E2-15E4F2810BDF");
	}

	/// <summary>
	/// Every pair below follows the KnowledgeManager pattern. To add a service, add its Guid to
	/// BLServicesGuid and use that same key in both getters; otherwise the pair can disagree.
	/// </summary>
	public static class BLServices
	{
		public static IKnowledgeManagerService KnowledgeManager
		{
			// The as cast yields null, rather than throwing, when the returned object does not
			// implement IKnowledgeManagerService.
			get { return Services.GetService(BLServicesGuid.SKnowledgeManagerService) as IKnowledgeManagerService; }
		}
		
		public static bool IsKnowledgeManagerAvailable
		{
			// This checks only that something is found under the key, not its type, so it can be
			// true while KnowledgeManager returns null.
			get { return (Services.TryGetService(BLServicesGuid.SKnowledgeManagerService) != null); }
		}

		public static ISearchService Search
		{
			get { return Services.GetService(BLServicesGuid.SSearchService) as ISearchService; }
		}

		public static bool IsSearchAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.SSearchService) != null); }
		}

		public static IIndexService Index
		{
			get { return Services.GetService(BLServicesGuid.SIndexService) as IIndexService; }
		}

		public static bool IsIndexAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.SIndexService) != null); }
		}		
	
		public static IHelpGeneratorService HelpGenerator
		{
			get { return Services.GetService(BLServicesGuid.SHelpGeneratorService) as IHelpGeneratorService; }
		}
		public static bool IsHelpGeneratorAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.SHelpGeneratorService) != null); }
		}
		
		public static IComparerService Comparer
		{
			get { return Services.GetService(BLServicesGuid.SComparerService) as IComparerService; }
		}
		public static bool IsComparerAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.SComparerService) != null); }
		}
		
		public static IMergeService Merge
		{
			get { return Services.GetService(BLServicesGuid.SMergeService) as IMergeService; }
		}
		public static bool IsMergeAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.SMergeService) != null); }
		}
		
		//TeamDev Part
		public static ITeamDevClientService TeamDevClient
		{
			get { return Services.GetService(BLServicesGuid.STeamDevClientService) as ITeamDevClientService; }
		}
		public static bool IsTeamDevClientAvailable
		{
			get { return (Services.TryGetService(BLServicesGuid.STeamDevClientService) != null); }
		}
		
        public static IGXserverService GXserver
        {
            // Each read makes a fresh lookup, so a reference a caller already holds stays whatever
            // instance was found when it was read.
            get { return Services.GetService(BLServicesGuid.SGXserverService) as IGXserverService; }
        }
        public static bool IsGXserverAvailable
        {
            get { return (Services.TryGetService(BLServicesGuid.SGXserverService) != null); }
        }
        public static IIntegratedSecurityService IntegratedSecurity
        {
            get { return Services.GetService(BLServicesGuid.SIntegratedSecurityService) as IIntegratedSecurityService; }
        }
        public static bool IsIntegratedSecurityAvailable
        {
            get { return (Services.TryGetService(BLServicesGuid.SIntegratedSecurityService) != null); }
        }

		public static ICloudPrototypingService CloudPrototyping
		{
			get { return Services.GetService(BLServicesGuid.SCloudPrototypingService) as ICloudPrototypingService; }
		}
		public static bool IsCloudPrototypingAvailable
		{
			// Like the other availability checks, this goes through TryGetService rather than the
			// cast, so it never looks at the interface type.
			get { return (Services.TryGetService(BLServicesGuid.SCloudPrototypingService) != null); }
		}
	}
}
