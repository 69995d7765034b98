/*
 * Identifies an extension manager by Guid and name, and lists its extensions as descriptors or as
 * one feed string.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IExtensionManager
	{
		Guid Id { get; }
		string Name { get; }
		IEnumerable<ExtensionDescriptor> GetExtensions();

		string GetExtensionsFeed();
	}
}
