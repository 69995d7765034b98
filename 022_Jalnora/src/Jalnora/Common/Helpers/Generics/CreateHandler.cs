using System;

namespace Jalnora.Common.Helpers.Generics
{
	/// <summary>
	/// Description of CreateHandler.
	/// </summary>
	public delegate object CreateHandler (Type type, object[] parms);

	/// <summary>
	/// One factory entry: creates a new instance from the constructor arguments.
	/// </summary>
	interface IFactoryElement
	{
		object New(object []parms);
	}
}
