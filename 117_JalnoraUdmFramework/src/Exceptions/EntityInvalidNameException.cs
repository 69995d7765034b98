using System;
using System.Runtime.Serialization;

namespace Jalnora.Udm.Framework.Exceptions
{
	/// <summary>
	/// The exception thrown when an entity name is empty, too long, has characters a name can't
	/// hold, or clashes with another entity's name.
	/// </summary>
	[Serializable]
	public class EntityInvalidNameException : UdmException
	{
		public enum Reason
		{
			Unknown,
			Empty,
			MaxLength,
			InvalidChars,
			Duplicated
		}

		public EntityInvalidNameException(string message)
			: this(message, Reason.Unknown)
		{
		}

		public EntityInvalidNameException(string message, Reason reason)
			: base(message)
		{
			InvalidNameReason = reason;
		}

		protected EntityInvalidNameException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			InvalidNameReason = (Reason)info.GetInt32("InvalidNameReason");
		}

		public Reason InvalidNameReason { get; private set; }

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("InvalidNameReason", (int)InvalidNameReason);
		}
	}
}
