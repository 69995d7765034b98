namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Something known by a name.
	/// </summary>
	public interface INamedObject
	{
		string Name { get; }
	}
}
