namespace CaldaTro.Common.Parts.ExternalObject
{
	/// <summary>
	/// How an external object's method parameter is passed.
	/// </summary>
	public enum ParameterInOut
	{
		In,
		Out,
		InOut,
	}
}
