namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Object kinds of the data-store objects.
	/// </summary>
	internal static class DBObjectTypes
	{
		/// <summary>
		/// An external object's ExoType/ExoTypeRef as the resource resolvers compare it: the .NET
		/// native objects are 0 and SOAP (WSDL) 2, as EXOExoTypeResolver lists them; the layout objects
		/// take the next free number.
		/// </summary>
		internal enum DBObjectType
		{
			EXO_CSIL = 0,
			EXO_ObjectCS = EXO_CSIL,
			SOAP = 2,
			EXO_GXLayoutsCS = 6,
		}
	}
}
