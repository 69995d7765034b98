/*
 * Builds the grid literal and its extra facts. Columns are gathered through AddChild and listed by
 * their tokens in the el term, and heights come from the title and line fonts. AssertBeforeLines
 * asserts condition, order, binding and base-table facts, followed by the grid properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class GridElemSpecWrapper : BaseElemSpecWrapper
	{
		readonly IList<IElemSpecWrapper> m_Columns = new List<IElemSpecWrapper>();

		public override string GetToken(int id, int parentId)
		{
			return string.Format("s({0})", id);
		}

		/// <summary>
		/// Unlike the base default, a grid reports that it is not a lit container.
		/// </summary>
		public override bool IsLit_iContainer { get { return false; } }

		public override void AddChild(IElemSpecWrapper child)
		{
			m_Columns.Add(child);
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));

			sbPropList.AppendFormat(", th({0})", GetTitleHeight());
			sbPropList.AppendFormat(", height({0})", GetLinesHeight());

			bool autoResize = (bool)Element["HorizontalScroll"];
			if (autoResize)
				sbPropList.Append(", hscroll");

			sbPropList.AppendFormat(",el([{0}])", string.Join(",", GetLevelAttributes()));

			return sbPropList.ToString();
		}


		public override void AssertBeforeLines(int id)
		{
			base.AssertBeforeLines(id);

			// Each of the four properties is asserted only when it has a Prolog form.
			string controlWhere = GetPropertyAsProlog("ControlWhere");
			if (controlWhere != null)
				Global.Prolog.Assert(AssertLines.sfl_cond_i(id, controlWhere));

			controlWhere = GetPropertyAsProlog("PROP_SFL_GRID_ORDER");
			if (controlWhere != null)
				Global.Prolog.Assert(AssertLines.sfl_order_i(id, controlWhere));
			controlWhere = GetPropertyAsProlog("SdtColMember");
			if (controlWhere != null)
				Global.Prolog.Assert(AssertLines.sfl_bind_i(id, controlWhere));
			controlWhere = GetPropertyAsProlog("ControlBaseTable");

			if (controlWhere != null)
				Global.Prolog.Assert(AssertLines.sfl_trn_base_i(id, controlWhere));

			SpecifierFacade.Facade.AssertProperties(Element, AssertLines.form_prop_i_format(id), true, false, true);
		}

		string[] GetLevelAttributes()
		{
			List<string> all = new List<string>();
			// Every added child must be a GridColumnElemSpecWrapper, since the foreach casts each
			// one; tokens keep AddChild order, and a grid without columns gives el([]).
			foreach (GridColumnElemSpecWrapper column in m_Columns)
				all.Add(column.GetColumnToken(this.Id));
			return all.ToArray();
		}

		int GetTitleHeight()
		{
			return GetFontHeight("TitleFont") + 5;
		}

		int GetLinesHeight()
		{
			return GetFontHeight("LinesFont") + 3;
		}

		int GetFontHeight(string propName)
		{
			Font font = this.Element[propName] as Font;
			if (font == null)
				return 0;
			// Font height is rounded and 1 is added, e.g. 13.4 gives 14, so the title height is 19
			// and the line height is 17; no font gives 0.
			return (int)Math.Round(font.GetHeight()) + 1;
		}
	}
}
