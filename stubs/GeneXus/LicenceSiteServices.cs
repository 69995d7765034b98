// Stand-in for the outside licence site that the web IDE's licence page calls (its web services
// GetSiteKeyService, GetSiteKeyUninstallService and UpgradeVersion, which can't be had here): a licence
// server stand-in always refuses. Each call answers the web service error "the licence site refuses", so
// the page shows the error and opens no key request window; no key is ever handed out.
using GeneXus.Application;

namespace GeneXus.Programs
{
	static class LicenceSite
	{
		public const string Refusal = "The licence site refuses the request (no licence site is reachable from this server)";
	}

	/// <summary>The client of the licence site's key request service: the id of the request (none: refused).</summary>
	public class SdtGetSiteKeyService
	{
		readonly IGxContext context;

		public SdtGetSiteKeyService(IGxContext context)
		{
			this.context = context;
		}

		public int execute(string request)
		{
			context.SetSoapErr(1, LicenceSite.Refusal);
			return 0;
		}
	}

	/// <summary>The client of the licence site's uninstall service: the id of the request (none: refused).</summary>
	public class SdtGetSiteKeyUninstallService
	{
		readonly IGxContext context;

		public SdtGetSiteKeyUninstallService(IGxContext context)
		{
			this.context = context;
		}

		public int execute(string request)
		{
			context.SetSoapErr(1, LicenceSite.Refusal);
			return 0;
		}
	}

	/// <summary>The client of the licence site's upgrade service: the error code and text (refused; the data stays as it was).</summary>
	public class SdtUpgradeVersion
	{
		readonly IGxContext context;

		public SdtUpgradeVersion(IGxContext context)
		{
			this.context = context;
		}

		public void execute(ref string data, ref short errorCode, ref string errorDescription)
		{
			errorCode = 1;
			errorDescription = LicenceSite.Refusal;
			context.SetSoapErr(1, LicenceSite.Refusal);
		}
	}
}
