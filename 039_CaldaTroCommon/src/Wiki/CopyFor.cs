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
		Ruby
	}
}
