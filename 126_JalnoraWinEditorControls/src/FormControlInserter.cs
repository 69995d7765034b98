/*
 * Builds form elements for attributes or variables and inserts them into a form-part editor at its
 * insert location. The dialog overload of InsertAttVar lets the user pick several items and passes
 * each to the typed overload. That overload sends structured types to InsertStructureControl,
 * collection variables to InsertGridControl and anything else to InsertAttributeControl. Structure
 * members are laid out downward: each plain member becomes a caption text block plus an attribute
 * element, nested collections become grids, and attribute elements share one column right of the
 * widest caption. Each element's size after positioning sets how far the next row moves down.
 */
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Services;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using CaldaTro.Common.Types;

namespace Jalnora.WinEditor.Controls
{
	public class FormControlInserter
	{
		#region Inserts Methods
		/// <summary>
		/// Returns true if at least one selection was inserted. Null entries are skipped, and an
		/// empty selection gives false.
		/// </summary>
		public static bool InsertAttVar(IFormPartEditor editor, TypedObjectKind filter)
		{
			AttributeVariableDialogInfo avi = new AttributeVariableDialogInfo();
			avi.Object = editor.Object;
			avi.Document = editor.Document;
			
			avi.DialogTitle = Messages.InsertAttOrVar;
			avi.DialogAction = Messages.CreateAttOrVar;
			avi.Filter = filter;
			avi.MultiSelection = true;

			IList<Object> selectedAttVars = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(avi);

			if (selectedAttVars.Count > 0)
			{
				bool inserted = false;

				foreach (ITypedObject typedObj in selectedAttVars)
				{
					if (typedObj != null)
						inserted |= InsertAttVar(editor, typedObj);
				}

				return inserted;
			}

			return false;
		}

		/// <summary>
		/// LABEL_ATT_SPACE_X is the gap between the widest caption and the attribute column;
		/// LINE_SPACE_Y is the gap between rows.
		/// </summary>
		private const int LABEL_ATT_SPACE_X = 10;
		private const int LINE_SPACE_Y = 1;

		public static bool InsertAttVar(IFormPartEditor editor, ITypedObject typedObj)
		{
			Point pt = editor.InsertLocation;

			if (StructureHelper.IsStructuredType(typedObj.Type, null))
				return InsertStructureControl(editor, typedObj, pt);
			else if (typedObj is Variable && (typedObj as Variable).IsCollection)
				return InsertGridControl(editor, typedObj, pt);
			else
				return InsertAttributeControl(editor, typedObj, pt);
		}

		public static bool InsertStructureControl(IFormPartEditor editor, ITypedObject typedObj, Point pt)
		{
			using (ScopedModelObjectCache cache = new ScopedModelObjectCache())
			{
				// If SelectMembers returns null, nothing is inserted and the method returns false.
				// A collection variable marks the level as a collection, so InsertFirstLevel emits
				// a grid.
				MemberLevel level = MemberLevel.SelectMembers(typedObj);
				if (level != null)
				{
					if (((Variable)typedObj).IsCollection)
						level.IsCollection = true;

					return InsertFirstLevel(level, editor, false, typedObj, pt);
				}
			}

			return false;
		}

		/// <summary>
		/// A collection level becomes a grid. A level holding only one nested level is unwrapped
		/// recursively. Otherwise a flat layout runs, then attributes get a common Left, e.g. pt.X
		/// 20 and widest caption 60 give 20 + 60 + 10 = 90.
		/// </summary>
		static bool InsertFirstLevel(MemberLevel level, IFormPartEditor editor, bool asReadonly, ITypedObject typedObj, Point pt)
		{
			Size grSize;
			if (level.IsCollection)
				return InsertSecondLevel(level, editor, asReadonly, typedObj, pt, out grSize);

			if (level.Members.Count == 1 && level.Members[0] is MemberLevel)
				return InsertFirstLevel((MemberLevel)(level.Members[0]), editor, asReadonly, typedObj, pt);

			int maxLabelWidth = 0;
			IList<FormElement> attControls = new List<FormElement>();

			// Captions are inserted during this call, but attribute elements are only collected,
			// because their Left depends on the final maxLabelWidth.
			InsertFlatLevel(level, editor, asReadonly, typedObj, attControls, ref pt, ref maxLabelWidth);

			int attLeft = pt.X + maxLabelWidth + LABEL_ATT_SPACE_X;
			foreach (FormElement elem in attControls)
			{
				elem.SetPropertyValue("Left", attLeft);
				editor.InsertElement(elem);
			}

			return true;
		}

		/// <summary>
		/// Members are walked in order. Non-collection sub-levels recurse with the same pt and
		/// maxLabelWidth, so their members continue the same column. Collection sub-levels are
		/// inserted at once as grids, and pt.Y moves past the grid plus LINE_SPACE_Y.
		/// </summary>
		static bool InsertFlatLevel(MemberLevel level, IFormPartEditor editor, bool asReadonly, ITypedObject typedObj,
			IList<FormElement> attControls, ref Point pt, ref int maxLabelWidth)
		{
			foreach (object o in level.Members)
			{
				if (o is MemberLevel)
				{
					MemberLevel subLevel = o as MemberLevel;

					if (subLevel.IsCollection)
					{
						Size grSize;
						InsertSecondLevel(subLevel, editor, asReadonly, typedObj, pt, out grSize);
						pt.Y += grSize.Height + LINE_SPACE_Y;
					}
					else
					{
						InsertFlatLevel(subLevel, editor, asReadonly, typedObj, attControls, ref pt, ref maxLabelWidth);
					}
				}
				else
				{
					Size labelSize;
					//Como en V8 EV2 se puede solicitar atributos (Level1.(Level2.)Att) se crea una variable auxiliar
					//y el FieldSpecifier es igual al caption
					InsertTextBlock(editor, MemberLevel.OldItemCaption(o.ToString()), pt, out labelSize);

					Size attSize;
					FormElement fElem = CreateAttribute(editor, asReadonly, typedObj, o.ToString(), pt, out attSize);
					attControls.Add(fElem);

					if (labelSize.Width > maxLabelWidth)
						maxLabelWidth = labelSize.Width;

					// The row height is the taller of caption and attribute, e.g. caption 13 and
					// attribute 20 move pt.Y by 20, plus 1 below.
					if (labelSize.Height > attSize.Height)
						pt.Y += labelSize.Height;
					else
						pt.Y += attSize.Height;

					pt.Y += LINE_SPACE_Y;
				}
			}

			return true;
		}

		/// <summary>
		/// The grid is bound through SdtColMember to "&amp;" + name, plus "." + CommonMember when
		/// that is non-empty, e.g. "&amp;Orders.Lines". Only non-level members become columns. Size
		/// is returned even though insertion's result is what the method returns.
		/// </summary>
		static bool InsertSecondLevel(MemberLevel level, IFormPartEditor editor, bool asReadonly, ITypedObject typedObj, Point pt, out Size size)
		{
			GridElement grid = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.Grid, editor.Object) as GridElement;

			string commonMember = level.CommonMember;
			if (commonMember != null && commonMember.Length > 0)
				commonMember = "." + commonMember;

			//El CommonMember no está bien inicializado cuando proviene del diáogo => no funciona el orden (ni la condición visual)
			object val = grid.GetPropertyValueFromString("SdtColMember", "&" + typedObj.Name + commonMember);
			grid.SetPropertyValue("SdtColMember", val);

			foreach (object o in level.Members)
			{
				if (o is MemberLevel)
					continue;

				FormElement item = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.GridColumn, editor.Object);
				item.SetPropertyValue("AttID", new AttributeVariableReference(typedObj));
				val = item.GetPropertyValueFromString("FieldSpecifier", o.ToString());
				item.SetPropertyValue("FieldSpecifier", val);

				grid.AddElement(item);
			}

			SetPosition(grid, pt, out size);

			return editor.InsertElement(grid);
		}

		/// <summary>
		/// Sets Left and Top, then reads the element's Width and Height back as ints for the
		/// caller's layout.
		/// </summary>
		private static void SetPosition(FormElement elem, Point pt, out Size size)
		{
			elem.SetPropertyValue("Left", pt.X);
			elem.SetPropertyValue("Top", pt.Y);

			size = new Size((int)elem["Width"], (int)elem["Height"]);
		}

		private static bool InsertTextBlock(IFormPartEditor editor, string caption, Point pt, out Size size)
		{
			FormElement textBlock = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.TextBlock, editor.Object);
			object val = textBlock.GetPropertyValueFromString("CaptionExpression", caption);
			textBlock.SetPropertyValue("CaptionExpression", val);

			SetPosition(textBlock, pt, out size);

			return editor.InsertElement(textBlock);
		}

		/// <summary>
		/// The element is not inserted here; InsertFirstLevel sets Left and inserts it later. In
		/// this file asReadonly is always false when it reaches here.
		/// </summary>
		private static FormElement CreateAttribute(IFormPartEditor editor, bool asReadonly, ITypedObject typedObj, string fieldSpecifier, Point pt, out Size size)
		{
			FormElement element = FormFactory.CreateFormElement(
				editor.SelectedFormClass.Type,
				RuntimeControlType.Attribute,
				editor.Object);

			element.SetPropertyValue("AttID", new AttributeVariableReference(typedObj));
			object val = element.GetPropertyValueFromString("FieldSpecifier", fieldSpecifier);
			element.SetPropertyValue("FieldSpecifier", val);

			if (asReadonly)
				element.SetPropertyValue("ReadOnly", true);

			SetPosition(element, pt, out size);

			return element;
		}

		/// <summary>
		/// A single column bound to the whole collection variable, with no FieldSpecifier.
		/// </summary>
		public static bool InsertGridControl(IFormPartEditor editor, ITypedObject typedObj, Point pt)
		{
			GridElement grid = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.Grid, editor.Object) as GridElement;
			object val = grid.GetPropertyValueFromString("SdtColMember", "&" + typedObj.Name);
			grid.SetPropertyValue("SdtColMember", val);

			FormElement attElem = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.GridColumn, editor.Object);
			attElem.SetPropertyValue("AttID", new AttributeVariableReference(typedObj));
			grid.AddElement(attElem);

			Size size;
			SetPosition(grid, pt, out size);

			return editor.InsertElement(grid);
		}

		/// <summary>
		/// A lone attribute element at the insert point, without a caption.
		/// </summary>
		public static bool InsertAttributeControl(IFormPartEditor editor, ITypedObject typedObj, Point pt)
		{
			FormElement element = FormFactory.CreateFormElement(editor.SelectedFormClass.Type, RuntimeControlType.Attribute, editor.Object);
			element.SetPropertyValue("AttID", new AttributeVariableReference(typedObj));

			Size size;
			SetPosition(element, pt, out size);

			return editor.InsertElement(element);
		}
		#endregion
	}
} 
