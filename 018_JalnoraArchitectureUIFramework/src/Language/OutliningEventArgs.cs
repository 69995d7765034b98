/*
 * Event data that carries a single IOutliningInfo, set by the constructor and exposed read-only.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class OutliningEventArgs : EventArgs
	{
		private IOutliningInfo m_OutliningInfo;

		public OutliningEventArgs(IOutliningInfo outliningInfo)
		{
			m_OutliningInfo = outliningInfo;
		}

		public IOutliningInfo OutliningInfo
		{
			get
			{
				return m_OutliningInfo;
			}
		}
	}
}
