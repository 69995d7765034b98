using System;

namespace Jalnora.Common.Events
{
	/// <summary>
	/// Event arguments that carry one value of the given type.
	/// </summary>
	public class EventArgs<T> : EventArgs
	{
		private readonly T m_Data;

		public EventArgs(T data)
		{
			m_Data = data;
		}

		public T Data
		{
			get { return m_Data; }
		}
	}
}
