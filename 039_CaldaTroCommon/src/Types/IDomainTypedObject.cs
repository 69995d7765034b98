using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// A typed object whose type may come from a domain.
	/// </summary>
	public interface IDomainTypedObject : ITypedObject
	{
		Domain DomainBasedOn { get; set; }
	}
}
