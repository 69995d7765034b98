/*
 * Answers, for an entity type Guid and a Mode, whether it must be transferred.
 */
using System;
using Jalnora.Common;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IHistoryOperationResolver
	{
		bool MustBeTransfered(Guid type, Mode mode);
	}
}
