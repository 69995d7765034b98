namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A property, event or method of a datatype.
	/// </summary>
	public interface IMemberInfo : IBaseInfo
	{
		PEMType PEMType { get; }
		ITypedObjectInfo Type { get; }
		string TypeName { get; }
		string Signature { get; }
		MemberStatus Status { get; }
	}
}
