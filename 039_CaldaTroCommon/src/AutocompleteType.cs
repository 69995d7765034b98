namespace CaldaTro.Common
{
	/// <summary>
	/// Values of the "EditAutocomplete" property.
	/// </summary>
	public enum AutocompleteType
	{
		Browser
	}
}
