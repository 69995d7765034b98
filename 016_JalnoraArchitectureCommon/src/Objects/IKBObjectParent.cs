/*
 * Adds to IKBObject a read-only sequence of the KBObject instances it holds.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBObjectParent : IKBObject, IPropertyBag
	{
		IEnumerable<KBObject> Objects {get;}
	}
}
