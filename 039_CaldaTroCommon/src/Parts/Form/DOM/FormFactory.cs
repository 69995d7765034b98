/*
 * Creates form elements from either an export name or a runtime control type. The export-name map
 * is filled once under a lock. Each name resolves to a control type, which is then handled like a
 * direct request. Every element produced is bound to the parent KB object and tagged with the
 * requested form type.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// Builds form elements for the other classes in this namespace. FormDocument uses it to get
    /// the CTRL_FRAME canvas of each new form.
    /// </summary>
    public class FormFactory
    {
        /// <summary>
        /// Filled on first use by CreateFormElement(string), and read by every later call.
        /// </summary>
        static IDictionary<string, RuntimeControlType> s_MapExpNameToRTtype;

        /// <summary>
        /// Maps an export name to a runtime control type, for example "DataEntry" to CTRL_COMBO,
        /// which then yields an AttributeElement. An unknown name returns null instead of throwing.
        /// </summary>
        public static FormElement CreateFormElement(FormType formType, string exportName, KBObject parent)
        {
        	// The lock keeps two first callers from both filling the map, which would make the
        	// second Add throw on a duplicate key.
        	lock (s_InitLock)
        	{
            if (s_MapExpNameToRTtype == null)
            {
                s_MapExpNameToRTtype = new Dictionary<string, RuntimeControlType>();
                s_MapExpNameToRTtype.Add("DataEntry", RuntimeControlType.CTRL_COMBO);
                s_MapExpNameToRTtype.Add("Button", RuntimeControlType.CTRL_BUTTON);
                s_MapExpNameToRTtype.Add("Label", RuntimeControlType.CTRL_TEXT);
                s_MapExpNameToRTtype.Add("Grid", RuntimeControlType.CTRL_GRID);
                s_MapExpNameToRTtype.Add("GridColumn", RuntimeControlType.CTRL_COLUMN);
                s_MapExpNameToRTtype.Add("Image", RuntimeControlType.CTRL_IMAGE);
                s_MapExpNameToRTtype.Add("Canvas", RuntimeControlType.CTRL_FRAME);
                s_MapExpNameToRTtype.Add("Tab", RuntimeControlType.CTRL_TAB);
                s_MapExpNameToRTtype.Add("TabPage", RuntimeControlType.CTRL_TAB_PAGE);
                s_MapExpNameToRTtype.Add("Group", RuntimeControlType.CTRL_GROUP);
                s_MapExpNameToRTtype.Add("Rect", RuntimeControlType.CTRL_ISATT);
                s_MapExpNameToRTtype.Add("Line", RuntimeControlType.CTRL_LINE);
            }
			}

            RuntimeControlType rtType;
            if (s_MapExpNameToRTtype.TryGetValue(exportName, out rtType))
            {
                return CreateFormElement(formType, rtType, parent);
            }

            return null;
        }

        /// <summary>
        /// Throws for any control type not listed here. So a type that is present in the
        /// export-name map but missing from this switch would fail only when it is created.
        /// </summary>
        public static FormElement CreateFormElement(FormType formType, RuntimeControlType rtType, KBObject parent)
        {
            FormElement formElement = null;

            switch (rtType)
            {
                // All of these input-style control types become the same AttributeElement, created
                // with a null argument.
                case RuntimeControlType.CTRL_COMBO:
                case RuntimeControlType.CTRL_RADIO:
                case RuntimeControlType.CTRL_EDIT:
                case RuntimeControlType.CTRL_CHECK:
                case RuntimeControlType.CTRL_DYNCOMBO:
                case RuntimeControlType.CTRL_LISTBX:
                case RuntimeControlType.CTRL_DYNLISTBX:
                    formElement = new AttributeElement(null);
                    break;
                // CTRL_TABLE can only be requested by type. The export-name map has no entry for
                // it.
                case RuntimeControlType.CTRL_TABLE:
                    formElement = new TableElement();
                    break;
                case RuntimeControlType.CTRL_GRID:
                    formElement = new GridElement();
                    break;
                case RuntimeControlType.CTRL_COLUMN:
                    formElement = new GridColumnElement();
                    break;
                case RuntimeControlType.CTRL_FRAME:
                    formElement = new CanvasElement();
                    break;
                case RuntimeControlType.CTRL_TEXT:
                    formElement = new LabelElement();
                    break;
                case RuntimeControlType.CTRL_IMAGE:
                    formElement = new ImageElement();
                    break;
                case RuntimeControlType.CTRL_BUTTON:
                    formElement = new ButtonElement();
                    break;
                case RuntimeControlType.CTRL_GROUP:
                    formElement = new GroupElement();
                    break;
                case RuntimeControlType.CTRL_TAB:
                    formElement = new TabElement();
                    break;
                case RuntimeControlType.CTRL_TAB_PAGE:
                    formElement = new TabPageElement();
                    break;
                case RuntimeControlType.CTRL_ISATT:
                    formElement = new RectElement();
                    break;
                case RuntimeControlType.CTRL_LINE:
                    formElement = new LineElement();
                    break;
                default:
                    throw new Exception(Resources.Messages.FormatControlTypeXnotSupportedInForms(rtType.ToString()));
            }

            // Binds the element to the parent KB object before returning, so property lookups can
            // use that object as context.
            Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(formElement, parent);
            // Set silently, so the FormType property is stored without marking the element as
            // changed by the user.
            formElement.SilentSetPropertyValue("FormType", formType.ToString());

            return formElement;
        }

        /// <summary>
        /// Guards only the one-time fill of s_MapExpNameToRTtype.
        /// </summary>
        private static object s_InitLock = new object();
    }
}
