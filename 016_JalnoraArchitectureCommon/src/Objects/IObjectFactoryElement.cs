/*
 * Pairs a Guid identifier with a Create method that returns a plain object.
 */
using System;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IObjectFactoryElement
	{
		Guid Id { get; }
		object Create ();
	}
}
