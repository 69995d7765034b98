/*
 * Diagram text that stores the text it is given as a key and shows a translation of it when a
 * knowledge base is available. It creates an inline editor hosting a TextBoxControl, at least 50
 * by 20 units, and hides itself while being edited. TextBoxControl reads its flags to decide which
 * of Return, Ctrl+Return and Tab are typed into the editor, and whether the editor grows with its
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Forms.Tips;
using Jalnora.Architecture.UI.Framework.Environments;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects.Translations;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable]
	public class TextShape : GoText
	{
        private string m_TextKey;

        private ITextShapeBoundsController m_BoundsController;

        /// <summary>
        /// Starts true, and nothing in this class changes it.
        /// </summary>
        private bool m_Translated = true;

        private bool m_AllowsReturnOnEdit;
        private bool m_AllowsCtrlReturnOnEdit;
        private bool m_AllowsTabOnEdit;
        private bool m_AutoResizesOnEdit;

        public ITextShapeBoundsController BoundsController { get { return m_BoundsController; } set { m_BoundsController = value; } }
        public bool AllowsReturnOnEdit { get { return m_AllowsReturnOnEdit; } set { m_AllowsReturnOnEdit = value; } }
        public bool AllowsCtrlReturnOnEdit { get { return m_AllowsCtrlReturnOnEdit; } set { m_AllowsCtrlReturnOnEdit = value; } }
        public bool AllowsTabOnEdit { get { return m_AllowsTabOnEdit; } set { m_AllowsTabOnEdit = value; } }
        public bool AutoResizesOnEdit { get { return m_AutoResizesOnEdit; } set { m_AutoResizesOnEdit = value; } }

		public string TextKey { get { return m_TextKey; } }
        public override string Text
		{
            get { return base.Text; }
			set
			{
                m_TextKey = value;

                // With a knowledge base available, the shown text is the cached translation for
                // the current one, or the key itself when the lookup returns null.
                if(m_Translated && UIServices.IsKBAvailable)
                    base.Text = TranslationCache.GetTranslationFor(UIServices.KB.CurrentKB, value) ?? value;

                else
    				base.Text = value;
			}
		}

        /// <summary>
        /// Reassign current text so it gets translated
        /// </summary>
        public void RefreshText()
        {
            // Sets the stored key again so the setter recomputes the shown translation.
            Text = m_TextKey;
        }

        public override GoControl CreateEditor(GoView view)
		{
			DesignerInlineEditor editorControl = new DesignerInlineEditor();
			RectangleF bounds = this.Bounds;
            // arbitrary minimun 
			if(bounds.Width < 50) bounds.Width = 50;
			if(bounds.Height < 20) bounds.Height = 20;
			editorControl.Bounds = bounds;
            editorControl.ControlType = typeof(TextBoxControl);

			return editorControl;
		}

		public override void DoBeginEdit(GoView view)
		{
			// The shape is hidden while the editor is open and shown again after the edit ends.
			this.Visible = false;
			base.DoBeginEdit(view);
		}

		public override void DoEndEdit(GoView view)
		{
			base.DoEndEdit(view);
			this.Visible = true;
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			TextShape copy = (TextShape)base.CopyObject (env);
            // The copy's bounds controller is looked up in the copy dictionary so that it refers
            // to the copied controller.
            copy.m_BoundsController = (ITextShapeBoundsController) env[m_BoundsController];
			return copy;
		}
	}
}
