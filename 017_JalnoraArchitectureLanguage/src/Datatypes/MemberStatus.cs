namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// State of a member definition: a normal member, or one that is kept only for old sources
	/// (Deprecated) and draws a warning where it is used.
	/// </summary>
	public enum MemberStatus
	{
		None = 0,
		Unknown = None,
		Normal = 1,
		Active = Normal,
		Valid = Normal,
		Default = Normal,
		Public = Normal,
		Implemented = Normal,
		Native = Normal,
		Deprecated = 2,
		New = 3,
		Overridable = 4,
		Final = 5,
	}
}
