/*
 * Declares a page descriptor that exposes the names of the properties to edit as strings.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Descriptors
{
	public interface IPageDescriptor
	{
		IEnumerable<string> PropertiesToEdit { get; }
	}
}
