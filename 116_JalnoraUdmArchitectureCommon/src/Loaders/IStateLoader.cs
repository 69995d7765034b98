/*
 * Read contract for IState objects: one lookup by StateKey, a sequence by KB string, and a KB plus
 * root-operation flag query with its bool check.
 */
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
namespace Jalnora.Udm.Architecture.Common.Loaders
{
	public interface IStateLoader
	{
		IState Get(StateKey stateKey);
		IEnumerable<IState> GetByKB(string kB);
		IEnumerable<IState> GetByKB_IsRootOperation(string kB, bool isRootOperation);
		bool HasRowsKB_IsRootOperation(string kB, bool isRootOperation);
	}
}
