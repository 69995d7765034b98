/*
 * Mirrors the debug session's breakpoints and execution position as markers in open editors. A
 * single instance, created when the type is first used, subscribes to the breakpoint collection's
 * add, remove and state-change events. For each open view showing the matching object and part
 * type, it adds or replaces a marker and stores that marker in the breakpoint's Tag so it can be
 * removed later. ToggleBreakpoint edits the collection from the caret line and saves session data.
 * SetBreakpoints draws stored breakpoints and hooks text-view events. SetExecutionPoint moves one
 * shared run marker, and quick info shows step values.
 */
using System;
using System.Text;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE.RunMarkers;
using Jalnora.Debugx.Common.DGXBreakpoints;
using Jalnora.Debugx.Common;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Interop;
using Jalnora.FrameworkDE.Markers;
using System.Xml;
using Jalnora.FrameworkDE;
using Jalnora.Debugx.Common.Breakpoints;


namespace Jalnora.Packages.Debugx.UI
{
    internal class MarkersManager
    {
        const string BREAK = "DGX_Breakpoint";
        internal const string RUNMARKER = "DGX_RunMarker";
        private ISupportMarkers m_lastDoc;
        /// <summary>
        /// One run marker instance is reused across steps and moved rather than recreated, so only
        /// one execution point is shown at a time.
        /// </summary>
        private IMarker m_runMarker = new StateMarker(RUNMARKER, MarkerType.Current, new TextPosition(0, 0));
        /// <summary>
        /// Indent prefix shared by the recursive ReadXml walk; it grows by four spaces per nested
        /// level and shrinks back on the way out.
        /// </summary>
        private string m_indent = "";

        /// <summary>
        /// Built when the type is first used, which is also when the breakpoint events get
        /// subscribed.
        /// </summary>
        static MarkersManager m_instance = new MarkersManager();

        private MarkersManager()
        {
            Session.Instance.Breakpoints.DataChanged += new EventHandler(Breakpoints_DataChanged);
            Session.Instance.Breakpoints.BreakpointAdded += new BreakpointCollention.BreakpointAddedHandler(Breakpoints_BreakpointAdded);
            Session.Instance.Breakpoints.BreakpointRemoved += new BreakpointCollention.BreakpointRemovedHandler(Breakpoints_BreakpointRemoved);
            Session.Instance.Breakpoints.BreakpointStateChange += new BreakpointCollention.BreakpointStateChangedHandler(Breakpoints_BreakpointStateChange);
        }

        void Breakpoints_BreakpointStateChange(Breakpoint bp)
        {
            foreach (IDocumentView view in UIServices.Environment.DocumentViews)
            {
                // A view matches when its document's object key equals the breakpoint's object,
                // its active view supports markers, and it shows a part of the breakpoint's part
                // type.
                if (view.Document.Object.Key == bp.Object && view.ActiveView != null && view.ActiveView is ISupportMarkers)
                {
                    IGxDocumentPart part = view.ActiveView.Viewed as IGxDocumentPart;
                    if (part != null && part.Part.Type == bp.Part)
                    {
                        // The marker takes the enabled flag as a constructor argument, so a state
                        // change is shown by removing the old marker and adding a new one.
                        if (bp.Tag is StateMarker)
                        {
                            ((ISupportMarkers)view.ActiveView).RemoveMarker(bp.Tag as StateMarker);
                        }
                        // Markers sit at column 0 of the breakpoint line.
                        StateMarker marker = new StateMarker(BREAK, MarkerType.Error, new TextPosition(bp.Line, 0), null, bp.Enabled);
                        // Tag is overwritten in each matching view, so when several views match,
                        // only the last one's marker is remembered.
                        bp.Tag = marker;
                        ((ISupportMarkers)view.ActiveView).AddMarker(marker);
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the marker saved in Tag by the add or state-change handlers; removal happens
        /// only in views showing the same object and part type.
        /// </summary>
        void Breakpoints_BreakpointRemoved(Breakpoint bp)
        {
            foreach (IDocumentView view in UIServices.Environment.DocumentViews)
            {
                if (view.Document.Object.Key == bp.Object && view.ActiveView != null && view.ActiveView is ISupportMarkers)
                {
                    IGxDocumentPart part = view.ActiveView.Viewed as IGxDocumentPart;
                    if (part != null && part.Part.Type == bp.Part)
                    {
                        ((ISupportMarkers)view.ActiveView).RemoveMarker(bp.Tag as IMarker);
                    }
                }
            }
        }

        void Breakpoints_BreakpointAdded(Breakpoint bp)
        {
            foreach (IDocumentView view in UIServices.Environment.DocumentViews)
            {
                if (view.Document.Object.Key == bp.Object && view.ActiveView != null && view.ActiveView is ISupportMarkers)
                {
                    IGxDocumentPart part = view.ActiveView.Viewed as IGxDocumentPart;
                    if (part != null && part.Part.Type == bp.Part)
                    {
                        StateMarker marker = new StateMarker(BREAK, MarkerType.Error, new TextPosition(bp.Line, 0), null, bp.Enabled);
                        bp.Tag = marker;
                        ((ISupportMarkers)view.ActiveView).AddMarker(marker);                        
                    }
                }
            }
        }

        private void Breakpoints_DataChanged(object sender, EventArgs e)
        {            
            
        }

        internal static MarkersManager Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Uses the caret position of the active view; nothing happens unless that position is a
        /// text position and the view shows a document part.
        /// </summary>
        internal void ToggleBreakpoint()
        {          
            if (UIServices.Environment.ActiveView != null && UIServices.Environment.ActiveView.ActiveView is IPositionable)
            {               
                TextPosition lineToToggle = ((IPositionable)UIServices.Environment.ActiveView.ActiveView).CurrentPosition as TextPosition;
                if (lineToToggle != null)
                {
                    int line = lineToToggle.Line;
                    IGxView view = UIServices.Environment.ActiveView.ActiveView;
                    if (view != null)
                    {
                        IGxDocumentPart part = view.Viewed as IGxDocumentPart;
                        if (part != null)
                        {                        
                            // Breakpoints are identified by object key, part type and line, so
                            // toggling the same line twice removes what the first toggle added.
                            if (Session.Instance.Breakpoints.Contains(part.Part.KBObject.Key, part.Part.Type, line))
                            {
                                Session.Instance.Breakpoints.RemoveAt(part.Part.KBObject.Key, part.Part.Type, line);                                
                            }
                            else
                            {
                                Session.Instance.Breakpoints.Add(part.Part.KBObject.Key, Breakpoint.Create(part.Part.KBObject.Key, part.Part.Type, line, BreakpointType.ServerSide));
                            }
                            // Saved after either change, through the design model of the part's
                            // object.
                            Session.Instance.SaveData(part.Part.KBObject.Model.GetDesignModel());
                        }
                    }
                }
            }
        }

        internal void RemoveExecutionPoint()
        {
            if (m_lastDoc != null)
            {
                // Only the most recent document that received the run marker is cleared.
                m_lastDoc.RemoveMarker(m_runMarker);
            }
        }

        internal void SetExecutionPoint(Session.StepData stepData)
        {
            
            // Steps name objects by key; a key not found in the current model leaves the display
            // unchanged.
            KBObject obj = UIServices.KB.CurrentModel.Objects.Get(stepData.Step.ObjectKey);
            if (obj != null)
            {
                OpenDocumentOptions options = OpenDocumentOptions.CurrentVersionPart(stepData.Step.Part, new TextPosition(stepData.Step.LineNro, 0));
                UIServices.Objects.Open(obj, options);
                // Assumes opening made the requested document the active view; if that view does
                // not support markers, nothing is marked and the previous m_lastDoc is kept.
                ISupportMarkers doc = UIServices.Environment.ActiveView.ActiveView as ISupportMarkers;
                if (doc != null)
                {
                    m_lastDoc = doc;

                    m_runMarker.StartPosition = options.Position;
                    // MoveMarker is tried first and AddMarker only if it returns false; the main
                    // window is brought forward only when one of them succeeds.
                    if (doc.MoveMarker(m_runMarker, options.Position, null) || doc.AddMarker(m_runMarker))
                    {
                        NativeMethods.SetForegroundWindow(UIServices.Environment.MainWindow.Handle);
                    }

                }

            }


        }        

        internal void SetBreakpoints(IGxDocumentPart docPart)
        {
            if (docPart == null)
                return;
            // Markers are drawn only when the active view shows this part's document and supports
            // both positions and markers.
            if (UIServices.Environment.ActiveView != null && UIServices.Environment.ActiveView.ActiveView is IPositionable && UIServices.Environment.ActiveView.ActiveView is Jalnora.Architecture.UI.Framework.Editors.ISupportMarkers && UIServices.Environment.ActiveView.Document == docPart.GetDocument())
            {
                foreach (Breakpoint bp in Session.Instance.Breakpoints[docPart.Part.KBObject.Key, docPart.Part.Type])
                {
                    StateMarker marker = new StateMarker(BREAK, MarkerType.Error, new TextPosition(bp.Line, 0), null, bp.Enabled);
                    bp.Tag = marker;
                    ((ISupportMarkers)UIServices.Environment.ActiveView.ActiveView).AddMarker(marker);
                }
                // Text views also get value tooltips, and breakpoints are cleared when their line
                // count changes.
                if (UIServices.Environment.ActiveView.ActiveView is ITextView)
                {
                    ((ITextView)UIServices.Environment.ActiveView.ActiveView).QuickInfo += new QuickInfoHandler(MarkersManager_QuickInfo);
                    ((ITextView)UIServices.Environment.ActiveView.ActiveView).LinesCountChanged += new EventHandler(MarkersManager_LinesCountChanged);
                }
            }
        }

        void MarkersManager_LinesCountChanged(object sender, EventArgs e)
        {
            IGxView view = UIServices.Environment.ActiveView.ActiveView;
            if (view != null)
            {
                IGxDocumentPart part = view.Viewed as IGxDocumentPart;
                if (part != null)
                {
                    // Any change in line count removes every breakpoint for the active part,
                    // because stored line numbers would no longer match the text, and the result
                    // is saved.
                    Session.Instance.Breakpoints.RemoveAt(part.Part.KBObject.Key, part.Part.Type);
                    Session.Instance.SaveData(part.Part.KBObject.Model.GetDesignModel());
                }
            }
        }

        void MarkersManager_QuickInfo(object sender, QuickInfoArgs e)
        {
            // Tooltips are produced only while the session has a pending request and the hovered
            // token is an object reference; every other case sets Cancel.
            if (!Session.Instance.HasPendingsRequest || e.Obj == null || e.Obj.Type != TokenType.Object)
            {
                e.Cancel = true;
                return;
            }
            Step lastStep = Session.Instance.LastStep;
            if (lastStep == null)
            {
                e.Cancel = true;
                return;
            }
            // Only variables and attributes are supported.
            if (!(e.Obj.Obj is CaldaTro.Common.Variable || e.Obj.Obj is CaldaTro.Common.Objects.Attribute))
            {
                e.Cancel = true;
                return;
            }
            
            if (UIServices.Environment.ActiveView != null && UIServices.Environment.ActiveView.Document != null && UIServices.Environment.ActiveView.Document.Object != null)
            {
                EntityKey key = UIServices.Environment.ActiveView.Document.Object.Key;
                // The session-wide last step acts only as a gate; values come from the last step
                // recorded for the active document's object key.
                lastStep = Session.Instance.GetLastStep(key);
                if (lastStep == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (e.Obj.Obj is CaldaTro.Common.Variable)
                {
                    // Step variables are keyed by lower-case name, e.g. "CustomerName" is looked
                    // up as "customername".
                    if (lastStep.Variables.ContainsKey(((Variable)e.Obj.Obj).Name.ToLower()))
                    {
                        object value = lastStep.Variables[((Variable)e.Obj.Obj).Name.ToLower()].Value;
                        e.Value = value != null ? value.ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(e.Value))
                        {                            
                            Variable v = (Variable)e.Obj.Obj;
                            // Character, collection, date-time and user-defined types arrive as
                            // XML wrapped in a DgxVariableSdt, whose Xml is reformatted into an
                            // indented name list.
                            if (v.Type == eDBType.VARCHAR || v.IsCollection || v.Type == eDBType.DATE_TIME || v.Type == eDBType.DATA_TYPE_UDT)
                            {
                                DgxVariableSdt sdt = DgxVariableSdt.FromXml(e.Value);
                                e.Value = PrittyPrint(sdt.Xml);                              
                            }
                        }
                        return;
                    }
                }
                else if (e.Obj.Obj is CaldaTro.Common.Objects.Attribute)
                {
                    // Attributes are stored under "GXD_" plus the attribute id, e.g. id 42 is
                    // looked up as "GXD_42".
                    string name = string.Format("GXD_{0}",((CaldaTro.Common.Objects.Attribute)e.Obj.Obj).Id);
                    if (lastStep.Attributes.ContainsKey(name))
                    {
                        object value = lastStep.Attributes[name].Value;
                        e.Value = value != null ? value.ToString() : string.Empty;
                        return;
                    }                   
                }
            }
            // Reached when no step exists for the object or the name is absent from that step.
            e.Cancel = true;
        }

        private string PrittyPrint(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // External resolution is switched off before loading, so DTD and entity references
                // are not fetched.
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                StringBuilder sb = new StringBuilder();
                ReadXml(sb, doc.DocumentElement);
                return sb.ToString();
            }
            catch
            {
                // Any parse failure yields an empty string, which becomes the tooltip value.
                return string.Empty;
            }
        }
        private void ReadXml(StringBuilder sb, XmlNode node)
        {
            // A node whose first child has children is treated as a container: its name gets its
            // own line and each child is printed one level deeper. Otherwise it is written as
            // name=text of its first child, e.g. <Qty>3</Qty> at depth one gives "    Qty=3".
            if (node.HasChildNodes && node.FirstChild.HasChildNodes)
            {
                sb.AppendLine(m_indent + node.Name);
                m_indent += "    ";
                foreach (XmlNode child in node.ChildNodes)
                {
                    ReadXml(sb, child);
                }
                // Removes the four spaces added above so siblings return to the parent's level.
                m_indent = m_indent.Substring(4);
            }
            else
            {
                sb.AppendFormat("{0}{1}={2}\n", m_indent, node.Name, node.HasChildNodes? node.FirstChild.InnerText : string.Empty);
            }
        }
    }

}
