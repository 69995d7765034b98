// Stand-in for Microsoft.Practices.CompositeUI.Commands.CommandAdapterMapService: the map of the
// invoker types (tools, buttons) to the adapter types that wire their events to commands, as the
// IDE's command manager calls it.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Commands
{
	public class CommandAdapterMapService
	{
		private readonly Dictionary<Type, Type> m_Adapters = new Dictionary<Type, Type>();

		/// <summary>
		/// Invokers of the type (or of a type derived from it) are wired through the adapter type;
		/// a later registration for the same invoker type replaces the earlier one.
		/// </summary>
		public void Register(Type invokerType, Type adapterType)
		{
			if (invokerType == null)
				throw new ArgumentNullException(nameof(invokerType));
			if (adapterType == null)
				throw new ArgumentNullException(nameof(adapterType));

			m_Adapters[invokerType] = adapterType;
		}
	}
}
