namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Name of a type, member or parameter definition; FullName is Namespace and Name joined (see
	/// BaseInfo.FullName).
	/// </summary>
	public interface IBaseInfo
	{
		string Name { get; }
		string Namespace { get; }
		string FullName { get; }
	}
}
