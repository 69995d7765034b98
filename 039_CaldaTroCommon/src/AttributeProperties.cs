namespace CaldaTro.Common
{
	/// <summary>
	/// Names of attribute (and variable) properties.
	/// </summary>
	public static class AttributeProperties
	{
		public const string ATTCUSTOMTYPE = "ATTCUSTOMTYPE";
		public const string IDEnumDefinedValues = "IDEnumDefinedValues";
	}
}
