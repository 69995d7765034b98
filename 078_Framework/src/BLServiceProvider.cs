using Jalnora.Architecture.Common.Services;

/// <summary>
/// This class is used to share services between the BL and the UI Structure
/// </summary>
public class BLServiceProvider
{
	private BLServiceProvider()
	{
	}

	/// <summary>
	/// One provider per process, shared by every caller; null means the manager has no fallback for
	/// lookups.
	/// </summary>
	private static IGxServiceProvider m_Provider;

	public static IGxServiceProvider Provider
	{
		get { return BLServiceProvider.m_Provider; }
		set { BLServiceProvider.m_Provider = value; }
	}
}
