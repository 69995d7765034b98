/*
 * Event data pairing the changed pattern instance with the operation that changed it;
 * PatternBasePart.OnInstanceChanged builds and raises it after marking the part modified.
 */
using System;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Packages.Patterns.Objects
{
	public class InstanceChangedEventArgs : EventArgs
	{
		readonly PatternBase m_Instance;
		readonly IOperation m_ChangeOperation;

		public InstanceChangedEventArgs(PatternBase instance, IOperation changeOperation)
		{
			m_Instance = instance;
			m_ChangeOperation = changeOperation;
		}

		public PatternBase Instance { get { return m_Instance; } }
		public IOperation ChangeOperation { get { return m_ChangeOperation; } }
	}
}
