using System;

namespace Jalnora.Udm.Framework.Exceptions
{
	/// <summary>
	/// Thrown when an entity cannot be changed because another user holds its lock.
	/// </summary>
	[Serializable]
	public class EntityLockedException : UdmException
	{
		public EntityLockedException(string message)
			: base(message)
		{
		}

		public EntityLockedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
