using System;
using System.Collections.Generic;
using System.Globalization;

using Jalnora.Common.Helpers;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Builds single fact lines for the logic-language specification; ids and values go in as
	/// given, so callers must pass text that is already quoted or formatted.
	/// </summary>
	class AssertLines
	{
		/// <summary>
		/// Every data selector fact uses this fixed owner id as the first element of its key
		/// triple.
		/// </summary>
		private const int dpId = 32;

		static public string dataselector_i(int id, int levelId, string name, string value)
		{
			return string.Format(CultureInfo.InvariantCulture, "dataselector_i([ {0},{1},{2} ],{3},{4})", dpId, id, levelId, name, value);
		}

		/// <summary>
		/// Generar información acerca de los parámetros configurados en un data selector
		///     owner: id del dataProvider al que pertenece el data selector (<see cref="dpId"/>)
		///     paramsCompId: id del data selector
		///     nParam: número de parámetro
		///     name: nombre de la propiedad
		///     value: valor de la propiedad
		///     
		/// </summary>
		static public string dataselector_param_i(int id, int nParam, string name, string value)
		{
			// The third key element is always 0 here, while the other data selector facts use
			// levelId.
			return string.Format(CultureInfo.InvariantCulture, "dataselector_param_i([ {0},{1},0 ],{2},{3},{4})", dpId, id, nParam, name, value);
		}

		/// <summary>
		/// Generar información acerca de las condiciones configuradas en un data selector
		///     owner: id del dataProvider al que pertenece el data selector (<see cref="dpId"/>)
		///     condCompId: id del data selector
		///     nCond: número de condición
		///     name: nombre de la propiedad
		///     value: valor de la propiedad
		/// </summary>
		static public string dataselector_cond_i(int id, int levelId, int nCond, string name, string value)
		{
			// The property value is wrapped in a list, for example value "a,b" gives [a,b].
			return string.Format(CultureInfo.InvariantCulture, "dataselector_cond_i([ {0},{1},{2} ],{3},{4}, [{5}])", dpId, id, levelId, nCond, name, value);
		}

		/// <summary>
		/// Generar información acerca del orden configurado en un data selector
		///     owner: id del dataProvider al que pertenece el data selector (<see cref="dpId"/>)
		///     condCompId: id del data selector
		///     nCond: número de condición
		///     name: nombre de la propiedad
		///     value: valor de la propiedad
		/// </summary>
		static public string dataselector_ord_i(int id, int levelId, int nOrd, string name, string value)
		{
			return string.Format(CultureInfo.InvariantCulture, "dataselector_ord_i([ {0},{1},{2} ],{3},{4}, [{5}])", dpId, id, levelId, nOrd, name, value);
		}

		/// <summary>
		/// Generar información acerca de las propiedades de un item configurado en un data selector
		///     owner: id del dataProvider al que pertenece el data selector (<see cref="dpId"/>)
		///     condCompId: id del data selector
		///     nLevelItem: número de item
		///     name: nombre de la propiedad
		///     value: valor de la propiedad
		/// </summary>
		static public string dataselector_elem_i(int id, int levelId, int nLevelItem, string name, string value)
		{
			// Unlike cond and ord, the value is written bare rather than inside a list.
			return string.Format(CultureInfo.InvariantCulture, "dataselector_elem_i([ {0},{1},{2} ],{3},{4},{5})", dpId, id, levelId, nLevelItem, name, value);
		}

		#region Styles

		static public string lit_i(int id, int parentId, string token, string compatibilityPropList)
		{
			return string.Format(CultureInfo.InvariantCulture, "lit_i({0},{1},{2},[ {3} ])", id, parentId, token, compatibilityPropList);
		}
		/// <summary>
		/// Genera la prolog para declarar un HTML de acuerdo al id.
		/// Ejemplo:
		///		html_i(20,1,html("<em>dasd</em>")),
		///		html_sub_i(21,2,html_i(13, 1,html("Solo &nbsp;Post data")))
		/// </summary>
		static public string html_i(ref int lineNro, int controlId, int parentId, string token)
		{
			string assertLine;
			string strFormat;

			// Parent id 1 marks a top-level item; any other parent wraps the fact in html_sub_i.
			if (parentId == 1)
				strFormat = "html_i({0},{1})";
			else
				strFormat = "html_sub_i({3},{2},html_i({0},{1}))";

			// Uses the current line number and then advances it, so successive calls get
			// consecutive numbers through the ref argument.
			assertLine = string.Format(CultureInfo.InvariantCulture, strFormat, lineNro++, token, controlId, parentId);

			return assertLine;
		}
		static public string html_i_for_html(ref int lineNro, int controlId, int parentId, string html)
		{
			// Non-breaking spaces become the HTML entity before quoting, so they stay visible in
			// the generated text.
			html = html.Replace("\u00A0", "&nbsp;");
            return html_i(ref lineNro, controlId, parentId, String.Format(CultureInfo.InvariantCulture, "html({0})", PrologFormat.ToString(html)));
		}

		static public string html_comp_i_format(int id)
		{
			// Returns a template; the doubled braces stay as {0} to {3} for a later string.Format.
			return string.Format(CultureInfo.InvariantCulture, "html_comp_i({0},{{0}},{{1}},{{2}},[ {{3}} ])", id);
		}
		static public string form_prop_i_format(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "form_prop_i({0},{{0}},{{1}},{{2}},[ {{3}} ])", id);
		}
		static public string var_prop_i_format(int varId, string varName)
		{
			// Unlike the other templates this one is formatted with the current culture.
			return string.Format("var_prop_i({0}, {1}, {{0}}, {{1}}, {{2}})", varId, varName);
		}

        static public string att_prop_i_format(int varId, string varName)
        {
            return string.Format("att_prop_i({0}, {1}, {{0}}, {{1}}, {{2}})", varId, varName);
        }
		static public string html_tags_i(int id, string name, string value)
		{
			return string.Format(CultureInfo.InvariantCulture, "html_tags_i({0},{1},{2})", id, name, value);
		}

		#endregion

		static public string ctrl_info_i(int id, int attId, string ctrlInfo)
		{
			// attId is not written; the first argument is always 1.
			return string.Format(CultureInfo.InvariantCulture, "ctrl_info_i(1,{0},[{1}])", id, ctrlInfo);
		}
		static public string att_ctrl_info_i(int id, int attId, string ctrlInfo)
		{
			return string.Format(CultureInfo.InvariantCulture, "att_ctrl_info_i({0}, {1}, [{2}])", id, attId, ctrlInfo);
		}

		static public string sfl_cond_i(int id, string prologLine)
		{
			return string.Format(CultureInfo.InvariantCulture, "sfl_cond_i({0}, {1})", id, prologLine);
		}
		static public string sfl_order_i(int id, string prologLine)
		{
			return string.Format(CultureInfo.InvariantCulture, "sfl_order_i({0}, {1})", id, prologLine);
		}
		static public string sfl_bind_i(int id, string prologLine)
		{
			return string.Format(CultureInfo.InvariantCulture, "sfl_bind_i({0}, {1})", id, prologLine);
		}
		static public string sfl_trn_base_i(int id, string prologLine)
		{
			return string.Format(CultureInfo.InvariantCulture, "sfl_trn_base_i({0}, {1})", id, prologLine);
		}

		
		static public string dataView_rule_i_name(int dvId, string name)
		{
			// The name is upper-cased in the invariant culture, for example "orders" becomes
			// 'ORDERS'.
			return string.Format(CultureInfo.InvariantCulture, "rule_i(0,p(0,0,fv,{0},[intname,'{1}']))", dvId, name.ToUpperInvariant());
		}
		static public string dataView_rule_i_table(int dvId, int tableId)
		{
			return string.Format(CultureInfo.InvariantCulture, "rule_i(0,p(0,0,fv,{0},[table,{1}]))", dvId, tableId);
		}
		static public string dataView_rule_i_dataStore(int dvId, int dataStore)
		{
			return string.Format(CultureInfo.InvariantCulture, "rule_i(0,p(0,0,fv,{0},[datastore,{1}]))", dvId, dataStore);
		}
		static public string dataView_rule_i_struct(int modelId, int dvId)
		{
			// modelId is not used; the first p() argument is always 0 and {0} and {1} are left for
			// a second formatting pass.
			return string.Format(CultureInfo.InvariantCulture, "rule_i(0,p({0},{{0}},fv,{1},[{{1}}]))", 0, dvId);
		}

		static public string dataView_rule_i_index(int modelId, int dvId, int indexId)
		{
			return string.Format(CultureInfo.InvariantCulture, "rule_i(0,p({0},{{0}},fvix,[{1}, {2}],[{{1}}]))", 0, dvId, indexId);
		}


		static public string grid_i(int x, int y)
		{
			return string.Format(CultureInfo.InvariantCulture, "grid_i({0}, {1})", x, y);
		}

		static public string popup_offset_i(int x, int y)
		{
			return string.Format(CultureInfo.InvariantCulture, "popup_offset_i({0}, {1})", x, y);
		}

		static public string form_class_i(int id, string name)
		{
			return string.Format(CultureInfo.InvariantCulture, "form_class_i({0}, {1})", id, PrologFormat.ToString(name));
		}

		static public string ppi_i(int x, int y)
		{
			return string.Format(CultureInfo.InvariantCulture, "ppi_i([{0}, {1}])", x, y);
		}

		static public string std_color_i(int id, string propName, int colorIndex)
		{
			return string.Format("std_color_i({0},{1},{2})", id, PrologFormat.ToString(propName), colorIndex);
		}

		/// <summary>
		/// Menubar item: flags become list options in a fixed order, and a disabled item is marked
		/// only when enable is false.
		/// </summary>
		static public string menu_i(
			int menuId, int parentId, char type, string mainbarOptionId, string caption, 
			string shortcut, bool popup, bool separator, bool enable, bool check)
		{
			List<string> options = new List<string>();

			if (!string.IsNullOrEmpty(shortcut))
				options.Add(shortcut);
			if (popup)
				options.Add("popup");
			if (separator)
				options.Add("separator");
			if (!enable)
				options.Add("disabled");
			if (check)
				options.Add("checked");

			// Null ids and captions are replaced by empty strings before normalising or quoting.
			return string.Format("menu_i({0},{1},{2},{3},{4},{5})",
				menuId, parentId, type, Normalize.EventName(mainbarOptionId ?? string.Empty), PrologFormat.ToString(caption ?? string.Empty), PrologFormat.ToList(options.ToArray()));
		}

		/// <summary>
		/// Toolbar item: the type is always t and the caption is always the empty quoted atom.
		/// </summary>
		static public string menu_i(int menuId, int parentId, string toolbarOptionId, string tooltip, string bitmap, bool separator, bool enable)
		{
			List<string> options = new List<string>();

			if (!string.IsNullOrEmpty(tooltip))
				options.Add(string.Format("tooltip({0})", PrologFormat.ToString(tooltip)));
			if (!string.IsNullOrEmpty(bitmap))
				options.Add(string.Format("bitmap({0})", bitmap));
			if (separator)
				options.Add("separator");
			if (!enable)
				options.Add("disabled");

			return string.Format("menu_i({0},{1},t,{2},'',{3})",
				menuId, parentId, Normalize.EventName(toolbarOptionId ?? string.Empty), PrologFormat.ToList(options.ToArray()));
		}
	}
}
