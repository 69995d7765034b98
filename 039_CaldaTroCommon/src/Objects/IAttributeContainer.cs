using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// An object made of attributes (a table, a data view), listed in their structure order.
	/// </summary>
	public interface IAttributeContainer
	{
		List<IKBObject> GetAttributes();
	}
}
