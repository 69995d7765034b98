namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Generator ids an environment stores in GxEnvironment.Generator.
	/// </summary>
	public enum Generator
	{
		INFORM
	}
}
