namespace Jalnora.Common.Language.Services
{
	/// <summary>
	/// How a source uses what it references (OutputReference.ReferenceLinkType).
	/// </summary>
	public enum ReferenceUsageType
	{
		None = 0,
		/// <summary>The source names the object (an attribute, a domain, a program name).</summary>
		Reference = 1,
		/// <summary>The source calls the object.</summary>
		Call = 2
	}
}
