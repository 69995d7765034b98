/*
 * Pairs a server id with display text. ToString returns the text, while CompareTo orders items by
 * id using culture-sensitive string comparison.
 */
using System;

namespace Jalnora.Udm.Architecture.Common
{
	public class ServerItem : IComparable
	{
		public string ServerID;
		public string ServerDesc;

		public ServerItem(string serverId, string serverDesc)
		{
			ServerID = serverId;
			ServerDesc = serverDesc;
		}
		public override string ToString()
		{
			return ServerDesc;
		}
		public int CompareTo(Object obj)
		{
			// The cast has no type check, so an argument of another type throws
			// InvalidCastException.
			ServerItem that = (ServerItem) obj;
			return this.ServerID.CompareTo(that.ServerID);
		}
	}
}
