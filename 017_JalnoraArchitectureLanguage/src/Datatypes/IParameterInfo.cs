namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A parameter of a method definition.
	/// </summary>
	public interface IParameterInfo : IBaseInfo
	{
		ITypedObjectInfo Type { get; }
		bool IsCollection { get; }
		bool IsOptional { get; }
	}
}
