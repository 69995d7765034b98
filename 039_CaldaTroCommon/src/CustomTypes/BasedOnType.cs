namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// What an attribute, variable or item takes its type from.
	/// </summary>
	public enum BasedOnType
	{
		None,
		Attribute,
		Domain,
		BasedOn,
		// The names the query objects (063) use.
		AttributeOrDomain,
		BasedOnNone = None,
		BasedOnAttribute = Attribute,
		BasedOnDomain = Domain,
		Nothing = None,
	}
}
