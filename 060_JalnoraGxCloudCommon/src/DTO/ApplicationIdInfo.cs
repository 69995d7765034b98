/*
 * Name and GUID pair for one application listed under a deploy target.
 */
using System;

namespace Jalnora.GxCloud.Common.DTO
{
	public class ApplicationIdInfo
	{
		public string Name { get; set; }
		public Guid GUID { get; set; }
	}
}
