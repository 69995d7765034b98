namespace CaldaTro.Resolvers
{
	/// <summary>
	/// InputType, numbered as HTMLATT.InputType_Enum (Values 0, Descriptions 1); ConditionValues is Values.
	/// </summary>
	internal enum InputTypeGX
	{
		ConditionValues = 0,
	}
}
