/*
 * Identifies a cloud server manager by Guid and name and lists its servers for a model;
 * RegisterServers takes one.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public interface ICloudServerManager
	{
		Guid Id { get; }
		string Name { get; }
		IEnumerable<CloudServer> GetServers(KBModel model);
	}
}
