namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Outcome of an impact analysis of the database.
	/// </summary>
	public enum AnalysisResult
	{
		Ok,
		ReorganizationNeeded,
		NoReorgButShowImpact,
		ErrorInSomeTable,
		Error,
		Exception,
		InternalError,
		Halted,
		Cancel,
	}
}
