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
	}
}
