namespace CaldaTro.Common.Wiki
{
	/// <summary>
	/// Target language for the copy; Any applies to all of them.
	/// </summary>
	public enum CopyFor
	{
		Any,
		CSharp,
		Java,
		Ruby,
		Web,
		Server,
		Client,
		// A file copied for every target.
		Undefined = Any
	}
}
