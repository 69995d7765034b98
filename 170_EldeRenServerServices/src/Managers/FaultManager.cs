using System;
using System.Collections.Generic;
using System.ServiceModel;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Tracing;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// Turns an exception of a service operation into the fault its contract declares (GXServerException), with the
	/// messages the operation wrote to its listener; the listener is detached.
	/// </summary>
	public static class FaultManager
	{
		public static FaultException<GXServerException> Throw(Exception ex)
		{
			return Throw(ex, null);
		}

		public static FaultException<GXServerException> Throw(Exception ex, ServerOutputListener output)
		{
			TraceManager.Error(ex.Message, ex);
			List<ServerMessage> messages = new List<ServerMessage>();
			if (output != null)
			{
				CommonServices.Output.RemoveListener(output);
				messages.AddRange(output.Messages);
			}
			return new FaultException<GXServerException>(new GXServerException(ex, messages), new FaultReason(ex.Message));
		}
	}
}
