/*
 * Turns resource names used by menu definitions into System.Drawing images, strings and Guids, and
 * also supplies a default Guid.
 */
using System;
using System.Drawing;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IMenuResolver
	{
		Image GetImage(Guid g, string resourceName, int stripId);
		string GetString(string resourceName);
		Guid GetGuid(string guid);
		Guid GetDefaultGuid();
	}
}
