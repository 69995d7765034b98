namespace CaldaTro.Common
{
	/// <summary>
	/// Kind of a relation between two transactions; its name also names the diagram style of the link.
	/// </summary>
	public enum RelationCardinality
	{
		ZeroOne,
		ZeroMany,
		OneOne,
		OneMany,
		OneToOne,
		OneToMany,
		ManyToOne,
		ManyToMany
	}
}
