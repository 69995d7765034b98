using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// An object whose public methods can be called from other objects.
	/// </summary>
	public interface IPublicMethodsInfo
	{
		IEnumerable<Signature> GetPublicMethods();
		IEnumerable<EntityKey> GetPublicMethodDependencies();
	}
}
