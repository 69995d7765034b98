using System;
using System.Runtime.Serialization;

using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Framework.Exceptions
{
	/// <summary>
	/// The exception thrown when the entity store refuses an operation (duplicated guids, data that
	/// can't be read back, header ids that can't be used).
	/// </summary>
	[Serializable]
	public class UdmException : GxException
	{
		public UdmException(string message)
			: base(message)
		{
		}

		public UdmException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected UdmException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
