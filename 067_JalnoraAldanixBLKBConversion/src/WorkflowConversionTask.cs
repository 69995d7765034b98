/*
 * Plain property holders implementing the conversion task and step interfaces, plus a progress
 * listener that accepts step notifications and ignores them.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.BL.KBConversion.Resources;

namespace Jalnora.Aldanix.BL.KBConversion
{
	// -----
	class WorkflowConversionTask : IKBConversionTask
	{
		int m_ID;
		string m_Description;

		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
	}

	// -----
	class WorkflowConversionStep : IKBConversionStep
	{
		int m_ID;
		int m_Total;
		/// <summary>
		/// Current and Total are set independently; no range between them is enforced here.
		/// </summary>
		int m_Current;
		KBConversionTaskState m_State;
		/// <summary>
		/// Only stored here; nothing in these classes reads it to stop work.
		/// </summary>
		bool m_Cancel;

		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		
		public int Total
		{
			get { return m_Total; }
			set { m_Total = value; }
		}
		
		public int Current
		{
			get { return m_Current; }
			set { m_Current = value; }
		}

		public KBConversionTaskState State
		{
			get { return m_State; }
			set { m_State = value; }
		}

		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}
	}

	// -----
	public class WorkflowConversionProgressListener : IKBConversionProgressListener
	{
		/// <summary>
		/// Empty body: steps reported here are neither logged nor shown.
		/// </summary>
		public void NotifyStep(IKBConversionStep step)
		{
		}
	}
}
