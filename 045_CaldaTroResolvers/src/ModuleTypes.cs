namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Module types of a work panel's module property; values in declaration order.
	/// </summary>
	internal enum ModuleTypes
	{
		Generator,
	}
}
