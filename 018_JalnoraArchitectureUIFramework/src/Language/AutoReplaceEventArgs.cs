/*
 * Carries a find-and-replace pair as event data; FindText returns the first constructor argument
 * and ReplaceWith the second, and neither can be changed afterwards.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class AutoReplaceEventArgs : EventArgs
	{
		private string m_Value;
		private string m_ReplaceWith;
		public AutoReplaceEventArgs(string value, string replaceWith)
		{
			m_Value = value;
			m_ReplaceWith = replaceWith;
		}
		public string FindText
		{
			get
			{
				return m_Value;
			}
		}
		public string ReplaceWith
		{
			get
			{
				return m_ReplaceWith;
			}
		}
	}
}
