using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common
{
	/// <summary>
	/// Something that has a data type: an attribute, a domain, a variable, a structure item. Its
	/// model is where the names in its formulas and types are looked up.
	/// </summary>
	public interface ITypedObject : IModelable
	{
		int Id { get; }
		string Name { get; }
		eDBType Type { get; set; }
		int Length { get; set; }
		int Decimals { get; set; }
		bool Signed { get; set; }
		bool IsCollection { get; set; }
	}
}
