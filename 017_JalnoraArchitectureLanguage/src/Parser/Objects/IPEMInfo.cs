using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// A parser object that resolves to a member of a datatype: Base is the type it is looked up
	/// on, Member the property, event or method found there.
	/// </summary>
	public interface IPEMInfo
	{
		ITypedObjectInfo Base { get; set; }
		IMemberInfo Member { get; set; }
	}
}
