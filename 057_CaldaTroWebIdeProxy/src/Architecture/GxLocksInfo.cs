/*
 * Carries one lock record as settable properties. The parameterless constructor leaves everything
 * at defaults, while the other copies each field from the server's LockInfo and wraps its key in a
 * GxEntityKey.
 */
using System;
using ArchitectureCommon = Jalnora.Architecture.Common;

namespace CaldaTro.WebIdeProxy.Architecture
{
	public class GxLocksInfo
	{
		public GxLocksInfo() { }

		public GxLocksInfo(ArchitectureCommon.Services.TeamDevData.Server.LockInfo obj)
		{
			this.Key = new GxEntityKey(obj.Key);
			this.UserName = obj.UserName;
			this.UserUNCPath = obj.UserUNCPath;
			this.KBObjectName = obj.KBObjectName;
			this.KBObjectTypeName = obj.KBObjectTypeName;
			this.LockTime = obj.LockTime;
		}

		public string UserName { get; set; }
		public string UserUNCPath { get; set; }
		public string KBObjectName { get; set; }
		public string KBObjectTypeName { get; set; }
		public DateTime LockTime { get; set; }
		public GxEntityKey Key { get; set; }
	}
}
