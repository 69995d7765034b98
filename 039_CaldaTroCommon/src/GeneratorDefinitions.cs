namespace CaldaTro.Common
{
	/// <summary>
	/// Generator values of the "Generator" property.
	/// </summary>
	public enum GeneratorDefinitions
	{
		Default
	}
}
