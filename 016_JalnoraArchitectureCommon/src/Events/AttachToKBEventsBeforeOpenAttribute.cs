using System;

namespace Jalnora.Architecture.Common.Events
{
	/// <summary>
	/// Marks a package or service that subscribes to the knowledge base events before the
	/// knowledge base is opened, instead of after.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class AttachToKBEventsBeforeOpenAttribute : Attribute
	{
	}
}
