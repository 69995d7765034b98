namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Default values the object resolvers give: UMPV (use the model's/environment's property value, as
	/// the values lists name it) and ALL (the refresh trigger's "Always").
	/// </summary>
	internal static class PropertyDefaults
	{
		public const string UMPV = "UMPV";
		public const string ALL = "ALL";
	}
}
