namespace Jalnora.Udm.Framework.References
{
	/// <summary>
	/// Link types of references beside LinkType's (066: a process diagram refers to the translation
	/// message of a text it shows). Plain int constants, as LinkType's.
	/// </summary>
	public static class EntityReferenceKind
	{
		/// <summary>
		/// An entity refers to another through a property value.
		/// </summary>
		public const int OnValue = 6;
	}
}
