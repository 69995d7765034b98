/*
 * Describes one action in a revision: the affected key and Guid, its name, type and description,
 * the user, the Mode, and the timestamp.
 */
using System;
using Jalnora.Common;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IRevisionAction
	{
		Guid Guid { get; }
		EntityKey Key { get; }
		string Name { get; }
		string Type { get; }
		string Description { get; }
		string UserName { get; }
		Mode Operation { get; }
		DateTime Timestamp { get; }
	}
}
