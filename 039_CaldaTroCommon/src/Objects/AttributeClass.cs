namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// What kind of attribute an attribute is: stored in its table, inferred from another table,
	/// calculated by a formula, and so on. Kept in the attribute's "Class" property as an int;
	/// the property's default, 2, is a stored (secondary) attribute. The other numbers are this
	/// build's own: nothing in the tree fixes them.
	/// </summary>
	public enum AttributeClass
	{
		Primary = 1,
		SECONDARY = 2,
		Secondary = SECONDARY,
		INFERRED = 3,
		Inferred = INFERRED,
		Formula = 4,
		Precalculated = 5,
		AutoNumber = 6,
		Blob = 7,
		BLOBAttribute = Blob,
		Image = 8,
		FixedValue = 9
	}
}
