/*
 * Event arguments that carry a KBModel. The base is built from the model's KB, and Key is read
 * from the model. The cancel variant adds a flag and a message, which starts empty rather than
 * null, for handlers to set through ICancelEventArgs.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Events;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
	public class KBModelEventArgs : KBEventArgs
	{
		private readonly KBModel m_KBModel;

		/// <summary>
		/// kbModel must not be null, because its KB is read for the base constructor before this
		/// body runs.
		/// </summary>
		public KBModelEventArgs(KBModel kbModel)
			: base(kbModel.KB)
		{
			m_KBModel = kbModel;
		}

		public EntityKey Key
		{
			get { return m_KBModel.Key; }
		}

		public KBModel KBModel
		{
			get { return m_KBModel; }
		}
	}

	public class KBModelCancelEventArgs : KBModelEventArgs, ICancelEventArgs
	{
		private bool m_Cancel;
		private string m_CancelMessage = string.Empty;

		public KBModelCancelEventArgs(KBModel kbModel)
			: base(kbModel)
		{ }

		public KBModelCancelEventArgs(KBModel kbModel, bool cancel)
			: this(kbModel)
		{
			Cancel = cancel;
		}

		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}

		public string CancelMessage
		{
			get { return m_CancelMessage; }
			set { m_CancelMessage = value; }
		}
	}
}
