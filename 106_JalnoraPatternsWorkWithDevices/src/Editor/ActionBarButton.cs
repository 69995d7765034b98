/*
 * A WinForms button that stands for one action item in a layout. LoadItem stores the element in
 * Tag, which ActionItem reads back, and sets the button text from the caption. If the caption is
 * empty, it uses the control name in italics instead. The text is passed through the knowledge
 * base's translation cache. The constructor sizes the button to its content within DPI-scaled
 * height limits.
 */
using System;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Core.SD;
using System.Windows.Forms;
using System.Drawing;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Common.Helpers.GDI;



namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class ActionBarButton : Button, ILayoutControl, ILayoutCustomProperties
    {
        public ActionBarButton()
            : base()
        {
            BackColor = SystemColors.ButtonFace;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // A zero width leaves width unbounded, so only height is clamped, between 22 and 30
            // pixels before scaling.
            MaximumSize = new Size(0, ScreenDPI.ScaleHeight(30));
            MinimumSize = new Size(0, ScreenDPI.ScaleHeight(22));
        }

        #region ILayoutControl Members

        public PatternInstanceElement ActionItem
        {
            get { return Tag as PatternInstanceElement; }
        }

        public string CellChildName
        {
            // No cell child and no custom attribute source, so both return null.
            get { return null; }
        }

        public void Initialize(PatternInstanceElement elem)
        {
        }

        public string CustomAttributeFromValue
        {
            get { return null; }
        }

        public void LoadItem(PatternInstanceElement actionItem)
        {
            Tag = actionItem;
            string caption = actionItem.Attributes.GetPropertyValueString("caption");
            if (string.IsNullOrEmpty(caption))
            {
                caption = actionItem.Attributes.GetPropertyValueString("controlName");
                // Italics mark a fallback caption. The regular-style branch restores normal text
                // when a later load brings a real caption.
                Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Italic); 
            }
            else if (Font.Italic)
                Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);

            // When no translation is found, the untranslated caption is kept.
            caption = TranslationCache.GetTranslationFor(actionItem.Instance.KB, caption) ?? caption;
            if (!caption.Equals(Text))
                Text = caption;            
        }

		public bool OnControlAdding(KBObject obj)
		{
			// Accepts every object.
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}

		#endregion

        #region ILayoutCustomProperties Members

        public object Properties
        {
            // Builds a new ControlProperties on each read, labelled with the ButtonType resource
            // string.
            get { return new ControlProperties(Jalnora.Patterns.WorkWithDevices.Resources.Strings.ButtonType, this); }
        }

        #endregion
    }
}
