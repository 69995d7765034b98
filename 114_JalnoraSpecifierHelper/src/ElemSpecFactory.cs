/*
 * Maps a form element's runtime control type to the matching spec wrapper and initializes it with
 * the element, so callers get either a ready wrapper or null.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;

namespace Jalnora.Specifier.Helper
{
	internal class ElemSpecFactory
	{
		public static IElemSpecWrapper CreateWrapper(FormElement element)
		{
			if (element == null)
				return null;
			BaseElemSpecWrapper result = null;
			switch ((RuntimeControlType)element.Type)
			{
				case RuntimeControlType.GXCheckbox:
				case RuntimeControlType.GXCombobox:
				case RuntimeControlType.GXEdit:
				case RuntimeControlType.GXRadio:
				case RuntimeControlType.GXRadioButton:
				case RuntimeControlType.GXListbox:
				case RuntimeControlType.GXDynamicComboBox:
					// The seven data-entry control types share one branch; they become grid column
					// wrappers when the element is a GridColumnElement and standalone attribute
					// wrappers otherwise.
					if (element is GridColumnElement)
						result = new GridColumnElemSpecWrapper();
					else
						result = new AttributeElemSpecWrapper();
					break;
				case RuntimeControlType.GXGrid:
					result = new GridElemSpecWrapper();
					break;
				case RuntimeControlType.GXStaticText:
					result = new LabelElemSpecWrapper();
					break;
				case RuntimeControlType.GXCanvas:
					result = new CanvasElemSpecWrapper();
					break;
				case RuntimeControlType.GXImage:
					result = new ImageElemSpecWrapper();
					break;
				case RuntimeControlType.GXButton:
					result = new ButtonElemSpecWrapper();
					break;
				case RuntimeControlType.GXFieldSet:
					result = new GroupElemSpecWrapper();
					break;
				case RuntimeControlType.GXTabControl:
					result = new TabElemSpecWrapper();
					break;
				case RuntimeControlType.GXTabPage:
					result = new TabPageSpecWrapper();
					break;
				case RuntimeControlType.GXRectangle:
					result = new RectElemSpecWrapper();
					break;
				// Lines and rectangles both emit a rect token but have separate wrappers, because
				// their property lists differ.
				case RuntimeControlType.GXLine:
					result = new LineElemSpecWrapper();
					break;
			}
			// Initialize runs only for a created wrapper; a null element or a control type outside
			// the switch returns null.
			if (result != null)
				result.Initialize(element);
			return result;
		}
	}
}
