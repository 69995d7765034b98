using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Framework.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's knowledge base service (UIServices.KB), which the start registers: it follows the
	/// knowledge base that is opened, created and closed (the knowledge base events) and tells the
	/// packages of the current knowledge base and its design model. It runs the core command that
	/// opens a knowledge base (Commands.Core.OpenKnowledgeBase(uri), CommandKeys.Core.OpenKnowledgeBase).
	/// </summary>
	internal sealed class KBService : AbstractService, IKBService, ICommandTarget
	{
		private KnowledgeBase m_KB;
		private KBModel m_Model;

		public override Guid Id { get { return UIServicesGuid.SKBService; } }

		public KnowledgeBase CurrentKB { get { return m_KB; } }
		public KBModel CurrentModel { get { return m_Model; } }
		public Module DefaultModule { get { return m_Model == null ? null : Module.GetRoot(m_Model); } }
		public KBEnvironment WorkingEnvironment { get { return m_Model == null ? null : m_Model.Environment; } }

		public void CopyModel(KBModel from, KBModel to)
		{
			from.KB.CopyModel(from, to);
		}

		public event KBEventHandler KBCreated;
		public event KBEventHandler CurrentKBChanged;
		public event KBEventHandler KBPropertiesChanged;
		public event ModelEventHandler ModelCreated;
		public event ModelEventHandler CurrentModelChanged;

		/// <summary>
		/// The IDE's knowledge base opened (UIEvents.AfterOpenKB), once it is the current one, for the
		/// packages and tool windows that follow it.
		/// </summary>
		[EventPublication("event://UI/AfterOpenKB")]
		public event EventHandler<KBEventArgs> AfterOpenKB;

		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public void OnKBOpened(object sender, KBEventArgs e)
		{
			SetCurrent(e.KnowledgeBase, e.KnowledgeBase.DesignModel);
			if (AfterOpenKB != null)
				AfterOpenKB(this, e);
		}

		/// <summary>
		/// The current KB's open documents close before it does.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public void OnBeforeCloseKB(object sender, KBEventArgs e)
		{
			if (e.KnowledgeBase == m_KB)
				UIServices.DocumentManager.CloseAll();
		}

		[EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		public void OnAfterCloseKB(object sender, EventArgs e)
		{
			if (sender == m_KB)
				SetCurrent(null, null);
		}

		[EventSubscription("event://KnowledgeBase/AfterCreateKB")]
		public void OnAfterCreateKB(object sender, KBEventArgs e)
		{
			if (KBCreated != null)
				KBCreated(e.KnowledgeBase);
		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBProperties")]
		public void OnAfterSaveKBProperties(object sender, KBEventArgs e)
		{
			if (KBPropertiesChanged != null)
				KBPropertiesChanged(e.KnowledgeBase);
		}

		[EventSubscription("event://KnowledgeBase/CreatingModel")]
		public void OnCreatingModel(object sender, KBModelEventArgs e)
		{
			if (ModelCreated != null)
				ModelCreated(null, e.KBModel);
		}

		/// <summary>
		/// Setting the active version makes another design model current.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		public void OnAfterSetActiveVersion(object sender, KBVersionEventArgs e)
		{
			if (e.KnowledgeBase == m_KB)
				SetCurrent(m_KB, m_KB.DesignModel);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			if (cmdKey != CommandKeys.Core.OpenKnowledgeBase)
				return false;
			status.Enable();
			return true;
		}

		/// <summary>
		/// The KB folder the user picks when the command names none (run from the menu); null when
		/// the choice is cancelled.
		/// </summary>
		internal Func<string> ChooseFolder = () =>
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
		};

		/// <summary>
		/// Opens the knowledge base of the folder the command's uri names (the folder of its
		/// knowledgebase.connection) in place of the current one; once opened it is the current one.
		/// With no uri (the menu's command) the user picks the folder, and a folder that can't be
		/// opened is reported to the user.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			if (cmdKey != CommandKeys.Core.OpenKnowledgeBase)
				return false;
			if (cmdData.Parameters.Length > 0)
			{
				Open((string)cmdData.Parameters[0]);
				return true;
			}
			string folder = ChooseFolder();
			if (folder == null)
				return true;
			try
			{
				Open(folder);
			}
			catch (Exception ex)
			{
				StandardMessageBox.Error(ex);
			}
			return true;
		}

		private void Open(string folder)
		{
			if (m_KB != null)
				m_KB.Close();
			try
			{
				KnowledgeBase.Open(new KnowledgeBase.OpenOptions(folder));
			}
			catch
			{
				// A KB that failed after its open was announced is closed again (KnowledgeBase.Open closes its
				// connection, not the KB): it is no longer the current one.
				SetCurrent(null, null);
				throw;
			}
		}

		private void SetCurrent(KnowledgeBase kb, KBModel model)
		{
			KnowledgeBase previousKB = m_KB;
			KBModel previousModel = m_Model;
			m_KB = kb;
			m_Model = model;

			if (previousKB != kb && CurrentKBChanged != null)
				CurrentKBChanged(kb);
			if (previousModel != model && CurrentModelChanged != null)
				CurrentModelChanged(previousModel, model);
		}
	}
}
