/*
 * Hands out a facade of a caller-chosen reference type for a model; Support tests a facade Guid.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IModelFacadeProvider
	{
		TFacade Get<TFacade>(KBModel model) where TFacade : class;

		Guid Id { get; }
		bool Support(Guid facade);
	}
}
