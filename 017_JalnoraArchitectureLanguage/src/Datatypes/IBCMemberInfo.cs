namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A member of a business component's structure that stands for an attribute; AttributeId is
	/// that attribute's id, or 0 when it has none.
	/// </summary>
	public interface IBCMemberInfo : IPropertyInfo
	{
		int AttributeId { get; }
	}
}
