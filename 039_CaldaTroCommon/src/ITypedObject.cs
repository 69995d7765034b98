namespace CaldaTro.Common
{
	/// <summary>
	/// Something that has a data type: an attribute, a domain, a variable, a structure item.
	/// </summary>
	public interface ITypedObject
	{
		int Id { get; }
		eDBType Type { get; set; }
		int Length { get; set; }
		int Decimals { get; set; }
		bool Signed { get; set; }
		bool IsCollection { get; set; }
	}
}
