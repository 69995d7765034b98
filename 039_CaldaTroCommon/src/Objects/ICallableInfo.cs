using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// An object that can be called: its call signatures and the objects they depend on.
	/// </summary>
	public interface ICallableInfo
	{
		IEnumerable<Signature> GetSignatures();
		IEnumerable<EntityKey> GetSignatureDependencies();
	}
}
