namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Kind of member (property, event, method ...) that a type lookup asks for; None and All ask
	/// for every kind. The upper-case names are the older spellings of the same values.
	/// </summary>
	public enum PEMType
	{
		None = 0,
		NONE = None,
		Unknown = None,
		Undefined = None,
		Property = 1,
		PROPERTY = Property,
		Properties = Property,
		DATA = Property,
		Event = 2,
		EventDef = Event,
		Method = 3,
		METHOD = Method,
		Procedure = Method,
		Constant = 4,
		Parameter = 5,
		Parm = Parameter,
		Attribute = 6,
		Atribute = Attribute,
		ArrayItem = 7,
		/// <summary>Number of distinct kinds above.</summary>
		PEMCount = 8,
		All = 99,
		Any = All,
		Default = All,
	}
}
