namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Values of the context property UserMode (an Int32 whose CONTEXT default is 1). 0 is the full
	/// designer, where the separate font parts and internal names apply; 1 is the standard web
	/// designer (the default), where the combined settings apply. The other designers have their
	/// own values.
	/// </summary>
	internal static class UserMode
	{
		public const int Full = 0;
		public const int Beginner = Full;
		public const int Advanced = Full;
		public const int Web = 1;
		public const int Light = Web;
		public const int Basic = Web;
		public const int Experimental = Web;
		public const int Layout = 2;
		public const int Naming = 3;
		public const int Language = 4;
		public const int Extended = 5;
	}
}
