using System;

namespace Jalnora.Udm.Framework.References
{
	/// <summary>
	/// The type of the reference.
	/// </summary>
    public enum ReferenceType
    {
        /// <summary>
        /// A weak reference, meaning it can be removed, and we still have the law
        /// </summary>
        Weak = 0,
        /// <summary>
        /// A hard reference means we can't remove the reference because the law would be broken.
        /// </summary> 
        Hard = 1,
        /// <summary>
        /// A weak reference to an external element (the model won't be load)
        /// </summary> 
        WeakExternal = 2,
		/// <summary>
		/// None is -1, so IsExternal is false for it, and Hardest treats it like WeakExternal
		/// unless the other is Hard.
		/// </summary>
		None = -1,
		/// <summary>
		/// A setting that declares no reference at all (never stored).
		/// </summary>
		Void = -2,
		/// <summary>
		/// A reference a part computes but that is not stored with the model.
		/// </summary>
		Implicit = -3,

		// Names the callers use for the kinds above.
		/// <summary>A reference that is not kept.</summary>
		TypeNone = None,
		/// <summary>A reference between two peers (as to a category): weak.</summary>
		TypeBinary = Weak,
		/// <summary>A reference from a child to its parent: hard.</summary>
		TypeChild = Hard,
		/// <summary>The default of a reference property: the owner keeps the target, hard.</summary>
		Owner = Hard,
		/// <summary>A reference property whose target is kept in every case: hard.</summary>
		All = Hard,
		// More names the callers use: the ones that keep their target are hard, the others weak.
		Strong = Hard,
		/// <summary>A composition: the object is contained by the other (as an attribute by its transaction).</summary>
		ContainedBy = Hard,
		Default = Hard,
		Dependency = Hard,
		Table = Hard,
		Direct = Hard,
		Explicit = Hard,
		EmbeddedPart = Hard,
		Intentional = Hard,
		Internal = Hard,
		StrictComposition = Hard,
		Reference = Hard,
		Normal = Hard,
		Use = Hard,
		Set = Hard,
		WithParameters = Hard,
		KNOWLEDGE = Hard,
		PropDescriptor = Hard,
		Resolution = Hard,
		LockReference = Hard,
		LockUser = Hard,
		Inferred = Weak,
		Hyperlink = Weak,
		Other = Weak,
		Outdated = Weak,
		UsedBy = Weak
    }

	/// <summary>
	/// Flags, so sources combine: Internal is 0x3 and All is 0x7.
	/// </summary>
	[Flags]
	enum ReferenceSource
	{
		Data = 0x1,
		Categories = 0x2,
		/// <summary>
		/// If one pointing from this model to Data and another pointing to Categories, All gets you None and Hardest gets you Hard
		/// </summary>
		Internal = ReferenceSource.Data|ReferenceSource.Categories,
		/// <summary>
		/// External is a separate bit, so it can be tested apart from Data and Categories.
		/// </summary>
		External = 0x4,
		All = ReferenceSource.Internal|External,
	}

	/// <summary>
	/// The reference types parts give to references they compute.
	/// </summary>
	public static class EntityReferenceType
	{
		public const ReferenceType Implicit = ReferenceType.Implicit;
		public const ReferenceType Hard = ReferenceType.Hard;
		public const ReferenceType Weak = ReferenceType.Weak;
	}
}
