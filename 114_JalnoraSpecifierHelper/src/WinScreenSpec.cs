/*
 * Produces the Prolog facts for a Windows form. The form class is chosen by generator id, and its
 * grid size, class id and name are asserted directly along with the screen's pixels per inch. The
 * canvas of the matching form definition is then walked depth-first by LinesToSpec, which numbers
 * elements, links each wrapper to its parent, and yields lit lines lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Common.Store;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Threading;

using System.Runtime.InteropServices;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;

namespace Jalnora.Specifier.Helper
{
    internal class WinScreenSpec : ToProlog.BaseScreenSpec
    {
        private CaldaTro.Common.Parts.WinFormPart m_WinForm;
        private int m_GeneratorId;
        /// <summary>
        /// Screen DPI cached for the process; an empty point means it has not been measured yet.
        /// </summary>
        private static Point _PixelsPerInch = new Point();

        [DllImport("user32")]
        internal static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("User32.dll")]
        internal static extern int ReleaseDC(IntPtr hwnd, IntPtr dc);

        private const int FORM_CLASS_GRAPHIC_ID = 1;
        private const int FORM_CLASS_TEXT_ID = 2;
        private const string FORM_CLASS_GRAPHIC_NAME = "Graphic";
        private const string FORM_CLASS_TEXT_NAME = "Text";

        public WinScreenSpec(WinFormPart part, int generatorId)
            : base()
        {
            m_WinForm = part;
            m_GeneratorId = generatorId;

        }

        protected override bool Validate(OutputMessages msgs)
        {
            // A missing form part counts as valid.
            return m_WinForm == null || m_WinForm.Validate(msgs);
        }

        /// <summary>
        /// Measures DPI once from the whole-screen device context and rounds it, so DpiX 96.0 gives
        /// 96. The Graphics object is disposed before the DC is released.
        /// </summary>
        static private Point GetPixelsPerInch()
        {
            if (_PixelsPerInch.IsEmpty)
            {
                IntPtr screenDC = GetDC(IntPtr.Zero);
                using (Graphics g = Graphics.FromHdc(screenDC))
                {
                    _PixelsPerInch.X = (int)Math.Round(g.DpiX);
                    _PixelsPerInch.Y = (int)Math.Round(g.DpiY);
                }
                ReleaseDC(IntPtr.Zero, screenDC);
            }
            return _PixelsPerInch;
        }

        protected override IEnumerator<string> GetLines()
        {
            if (m_WinForm == null)
            {
                // With no form part an empty one is created, so the form class, grid and DPI facts
                // are still asserted.
                m_WinForm = KBObjectPart.Create<WinFormPart>(null);
            }

            FormClass formClass;
            // Generator id 0 selects the default form class.
            if (m_GeneratorId == 0)
                formClass = FormClassManager.GetDefault(m_WinForm);
            else
                formClass = FormClassManager.GetFormClass(m_GeneratorId, m_WinForm);

            Global.Prolog.Assert(AssertLines.popup_offset_i(0, 0));

            // Text form classes get the text grid and class id 2; every other form type gets the
            // window grid and class id 1.
            if (formClass.Type == FormType.Text)
            {
                Global.Prolog.Assert(AssertLines.grid_i(FormClass.TextGridSize.Width, FormClass.TextGridSize.Height));
                Global.Prolog.Assert(AssertLines.form_class_i(FORM_CLASS_TEXT_ID, FORM_CLASS_TEXT_NAME));
            }
            else  // Winform or Webform
            {
                Global.Prolog.Assert(AssertLines.grid_i(FormClass.WinGridSize.Width, FormClass.WinGridSize.Height));
                Global.Prolog.Assert(AssertLines.form_class_i(FORM_CLASS_GRAPHIC_ID, FORM_CLASS_GRAPHIC_NAME));
            }
            Global.Prolog.Assert(AssertLines.ppi_i(GetPixelsPerInch().X, GetPixelsPerInch().Y));

            FormDefinition firstVisit = m_WinForm.MyDocument.GetDefinition(formClass.Id);
            // A form with no definition for this form class yields a null canvas.
            FormElement canvasElem = firstVisit == null ? null : firstVisit.Canvas;

            // The facts above are already asserted, but element facts from AssertBeforeLines and
            // AssertAfterLines appear only as the caller enumerates the returned lines.
            return new LinesToSpec(canvasElem).GetLines();
        }

        #region LinesToSpec
        private class LinesToSpec
        {
            private readonly FormElement m_FormElement;
            private int m_ControlId;

            public LinesToSpec(FormElement formElement)
            {
                m_FormElement = formElement;
                m_ControlId = 1; //0 is the form (as a reference in spec), 1 is the canvas
            }

            /// <summary>
            /// Ids are handed out in pre-order as elements are entered, while each element's lit
            /// line is yielded only after all its descendants' lines. For example, canvas 1 with
            /// children 2 (holding 3) and 4 yields lines for 3, 2, 4, then 1.
            /// </summary>
            private IEnumerable<string> GetLines(IElemSpecWrapper parent, FormElement currentElem, int litContainerId)
            {
                IElemSpecWrapper current = ElemSpecFactory.CreateWrapper(currentElem);

                if (parent != null)
                {
                    // The wrapper is linked to its parent before its id is set or its before-lines
                    // are asserted.
                    current.Parent = parent;
                    parent.AddChild(current);
                }

                current.Id = m_ControlId++;

                current.AssertBeforeLines(current.Id);

                FormContainer container = currentElem as FormContainer;

                if (container != null)
                {
                    // Children receive the nearest enclosing lit container's id: this element's
                    // own id if it is a lit container, otherwise the id passed down from above.
                    int litChildContainerId = current.IsLit_iContainer ? current.Id : litContainerId;

                    foreach (FormElement child in container.Elements)
                    {
                        foreach (string s in GetLines(current, child, litChildContainerId))
                        {
                            yield return s;
                        }
                    }
                }

                if (current.HasLit_i)
                {
                    // The root element, which has no parent, passes 1 as its parent id.
                    yield return current.GetLit_i(current.Id, litContainerId, (parent == null) ? 1 : parent.Id); // Use form's Id when "Parent" = 0
                }

                // After-lines follow the element's own lit line and all facts of its descendants.
                current.AssertAfterLines(current.Id);
            }

            public IEnumerator<string> GetLines()
            {
                // The walk starts at the root with container id 1.
                return GetLines(null, m_FormElement, 1).GetEnumerator();
            }
        }
        #endregion
    }
}
