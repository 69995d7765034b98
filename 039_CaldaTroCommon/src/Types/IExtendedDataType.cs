namespace CaldaTro.Common.Types
{
	/// <summary>
	/// A type known by a numeric extended type id; a positive id is written in place of its name.
	/// </summary>
	public interface IExtendedDataType
	{
		int TypeId { get; }
	}
}
