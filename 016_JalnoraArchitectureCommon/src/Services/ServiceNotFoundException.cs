/*
 * Raised when a service lookup fails. It keeps the requested service's id or type name and builds
 * its message from that value. Serialization stores the value under "Id", and the serialization
 * constructor reads it back under the same name, so the two must stay in step.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	[Serializable]
	public class ServiceNotFoundException : GxException
	{
		private string m_ServiceId;

		public ServiceNotFoundException(Guid serviceId)
		{
			this.m_ServiceId = serviceId.ToString();
		}

		public ServiceNotFoundException(Type serviceType)
		{
			this.m_ServiceId = serviceType.Name;
		}

		public ServiceNotFoundException(
			SerializationInfo info,
			StreamingContext context) : base(info, context)
		{
			this.m_ServiceId = (string)info.GetValue("Id", typeof(string));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Id", m_ServiceId);
			base.GetObjectData(info, context);
		}

		public override string Message
		{
			get { return Messages.FormatServiceNotFound(m_ServiceId); }
		}
	}
}
