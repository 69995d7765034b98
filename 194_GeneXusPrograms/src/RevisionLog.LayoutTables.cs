/*
 * Renders the lower part of the revision log page as HTML: the Grid2 revision grid, a "No results
 * found" label, two counter fields, a Previous/Next pager, a command dispatcher slot, a thin grey
 * strip and two embedded web components. The methods form one chain that passes a single bool
 * down: each one writes its markup when given true and then calls the next, and when given false
 * it only forwards false, so every path ends in wb_table3_61_422e. The chain relies on order,
 * because tags opened in one method, such as the outer table, its rows and a paragraph, are closed
 * by later methods in the chain. All of them write to the shared context output and reuse the
 * shared sStyleString and TempTags fields, which is why each use first resets the string.
 */
using System;
using System.Xml.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class revisionlog : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
	   /// <summary>
	   /// Starts the outer table and Grid2 when wbgen is true, then closes the grid and writes the
	   /// rows below it only when wbEnd is 64. That check sits outside the wbgen block, so wbEnd
	   /// alone decides whether the rest of the chain runs with true or false.
	   /// </summary>
	   protected void wb_table3_61_422( bool wbgen )
		 {
        // The flag variable is reused for each later test in this method, so each assignment
        // replaces the previous condition.
        bool flag = wbgen;
        if (flag)
        {
            this.sStyleString = "";
            // Str pads 100 to width 10 and LTrim strips the padding, giving " width: 100%;".
            this.sStyleString += " width: " + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(100m, 10, 0)) + "%;";
            GxWebStd.gx_table_start(this.context, this.tblTable1_Internalname, this.tblTable1_Internalname, "", "Table", 0, "", "", 1, 2, this.sStyleString, "", 0);
            this.context.WriteHtmlText("<tbody>");
            this.context.WriteHtmlText("<tr>");
            // This cell holds the grid and the empty-result label. It stays open until the grid is
            // closed in the wbEnd block below.
            this.context.WriteHtmlText("<td style=\"" + GeneXus.Utils.CSSHelper.Prettify("vertical-align:top;height:240px;width:300px") + "\">");
            this.context.WriteHtmlText("<p></p>");
            this.context.WriteHtmlText("<p></p>");
            this.context.WriteHtmlText("<p>");
            // Copies the page-level wrapped setting into the container. GetWrapped then chooses
            // between two paths: writing the grid as a plain HTML table here, or only describing
            // it through container properties for the client-side grid to build.
            this.Grid2Container.SetWrapped((int)this.nGXWrapped);
            flag = (this.Grid2Container.GetWrapped() == 1);
            if (flag)
            {
                // Wrapped path: the header row is written directly. The matching "</table>" and
                // "</div>" are written only in the wbEnd block.
                this.context.WriteHtmlText("<div id=\"Grid2ContainerDivS\" data-gxgridid=\"64\">");
                this.sStyleString = "";
                this.sStyleString += " width: " + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(100m, 10, 0)) + "%;";
                GxWebStd.gx_table_start(this.context, this.subGrid2_Internalname, this.subGrid2_Internalname, "", "Grid", 0, "left", "", 1, 2, this.sStyleString, "", 0);
                this.context.WriteHtmlText("<tr");
                this.context.WriteHtmlTextNl(">");
                // Picks the title row's CSS class from the back-colour style. Style 0 gives
                // Titlebackstyle 0 and the "Title" suffix. Style 1 copies the all-rows back colour
                // to the title and uses "UniformTitle". Any other value gives Titlebackstyle 1 and
                // "Title". For example, Class "Grid" with style 1 gives "GridUniformTitle". When
                // Class is empty, Linesclass keeps whatever value it already had.
                flag = (this.subGrid2_Backcolorstyle == 0);
                if (flag)
                {
                    this.subGrid2_Titlebackstyle = 0;
                    flag = (GeneXus.Utils.StringUtil.Len(this.subGrid2_Class) > 0);
                    if (flag)
                    {
                        this.subGrid2_Linesclass = this.subGrid2_Class + "Title";
                    }
                }
                else
                {
                    this.subGrid2_Titlebackstyle = 1;
                    flag = (this.subGrid2_Backcolorstyle == 1);
                    if (flag)
                    {
                        this.subGrid2_Titlebackcolor = this.subGrid2_Allbackcolor;
                        flag = (GeneXus.Utils.StringUtil.Len(this.subGrid2_Class) > 0);
                        if (flag)
                        {
                            this.subGrid2_Linesclass = this.subGrid2_Class + "UniformTitle";
                        }
                    }
                    else
                    {
                        flag = (GeneXus.Utils.StringUtil.Len(this.subGrid2_Class) > 0);
                        if (flag)
                        {
                            this.subGrid2_Linesclass = this.subGrid2_Class + "Title";
                        }
                    }
                }
                // Eight header cells follow in a fixed order: #, Date, Revision Name, seconds,
                // Revision Name, Comment, Operation, User. This order has to line up with the
                // eight columns added on the unwrapped path below.
                this.context.WriteHtmlText("<th align=\"right\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(66m, 4, 0)) + "px class=\"" + this.subGrid2_Linesclass + "\"  style=\"\" >");
                this.context.SendWebValue("#");
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(15m, 4, 0)) + "% class=\"" + this.subGrid2_Linesclass + "\"  style=\"\" >");
                this.context.SendWebValue(this.context.GetMessage("Date", ""));
                this.context.WriteHtmlTextNl("</th>");
                // Both Revision Name headers are hidden with display:none when
                // edtavRevisionname_Visible is 0, so the header follows the column's visibility.
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(290m, 4, 0)) + "px class=\"" + this.subGrid2_Linesclass + "\"  style=\"" + ((this.edtavRevisionname_Visible == 0) ? "display:none;" : "") + "\" >");
                this.context.SendWebValue(this.context.GetMessage("Revision Name", ""));
                this.context.WriteHtmlTextNl("</th>");
                // The seconds header always carries display:none, whatever value the seconds field
                // has.
                this.context.WriteHtmlText("<th align=\"right\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(42m, 4, 0)) + "px class=\"" + this.subGrid2_Linesclass + "\"  style=\"display:none;\" >");
                this.context.SendWebValue(this.context.GetMessage("seconds", ""));
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(290m, 4, 0)) + "px class=\"" + this.subGrid2_Linesclass + "\"  style=\"" + ((this.edtavRevisionname_Visible == 0) ? "display:none;" : "") + "\" >");
                this.context.SendWebValue(this.context.GetMessage("Revision Name", ""));
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(55m, 4, 0)) + "% class=\"" + this.subGrid2_Linesclass + "\"  style=\"\" >");
                this.context.SendWebValue(this.context.GetMessage("Comment", ""));
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(15m, 4, 0)) + "% class=\"" + this.subGrid2_Linesclass + "\"  style=\"\" >");
                this.context.SendWebValue(this.context.GetMessage("Operation", ""));
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlText("<th align=\"left\"  width=" + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(15m, 4, 0)) + "% class=\"" + this.subGrid2_Linesclass + "\"  style=\"\" >");
                this.context.SendWebValue(this.context.GetMessage("User", ""));
                this.context.WriteHtmlTextNl("</th>");
                this.context.WriteHtmlTextNl("</tr>");
                // On the wrapped path, only the grid name is set on the container.
                this.Grid2Container.AddObjectProperty("GridName", "Grid2");
            }
            else
            {
                // Unwrapped path: no header markup is written. Instead the container collects
                // grid-level settings, and later it is serialized into hidden fields. Numbers are
                // passed as trimmed strings built with NToC using "." as the decimal point.
                this.Grid2Container.AddObjectProperty("GridName", "Grid2");
                this.Grid2Container.AddObjectProperty("Class", "Grid");
                this.Grid2Container.AddObjectProperty("Cellpadding", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC(1m, 4, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Cellspacing", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC(2m, 4, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Backcolorstyle", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Backcolorstyle, 1, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Borderwidth", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Borderwidth, 4, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Width", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Width, 9, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("CmpContext", "");
                this.Grid2Container.AddObjectProperty("InMasterPage", "false");
                // Each column is a new GXWebColumn that is filled and then appended, so the order
                // of the AddColumnProperties calls sets the column order. That order matches the
                // header cells above: build, date, name, seconds, name, comment, operation, user.
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                this.Grid2Column.AddObjectProperty("Value", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.AV8build, 8, 0, ".", "")));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                // Formats the revision date with lengths 10 and 8. The 12-hour flag is 1 only when
                // the language's time_fmt is exactly "12". The date order comes from the
                // language's date_fmt, and "/", ":" and a space are used as separators.
                this.Grid2Column.AddObjectProperty("Value", this.context.localUtil.TToC(this.AV50RevisionDate, 10, 8, ((GeneXus.Utils.StringUtil.StrCmp(this.context.GetLanguageProperty("time_fmt"), "12") == 0) ? 1 : 0), (int)((short)GeneXus.Utils.DateTimeUtil.MapDateTimeFormat(this.context.GetLanguageProperty("date_fmt"))), "/", ":", " "));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                this.Grid2Column.AddObjectProperty("Value", this.AV54RevisionName);
                this.Grid2Column.AddObjectProperty("Enabled", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Enabled, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Visible", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Visible, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Enabled", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Enabled, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Visible", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Visible, 5, 0, ".", "")));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                // The seconds value is formatted to 2 digits and carries only an Enabled property,
                // unlike the name columns, which also carry Visible.
                this.Grid2Column.AddObjectProperty("Value", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.AV58seconds, 2, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Enabled", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavSeconds_Enabled, 5, 0, ".", "")));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                this.Grid2Column.AddObjectProperty("Value", this.AV54RevisionName);
                this.Grid2Column.AddObjectProperty("Enabled", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Enabled, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Visible", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Visible, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Enabled", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Enabled, 5, 0, ".", "")));
                this.Grid2Column.AddObjectProperty("Visible", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.edtavRevisionname_Visible, 5, 0, ".", "")));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                this.Grid2Column.AddObjectProperty("Value", this.AV10Comment);
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                // The operation and user values are right-trimmed, so trailing padding is not sent
                // to the client.
                this.Grid2Column.AddObjectProperty("Value", GeneXus.Utils.StringUtil.RTrim(this.AV42Operation));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                this.Grid2Column = GXWebColumn.GetNew(this.isAjaxCallMode());
                this.Grid2Column.AddObjectProperty("Value", GeneXus.Utils.StringUtil.RTrim(this.AV63User));
                this.Grid2Container.AddColumnProperties(this.Grid2Column);
                // The selection, hover and collapse settings are added after all the columns, as
                // container-level properties.
                this.Grid2Container.AddObjectProperty("Allowselection", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Allowselection, 1, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Selectioncolor", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Selectioncolor, 9, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Allowhover", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Allowhovering, 1, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Hovercolor", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Hoveringcolor, 9, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Allowcollapsing", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Allowcollapsing, 1, 0, ".", "")));
                this.Grid2Container.AddObjectProperty("Collapsed", GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.subGrid2_Collapsed, 1, 0, ".", "")));
            }
        }
        // wbEnd equal to 64 signals that the grid's rows are complete. It is reset to 0 at once,
        // so the closing markup below is written only once for each time it is set.
        flag = (this.wbEnd == 64);
        if (flag)
        {
            this.wbEnd = 0;
            // Records the rendered row count as the row index minus one. For example, an index of
            // 11 stores 10. The value is cast to short.
            this.nRC_GXsfl_64 = (short)(this.nGXsfl_64_idx - 1);
            // Closes the grid to match its opening. The wrapped path ends its own table and div.
            // The unwrapped path writes an empty placeholder div and sends the container data
            // instead.
            flag = (this.Grid2Container.GetWrapped() == 1);
            if (flag)
            {
                this.context.WriteHtmlText("</table>");
                this.context.WriteHtmlText("</div>");
            }
            else
            {
                this.sStyleString = "";
                this.context.WriteHtmlText("<div id=\"Grid2ContainerDiv\" " + this.sStyleString + "></div>");
                // Registers the container with the Ajax response under the name "_Grid2", on every
                // unwrapped render.
                this.context.httpAjaxContext.ajax_rsp_assign_grid("_Grid2", this.Grid2Container);
                // The full grid definition (ToJavascriptSource) is written only on a normal page
                // load, not on Ajax or SPA requests.
                flag = !(this.context.isAjaxRequest() || this.context.isSpaRequest());
                if (flag)
                {
                    GxWebStd.gx_hidden_field(this.context, "Grid2ContainerData", this.Grid2Container.ToJavascriptSource());
                }
                // The grid values are written on every request. Ajax and SPA requests use
                // gx_hidden_field, while a full page writes a raw hidden input whose value sits
                // inside single quotes.
                flag = (this.context.isAjaxRequest() || this.context.isSpaRequest());
                if (flag)
                {
                    GxWebStd.gx_hidden_field(this.context, "Grid2ContainerDataV", this.Grid2Container.GridValuesHidden());
                }
                else
                {
                    this.context.WriteHtmlText("<input type=\"hidden\" name=\"Grid2ContainerDataV\" value='" + this.Grid2Container.GridValuesHidden() + "'>");
                }
            }
            // Ends the paragraph that held the grid and opens a new one for the label.
            this.context.WriteHtmlText("</p>");
            this.context.WriteHtmlText("<p>");
            // The "No results found" label is always emitted. Whether it shows depends on
            // lblTextblock5_Visible.
            GxWebStd.gx_label_ctrl(this.context, this.lblTextblock5_Internalname, this.context.GetMessage("No results found", ""), "", "", this.lblTextblock5_Jsonclick, "'',false,''", "font-family:'Verdana'; font-size:8.0pt; font-weight:bold; font-style:normal; color:#C40924;", "TextBlock", 0, "", this.lblTextblock5_Visible, 1, 0, "HLP_RevisionLog.htm");
            this.context.WriteHtmlText("</p>");
            this.context.WriteHtmlText("<p></p>");
            this.context.WriteHtmlText("</td>");
            // This right-hand cell spans five rows, so it sits beside the grid row and the four
            // rows added later in the chain. It holds the hover panel container.
            this.context.WriteHtmlText("<td align=\"right\" rowspan=\"5\"  style=\"" + GeneXus.Utils.CSSHelper.Prettify("vertical-align:top;width:30%") + "\">");
            this.context.WriteHtmlText("<div class=\"gx_usercontrol\" id=\"HOVERPANEL1Container\"></div>");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td bgcolor=\"#FFFFFF\"  style=\"" + GeneXus.Utils.CSSHelper.Prettify("height:20px") + "\">");
            // The focus handler embeds the current grid row index, sGXsfl_64_idx, in the event
            // call.
            this.TempTags = "  onfocus=\"gx.evt.onfocus(this, 78,'',false,'" + this.sGXsfl_64_idx + "',0)\"";
            // Both counters are 4-character edits. NToC supplies the value with the language's
            // decimal point, and the "ZZZ9" format gives the display text, for example 7 shows as
            // "7" after trimming.
            GxWebStd.gx_single_line_edit(this.context, this.edtavGridcounter_Internalname, GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.AV29gridcounter, 4, 0, this.context.GetLanguageProperty("decimal_point"), "")), GeneXus.Utils.StringUtil.LTrim(this.context.localUtil.Format((decimal)this.AV29gridcounter, "ZZZ9")), this.TempTags + " onchange=\"gx.evt.onchange(this)\"  onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,78);\"", "'',false,''", "", "", "", "", this.edtavGridcounter_Jsonclick, 0, "Attribute", "", "", "", this.edtavGridcounter_Visible, 1, 0, "text", "", 4, "chr", 1, "row", 4, 0, 0, 0, 1, -1, 0, true, "", "right", false, "HLP_RevisionLog.htm");
            this.TempTags = "  onfocus=\"gx.evt.onfocus(this, 79,'',false,'" + this.sGXsfl_64_idx + "',0)\"";
            GxWebStd.gx_single_line_edit(this.context, this.edtavAuxgridcounter_Internalname, GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.NToC((decimal)this.AV6auxgridcounter, 4, 0, this.context.GetLanguageProperty("decimal_point"), "")), GeneXus.Utils.StringUtil.LTrim(this.context.localUtil.Format((decimal)this.AV6auxgridcounter, "ZZZ9")), this.TempTags + " onchange=\"gx.evt.onchange(this)\"  onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,79);\"", "'',false,''", "", "", "", "", this.edtavAuxgridcounter_Jsonclick, 0, "Attribute", "", "", "", this.edtavAuxgridcounter_Visible, 1, 0, "text", "", 4, "chr", 1, "row", 4, 0, 0, 0, 1, -1, 0, true, "", "right", false, "HLP_RevisionLog.htm");
            // This paragraph is closed by wb_table4_80_422e, after the pager table.
            this.context.WriteHtmlText("<p>");
            // The grid is finished, so the pager and the rest of the chain are rendered.
            this.wb_table4_80_422(true);
        }
        else
        {
            // Reached when wbEnd is not 64, even if wbgen was true. Every later method then
            // receives false and writes nothing, yet the chain still runs to its end.
            this.wb_table4_80_422(false);
        }
    }
	  /// <summary>
	  /// Closes the paragraph around the pager, adds the command dispatcher container, then goes on
	  /// to the thin-strip table. With false it only forwards false.
	  /// </summary>
	  protected void wb_table4_80_422e( bool wbgen )
		 {
        bool flag = wbgen;
        if (flag)
        {
            this.context.WriteHtmlText("</p>");
            this.context.WriteHtmlText("<div class=\"gx_usercontrol\" id=\"COMMANDDISPATCHER1Container\"></div>");
            this.wb_table5_98_422(true);
        }
        else
        {
            this.wb_table5_98_422(false);
        }
    }
	  /// <summary>
	  /// Finishes the outer table: it closes the cell and row left open before the grid strip, adds
	  /// rows for two web components with a 10px spacer between them, and closes the table. It then
	  /// hands control to wb_table3_61_422e.
	  /// </summary>
	  protected void wb_table5_98_422e( bool wbgen )
		 {
        bool flag = wbgen;
        if (flag)
        {
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td style=\"" + GeneXus.Utils.CSSHelper.Prettify("height:16px") + "\">");
            // Hidden field W0108 carries the Revdet component name, right-trimmed, so the client
            // knows which component is in this slot.
            GxWebStd.gx_hidden_field(this.context, "W0108", GeneXus.Utils.StringUtil.RTrim(this.WebComp_Revdet_Component));
            this.context.WriteHtmlText("<div");
            GxWebStd.ClassAttribute(this.context, "gxwebcomponent");
            // The wrapper div is hidden unless WebComp_Revdet_Visible is exactly 1. It is written
            // even when no component is set.
            this.context.WriteHtmlText(" id=\"gxHTMLWrpW0108\"" + ((this.WebComp_Revdet_Visible == 1) ? "" : " style=\"display:none;\"") + ">");
            // Draws only when a component name is set. An empty name leaves the wrapper div with
            // nothing inside it.
            flag = (GeneXus.Utils.StringUtil.Len(this.WebComp_Revdet_Component) != 0);
            if (flag)
            {
                // The comparison ignores case. When the current name differs from OldRevdet, the
                // draw is wrapped in ajax_rspStartCmp and ajax_rspEndCmp for the wrapper id. When
                // the names match, it is drawn without that wrapping.
                flag = (GeneXus.Utils.StringUtil.StrCmp(GeneXus.Utils.StringUtil.Lower(this.OldRevdet), GeneXus.Utils.StringUtil.Lower(this.WebComp_Revdet_Component)) != 0);
                if (flag)
                {
                    this.context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0108");
                }
                this.WebComp_Revdet.componentdraw();
                // The same test is repeated after the draw so that the end call pairs with the
                // start call above.
                flag = (GeneXus.Utils.StringUtil.StrCmp(GeneXus.Utils.StringUtil.Lower(this.OldRevdet), GeneXus.Utils.StringUtil.Lower(this.WebComp_Revdet_Component)) != 0);
                if (flag)
                {
                    this.context.httpAjaxContext.ajax_rspEndCmp();
                }
            }
            this.context.WriteHtmlText("</div>");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td style=\"" + GeneXus.Utils.CSSHelper.Prettify("height:10px") + "\">");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td style=\"" + GeneXus.Utils.CSSHelper.Prettify("height:16px") + "\">");
            // The second slot, W0113, follows the same rules for the Revlogobj component and
            // OldRevlogobj: a hidden name field, a visibility check and a case-insensitive change
            // test around componentdraw.
            GxWebStd.gx_hidden_field(this.context, "W0113", GeneXus.Utils.StringUtil.RTrim(this.WebComp_Revlogobj_Component));
            this.context.WriteHtmlText("<div");
            GxWebStd.ClassAttribute(this.context, "gxwebcomponent");
            this.context.WriteHtmlText(" id=\"gxHTMLWrpW0113\"" + ((this.WebComp_Revlogobj_Visible == 1) ? "" : " style=\"display:none;\"") + ">");
            flag = (GeneXus.Utils.StringUtil.Len(this.WebComp_Revlogobj_Component) != 0);
            if (flag)
            {
                flag = (GeneXus.Utils.StringUtil.StrCmp(GeneXus.Utils.StringUtil.Lower(this.OldRevlogobj), GeneXus.Utils.StringUtil.Lower(this.WebComp_Revlogobj_Component)) != 0);
                if (flag)
                {
                    this.context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0113");
                }
                this.WebComp_Revlogobj.componentdraw();
                flag = (GeneXus.Utils.StringUtil.StrCmp(GeneXus.Utils.StringUtil.Lower(this.OldRevlogobj), GeneXus.Utils.StringUtil.Lower(this.WebComp_Revlogobj_Component)) != 0);
                if (flag)
                {
                    this.context.httpAjaxContext.ajax_rspEndCmp();
                }
            }
            this.context.WriteHtmlText("</div>");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("</tbody>");
            this.context.WriteHtmlText("</table>");
            // Continues the chain to the unshown end method with true.
            this.wb_table3_61_422e(true);
        }
        else
        {
            // A false input is passed on, so the end method still runs.
            this.wb_table3_61_422e(false);
        }
    }
		 /// <summary>
		 /// Opens a full-width table and its first cell, then nests the strip table inside that
		 /// cell. Its rows and the table itself are closed later by wb_table6_101_422e.
		 /// </summary>
		 protected void wb_table5_98_422( bool wbgen )
		 {
			 if ( wbgen )
			 {
				    this.sStyleString = "";
				    this.sStyleString += " width: " + GeneXus.Utils.StringUtil.LTrim( GeneXus.Utils.StringUtil.Str( (decimal)(100), 10, 0)) + "%;";
				    GxWebStd.gx_table_start( this.context, this.tblTable12_Internalname, this.tblTable12_Internalname, "", "Table", 0, "", "", 0, 0, this.sStyleString, "", 0);
				    this.context.WriteHtmlText( "<tbody>") ;
				    this.context.WriteHtmlText( "<tr>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    // The cell opened here stays open until wb_table6_101_422e writes "</td>".
				    this.wb_table6_101_422( true) ;
			}
			else
			{
				    this.wb_table6_101_422( false) ;
			}
			return  ;
		}
		/// <summary>
		/// Closes the cell holding the strip, adds a 5px spacer row and closes the table opened by
		/// wb_table5_98_422. It then moves on to wb_table5_98_422e.
		/// </summary>
		protected void wb_table6_101_422e( bool wbgen )
		 {
        bool flag = wbgen;
        if (flag)
        {
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td style=\"" + GeneXus.Utils.CSSHelper.Prettify("height:5px") + "\">");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("</tbody>");
            this.context.WriteHtmlText("</table>");
            this.wb_table5_98_422e(true);
        }
        else
        {
            this.wb_table5_98_422e(false);
        }
    }
	  /// <summary>
	  /// Writes a complete, self-contained table with one empty cell. Its styling gives a 4px-high,
	  /// full-width coloured strip, and it then calls wb_table6_101_422e.
	  /// </summary>
	  protected void wb_table6_101_422( bool wbgen )
		 {
        bool flag = wbgen;
        if (flag)
        {
            this.sStyleString = "";
            // When tblTable10_Visible is 0, display:none is put first in the style. The table is
            // still written so the client can show it later.
            flag = (this.tblTable10_Visible != 0);
            if (!flag)
            {
                this.sStyleString += "display:none;";
            }
            // The colour is passed as an integer, and BuildHTMLColor turns it into the CSS value.
            this.sStyleString += "background-color: " + this.context.BuildHTMLColor(14737632) + ";";
            this.sStyleString += " height: " + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(4m, 10, 0)) + "px;";
            this.sStyleString += " width: " + GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(100m, 10, 0)) + "%;";
            GxWebStd.gx_table_start(this.context, this.tblTable10_Internalname, this.tblTable10_Internalname, "", "Table", 0, "", "", 0, 0, this.sStyleString, "", 0);
            this.context.WriteHtmlText("<tbody>");
            this.context.WriteHtmlText("<tr>");
            this.context.WriteHtmlText("<td>");
            this.context.WriteHtmlText("</td>");
            this.context.WriteHtmlText("</tr>");
            this.context.WriteHtmlText("</tbody>");
            this.context.WriteHtmlText("</table>");
            this.wb_table6_101_422e(true);
        }
        else
        {
            this.wb_table6_101_422e(false);
        }
    }
		 /// <summary>
		 /// Writes the pager table: one row with a 3px spacer, Previous and Next buttons in 86px
		 /// cells separated by a 5px spacer, a 10px spacer and a free cell. A second 10px-high row
		 /// has six empty cells. The method then calls wb_table4_80_422e, which closes the
		 /// surrounding paragraph.
		 /// </summary>
		 protected void wb_table4_80_422( bool wbgen )
		 {
			 if ( wbgen )
			 {
				    this.sStyleString = "";
				    GxWebStd.gx_table_start( this.context, this.tblTable4_Internalname, this.tblTable4_Internalname, "", "Table", 0, "", "", 1, 2, this.sStyleString, "", 0);
				    this.context.WriteHtmlText( "<tbody>") ;
				    this.context.WriteHtmlText( "<tr>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "width:3px") + "\">") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "width:86px") + "\">") ;
				    this.TempTags = "  onfocus=\"gx.evt.onfocus(this, 84,'',false,'',0)\"";
				    this.ClassString = "ActivityButton";
				    this.StyleString = "color:#4682B4;";
				    // Str(64, 2, 0) gives "64", so the click first sets the grid event target to
				    // grid 64 before raising the PREVIOUS event. Button visibility comes from
				    // bttPrev_img_Visible.
				    GxWebStd.gx_button_ctrl( this.context, this.bttPrev_img_Internalname, "gx.evt.setGridEvt("+GeneXus.Utils.StringUtil.Str( (decimal)(64), 2, 0)+",null);", this.bttPrev_img_Caption, this.bttPrev_img_Jsonclick, 5, this.context.GetMessage( "Previous", ""), "", StyleString, ClassString, this.bttPrev_img_Visible, 1, "rounded", "'',false,'E\\'PREVIOUS\\'.'", TempTags, "", this.context.GetButtonType( ), "HLP_RevisionLog.htm");
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "width:5px") + "\">") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "width:86px") + "\">") ;
				    this.TempTags = "  onfocus=\"gx.evt.onfocus(this, 87,'',false,'',0)\"";
				    this.ClassString = "ActivityButton";
				    this.StyleString = "color:#4682B4;";
				    // Next works the same way on grid 64 but raises the NEXT event, and its
				    // visibility comes from bttNext_img_Visible.
				    GxWebStd.gx_button_ctrl( this.context, this.bttNext_img_Internalname, "gx.evt.setGridEvt("+GeneXus.Utils.StringUtil.Str( (decimal)(64), 2, 0)+",null);", this.bttNext_img_Caption, this.bttNext_img_Jsonclick, 5, this.context.GetMessage( "Next", ""), "", StyleString, ClassString, this.bttNext_img_Visible, 1, "rounded", "'',false,'E\\'NEXT\\'.'", TempTags, "", this.context.GetButtonType( ), "HLP_RevisionLog.htm");
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "width:10px") + "\">") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "</tr>") ;
				    // The second row has six empty cells, matching the six cells of the button
				    // row, and its first cell gives the row a height of 10px.
				    this.context.WriteHtmlText( "<tr>") ;
				    this.context.WriteHtmlText( "<td style=\"" + GeneXus.Utils.CSSHelper.Prettify( "height:10px") + "\">") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "<td>") ;
				    this.context.WriteHtmlText( "</td>") ;
				    this.context.WriteHtmlText( "</tr>") ;
				    this.context.WriteHtmlText( "</tbody>") ;
				    this.context.WriteHtmlText( "</table>") ;
				    // Hands control to the closing method. The table itself is already closed
				    // here, so that method only closes the paragraph.
				    this.wb_table4_80_422e( true) ;
			}
			else
			{
				    // With false, no pager is written, but the chain still continues with false.
				    this.wb_table4_80_422e( false) ;
			}
			return  ;
		}
   }
}
