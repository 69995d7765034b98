namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The kinds of external object member the property resolvers test ExoTypeRef against; values in
	/// declaration order.
	/// </summary>
	internal enum ExternalObjectTypes
	{
		Method,
		Constructor,
	}
}
