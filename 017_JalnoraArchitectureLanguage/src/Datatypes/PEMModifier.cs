namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Which members of a type a lookup wants: static or instance members, members that can be
	/// assigned, public ones, or those defined inside or outside the model.
	/// </summary>
	public enum PEMModifier
	{
		None = 0,
		NONE = None,
		Unknown = None,
		Static = 1,
		STATIC = Static,
		StaticMember = Static,
		InstanceMember = 2,
		Write = 3,
		Assignment = Write,
		Public = 4,
		Private = 5,
		INTERNAL = 6,
		EXTERNAL = 7,
		CustomEvent = 8,
		All = 99,
	}
}
