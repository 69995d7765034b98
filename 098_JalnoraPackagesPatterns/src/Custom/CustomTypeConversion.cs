namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// What a custom type value is converted from or to: storage, import/export, the user interface, ...
	/// </summary>
	public enum CustomTypeConversion
	{
		Storage,
		ImportExport,
		UserInterface,
		ComboBox,
		Xml,
		Serializer,
		Code,
		Custom,
		Declaration,
		Instance,
		Mapping,
		Specification,
		AsSource,
		AsExtendedSource
	}
}
