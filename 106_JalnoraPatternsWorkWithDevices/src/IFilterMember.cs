/*
 * Describes a filter member by the variables it contributes and its conditions as strings.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices
{
	public interface IFilterMember
	{
		IEnumerable<FilterVariable> Variables { get; }

		IEnumerable<string> Conditions { get; }
    }
}
