namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A property of a datatype (PEMType.Property).
	/// </summary>
	public interface IPropertyInfo : IMemberInfo
	{
	}
}
