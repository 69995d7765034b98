/*
 * Property grid editor that edits a value as a folder path through a modal folder browser owned by
 * the main window. It returns the chosen path on OK. It returns the incoming value unchanged on
 * cancel, on a null provider, or when no Windows Forms editor service is offered.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework;

namespace Jalnora.Architecture.UI.Framework.TypeEditors
{
	public class DirectoryUITypeEditor : UITypeEditor
	{
		private FolderBrowserDialog m_dialog;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService svc = (IWindowsFormsEditorService)
					provider.GetService(typeof(IWindowsFormsEditorService));

				if (svc == null)
					return value;

				// The dialog is created on the first edit and reused, so later edits with the same
				// editor instance start at the last selected folder.
				if (m_dialog == null)
					InitializeDialog();

				// The editor service is only checked for presence; the dialog is shown directly
				// with ShowDialog.
				if (m_dialog.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
					value = m_dialog.SelectedPath;
			}
			return value;
		}

		private void InitializeDialog()
		{
			m_dialog = new FolderBrowserDialog();
			m_dialog.ShowNewFolderButton = true;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}
	}
}
