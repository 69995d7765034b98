namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A member whose Status is its own (normal, deprecated, final ...) rather than the default.
	/// </summary>
	public interface IMemberInfo2 : IMemberInfo
	{
	}
}
