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
		None = -1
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
}
