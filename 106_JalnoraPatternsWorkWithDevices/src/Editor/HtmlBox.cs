using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;
using System.ComponentModel;
using CaldaTro.Common.Types;
using Jalnora.Common.Exceptions;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UIPanels;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Designers;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Framework.UndoRedo;
using Jalnora.Common.Controls;
using CaldaTro.Common.Parts.SDPanel;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Structure.IO;
using Jalnora.Patterns.SmartDevices.UI.WorkWith;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWithDevices.Editor.Dialogs.PatternWizards;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.Transactions;
using Jalnora.Packages.Patterns.UIFramework.WizardObjectHelpers;
using Jalnora.Patterns.WorkWithDevices.Editor.Dialogs;
using Jalnora.Patterns.WorkWithDevices.Editor.Dialogs.PatternWizards.Pages;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Common.Framework.FastDataTransfer;
using Jalnora.Packages.Patterns.UIFramework;
using Jalnora.Architecture.Language.Conflicts;
using CaldaTro.Common.Layout;
using CaldaTro.Common.Handlers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Structure.DesignPatterns;
using Jalnora.Architecture.Language.Debug;
using Jalnora.Common.Association;
using Jalnora.Architecture.Language.Execution;
using Jalnora.Architecture.Language.Services;
using CaldaTro.Common.Entities;
using Jalnora.Common.Structure.DependencySorter;
using Jalnora.Architecture.Language.Compilation;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Language.Indexer;
using System.Runtime.CompilerServices;
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    [System.ComponentModel.Designer(typeof(TableChildControlDesigner))]
    public class HtmlBox : UserControl, ILayoutControl
    {
        /// <summary>
        /// The only child control; because the box is AutoSize, its size follows the label text.
        /// </summary>
        private Label m_Label;
        /// <summary>
        /// Nothing in this class sets it back to MultiForm.Html once LoadItem has chosen
        /// MultiForm.Layout.
        /// </summary>
        private IMultiFormHandler m_Handler;

        public HtmlBox()
        {
            m_Label = new Label() { AutoSize = true, Text = "<A Html Container>" };
            m_Handler = CaldaTro.Common.Parts.WebForm.MultiForm.Html;
            Controls.Add(m_Label);
            AutoSize = true;
        }

        public IMultiFormHandler Handler
        {
            get { return m_Handler; }
        }

        #region ILayoutControl Members

        /// <summary>
        /// Matches the "html" element name that LayoutFactory creates.
        /// </summary>
        public string CellChildName
        {
            get { return "html"; }
        }

        /// <summary>
        /// Null means this child adds no custom attribute value, unlike WebUserControlBox, which
        /// supplies its type id.
        /// </summary>
        public string CustomAttributeFromValue
        {
            get { return null; }
        }

        /// <summary>
        /// All per-element setup happens in LoadItem instead.
        /// </summary>
        public void Initialize(Packages.Patterns.Objects.PatternInstanceElement elem) { }

        public void LoadItem(PatternInstanceElement item)
        {
            // Keeping the element in Tag lets code holding only the control get back to the
            // element it shows.
            Tag = item;

            if (LayoutReferenceHelper.IsWebLayoutElement(item))
            {
                m_Handler = CaldaTro.Common.Parts.WebForm.MultiForm.Layout;
            }

            m_Label.Text = GetText(item);
        }

        /// <summary>
        /// For example, formType "Layout" and controlName "Main" yield "&lt;Layout: Main&gt;".
        /// </summary>
        public static string GetText(PatternInstanceElement item)
        {
            string type = item.Attributes.GetPropertyValue<string>("formType");
            string name = item.Attributes.GetPropertyValueString("controlName");
            return string.Format("<{0}: {1}>", type, name);
        }

        /// <summary>
        /// Every object is accepted.
        /// </summary>
        public bool OnControlAdding(KBObject obj)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// The box ignores parent colour changes.
        /// </summary>
        public void OnParentBackColorChanged(Color color) { }
    }
}
