/*
 * Presents one output target through both IOutputTarget and IOutputTargetEx, while callers may
 * register any number of output ids that all resolve to the same current target. The current
 * target is held in m_Target and earlier ones on m_Stack. PushOutputTarget and PopOutputTarget
 * must be paired to redirect output for a while and then restore it. Every write, section and
 * display call goes to whichever target is current when it is made.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
namespace Jalnora.MsBuild.Common
{
	public class MultiToOneOutputTarget : IMultipleOutputTarget, IOutputTargetEx
	{
		/// <summary>
		/// The constructor leaves the initial target here once. One PopOutputTarget more than
		/// PushOutputTarget empties the stack, and the next pop makes Stack.Pop throw
		/// InvalidOperationException.
		/// </summary>
		private readonly Stack<IOutputTarget> m_Stack = new Stack<IOutputTarget>();
		private readonly IList<string> m_OutputIds = new List<string>();
		private IOutputTarget m_Target;
		private bool m_ValidOuput;
		public event EventHandler<OutputTargetEventArgs> OutputAdded;
		public IEnumerable<string> OutputIds
		{
			get
			{
				return m_OutputIds;
			}
		}
		/// <summary>
		/// m_Target is assigned before the push, so the pushed value is this same target: after
		/// construction both the current target and the stack bottom are target.
		/// </summary>
		public MultiToOneOutputTarget(IOutputTarget target)
		{
			m_Target = target;
			PushOutputTarget(target);
		}
		public void PushOutputTarget(IOutputTarget target)
		{
			m_Stack.Push(m_Target);
			m_Target = target;
			m_ValidOuput = true;
		}
		public void PopOutputTarget()
		{
			m_Target = m_Stack.Pop();
			m_ValidOuput = (m_Stack.Count != 0);
		}
		#region IMultipleOutputTarget Members
		public bool AddOutput(string outputId)
		{
			lock (m_OutputIds)
			{
				// Ids are appended as given, so duplicates are kept, and the method always returns
				// true.
				m_OutputIds.Add(outputId);
				// The delegate is copied to a local before the null test, so a handler removed on
				// another thread between the test and the call cannot cause a
				// NullReferenceException.
				EventHandler<OutputTargetEventArgs> oldOutput = OutputAdded;
				if (oldOutput != null)
				{
					oldOutput(this, new OutputTargetEventArgs(outputId, this));
				}
				return true;
			}
		}
		/// <summary>
		/// The id is ignored, so any id, registered or not, yields the current target.
		/// </summary>
		public IOutputTarget GetOutput(string outputId)
		{
			return m_Target;
		}
		#endregion
		#region IOutputTarget Members
		void IOutputTarget.StartSection(string sectionName)
		{
			m_Target.StartSection(sectionName);
		}
		void IOutputTarget.StartSection(string sectionId, string sectionName)
		{
			m_Target.StartSection(sectionId, sectionName);
		}
		void IOutputTarget.StartSection(string sectionName, bool reuseSection)
		{
			m_Target.StartSection(sectionName, reuseSection);
		}
		void IOutputTarget.StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			m_Target.StartSection(sectionId, sectionName, reuseSection);
		}
		void IOutputTarget.EndSection(string sectionName, bool success)
		{
			m_Target.EndSection(sectionName, success);
		}
		void IOutputTarget.EndSection(string sectionId, string sectionName, bool success)
		{
			m_Target.EndSection(sectionId, sectionName, success);
		}
		void IOutputTarget.Clear()
		{
			m_Target.Clear();
		}
		void IOutputTarget.Add(OutputError value)
		{
			m_Target.Add(value);
		}
		void IOutputTarget.AddText(string value)
		{
			m_Target.AddText(value);
		}
		void IOutputTarget.AddLine(string value)
		{
			m_Target.AddLine(value);
		}
		void IOutputTarget.AddWarningLine(string value)
		{
			m_Target.AddWarningLine(value);
		}
		void IOutputTarget.AddErrorLine(string value)
		{
			m_Target.AddErrorLine(value);
		}
		void IOutputTarget.AddAll(IOutputMessages output, bool textOnly)
		{
			m_Target.AddAll(output, textOnly);
		}
		void IOutputTarget.Show()
		{
			m_Target.Show();
		}
		#endregion
		#region IOutputTargetEx Members
		/// <summary>
		/// The section-aware calls hand the current target to the matching OutputTargetExtended
		/// helper rather than calling it directly.
		/// </summary>
		void IOutputTargetEx.Add(string sectionName, OutputError value)
		{
			OutputTargetExtended.Add(m_Target, sectionName, value);
		}
		void IOutputTargetEx.AddText(string sectionName, string value)
		{
			OutputTargetExtended.AddText(m_Target, sectionName, value);
		}
		void IOutputTargetEx.AddLine(string sectionName, string value)
		{
			OutputTargetExtended.AddLine(m_Target, sectionName, value);
		}
		void IOutputTargetEx.AddWarningLine(string sectionName, string value)
		{
			OutputTargetExtended.AddWarningLine(m_Target, sectionName, value);
		}
		void IOutputTargetEx.AddErrorLine(string sectionName, string value)
		{
			OutputTargetExtended.AddErrorLine(m_Target, sectionName, value);
		}
		void IOutputTargetEx.AddAll(string sectionName, IOutputMessages output, bool textOnly)
		{
			OutputTargetExtended.AddAll(m_Target, sectionName, output, textOnly);
		}
		#endregion
	}
}
