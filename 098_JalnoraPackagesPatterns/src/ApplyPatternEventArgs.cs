/*
 * Event data holding the settings and results of a pattern application, both set once in the
 * constructor and exposed read-only.
 */
using System;
using Jalnora.Packages.Patterns.Engine;

namespace Jalnora.Packages.Patterns
{
	public class ApplyPatternEventArgs : EventArgs
	{
		readonly ApplySettings m_Settings;
		readonly ApplyResults m_Results;

		public ApplyPatternEventArgs(ApplySettings settings, ApplyResults results)
		{
			m_Settings = settings;
			m_Results = results;
		}

		public ApplySettings Settings { get { return m_Settings; } }
		public ApplyResults Results { get { return m_Results; } }
	}
}
