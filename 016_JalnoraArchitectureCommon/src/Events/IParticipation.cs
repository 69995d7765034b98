using System;

namespace Jalnora.Architecture.Common.Events
{
	/// <summary>
	/// A participation in an events service that ends when disposed (see
	/// <see cref="EventsService.ScopedParticipation"/>).
	/// </summary>
	public interface IParticipation : IDisposable
	{
	}
}
