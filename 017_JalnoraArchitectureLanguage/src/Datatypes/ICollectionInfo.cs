namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A collection datatype; ItemType is the type of its items.
	/// </summary>
	public interface ICollectionInfo
	{
		ITypedObjectInfo ItemType { get; }
	}
}
