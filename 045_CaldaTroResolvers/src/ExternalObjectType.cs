namespace CaldaTro.Resolvers
{
	/// <summary>
	/// An external object's ExoType as EXOExoTypeResolver lists it: 0 native object, 1 stored
	/// procedure, 2 WSDL (SOAP service), 4 Java session bean. NODEJS, which that list does not
	/// name, takes the number it leaves out.
	/// </summary>
	internal enum ExternalObjectType
	{
		DotNet = 0,
		EXOSTOREPROCEDURE = 1,
		SoapService = 2,
		NODEJS = 3,
		J2EE = 4,
	}
}
