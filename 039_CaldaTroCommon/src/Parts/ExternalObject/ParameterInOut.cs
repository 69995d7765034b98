namespace CaldaTro.Common.Parts.ExternalObject
{
	/// <summary>
	/// How an external object's parameter is passed: the ExoParamAccessType values "in", "inout"
	/// and "out".
	/// </summary>
	public enum ParameterInOut
	{
		In,
		InOut,
		Out
	}
}
