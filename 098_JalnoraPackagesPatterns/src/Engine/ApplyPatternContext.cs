using System;
using System.Collections.Generic;

namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// Data kept while patterns are applied: a pattern keeps what it has read once (e.g. all its
	/// instances) in the Bag under its own key. While a context is open it is Current (per
	/// thread); disposing it closes it and brings back the one that was open before.
	/// </summary>
	public sealed class ApplyPatternContext : IDisposable
	{
		[ThreadStatic]
		private static ApplyPatternContext ms_Current;

		private readonly ApplyPatternContext m_Previous;
		private readonly Dictionary<string, object> m_Bag = new Dictionary<string, object>();

		public ApplyPatternContext()
		{
			m_Previous = ms_Current;
			ms_Current = this;
		}

		/// <summary>
		/// The open context, or null when none is open (then nothing is kept between calls).
		/// </summary>
		public static ApplyPatternContext Current
		{
			get { return ms_Current; }
		}

		public IDictionary<string, object> Bag
		{
			get { return m_Bag; }
		}

		public void Dispose()
		{
			if (ms_Current == this)
			{
				ms_Current = m_Previous;
			}
		}
	}
}
