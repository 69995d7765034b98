namespace CaldaTro.Resolvers
{
	/// <summary>
	/// InputType, numbered as HTMLATT.InputType_Enum (Values 0, Descriptions 1).
	/// </summary>
	internal enum ATTInputType
	{
		Value = 0,
		Description = 1,
	}
}
