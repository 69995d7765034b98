/*
 * Declares four members an implementer supplies for selection. SelectPath takes an array of
 * PatternInstanceElement with an index and answers with a bool, so callers can branch on the
 * outcome. ClearSelection and GetSelectedElement reset and read back the current choice, and
 * DragMode switches the implementer into dragging.
 */
using System.Windows.Forms;

using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties.Patterns;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Classes;
using Jalnora.Common.Framework.UI.Selectors;
using Jalnora.Common.Framework.Tools;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Framework.UI;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Selection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Selection;
using Jalnora.Common.Controls.Templating;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Patterns.WorkWithDevices.Editor.Actions;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Packages.Patterns.Helpers;
using Jalnora.Patterns.WorkWithDevices.Editor.Controls;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.UI.Framework.Content;
using CaldaTro.Common.Clipboard;
using Jalnora.Common.Framework.Properties;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Architecture.UI.Framework.UIEventsManagement;
using Jalnora.Architecture.UI.Framework.Refactoring;
using Jalnora.UI.Framework.EnhancedPackaging;
using Jalnora.Architecture.Common.Packaging;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public interface IActionBarSelectionContainer
    {
        /// <summary>
        /// The signature allows a null path or an index outside the array, so each implementer
        /// decides how to handle them.
        /// </summary>
        bool SelectPath(PatternInstanceElement[] path, int index);
        void ClearSelection();
        /// <summary>
        /// The contract leaves open what is returned when nothing is selected.
        /// </summary>
        PatternInstanceElement GetSelectedElement();
		/// <summary>
		/// Takes and returns nothing, so any mode it enters is held by the implementer.
		/// </summary>
		void DragMode();
	}
}
