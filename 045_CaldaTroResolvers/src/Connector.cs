namespace CaldaTro.Resolvers
{
	/// <summary>
	/// An external object's kind (ExoType, and ExoTypeRef on its items) as the parameter, method and
	/// property resolvers compare it. The numbers are those of EXOExoTypeResolver's values: 0 native
	/// object (the .NET/C# classes), 2 WSDL, 4 Java session bean; Web2 takes the next free number.
	/// </summary>
	internal enum Connector
	{
		DNET = 0,
		CSharp = DNET,
		WSDL = 2,
		EJB = 4,
		Web2 = 6,
	}
}
