/*
 * Extends the dock manager so that hovering over a document tab or a pane caption that hosts an
 * AbstractToolWindow registers a help keyword made of "toolwindow." and the tool window's type
 * name. OnMouseEnterElement works out the keyword, then either adds it or replaces the one this
 * manager added before. OnMouseLeaveElement removes it. Both methods share m_HelpKeyword, so at
 * most one keyword from this manager is registered at a time.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Jalnora.Architecture.UI.Framework.Services;
using Infragistics.Win.ImageAndTextUIElement;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabs;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE
{
    [Serializable()]
    public class DockManager : UltraDockManager
    {
        /// <summary>
        /// Keyword this instance last gave to the help service; null or empty means none is
        /// registered, and that decides between AddKeyword and ReplaceKeyword.
        /// </summary>
        private string m_HelpKeyword;

        /// <summary>
        /// Only this constructor applies the layered drag indicators and the VisualStudio2008
        /// window and navigator styles; the serialization and parameterless constructors keep the
        /// base defaults.
        /// </summary>
        public DockManager(IContainer cont)
            : base(cont)
        {
            DragWindowStyle = DragWindowStyle.LayeredWindowWithIndicators;
            WindowStyle = WindowStyle.VisualStudio2008;
            NavigatorSettings.IsPreviewVisible = Infragistics.Win.DefaultableBoolean.True;
            NavigatorSettings.NavigatorStyle = NavigatorStyle.VisualStudio2008;
        }

        public DockManager(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public DockManager()
            : base()
        {
        }

        protected override void OnMouseEnterElement(Infragistics.Win.UIElementEventArgs e)
        {
            base.OnMouseEnterElement(e);

            if (UIServices.IsHelpAvailable)
            {
                string helpKeyword = null;

                // A document tab has no direct link to its tool window, so the tab's first text
                // element is taken as the tool name and matched against ToolName of the tool
                // windows in the tab's docking area.
                TabItemUIElement tabItem = e.Element as TabItemUIElement;
                //For document windows
                if (tabItem != null)
                {
                    string uniqueKey = null;

                    foreach (Infragistics.Win.UIElement element in tabItem.ChildElements)
                    {
                        ImageAndTextDependentTextUIElement uiElement = element as ImageAndTextDependentTextUIElement;
                        if (uiElement != null)
                        {
                            uniqueKey = uiElement.Text;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(uniqueKey))
                    {
                        WindowDockingArea areaElement = tabItem.Control as WindowDockingArea;
                        if (areaElement != null)
                        {
                            foreach (Control c in areaElement.Controls)
                            {
                                DockableWindow dockableWindow = c as DockableWindow;
                                if (dockableWindow != null && dockableWindow.Pane != null)
                                {
                                    AbstractToolWindow toolWindow = dockableWindow.Pane.Control as AbstractToolWindow;
                                    if (toolWindow != null && toolWindow.ToolName == uniqueKey)
                                    {
                                        // The first matching window wins; if none matches,
                                        // helpKeyword stays null and any keyword already
                                        // registered is left unchanged.
                                        helpKeyword = "toolwindow." + toolWindow.GetType().Name;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    PaneCaptionUIElement paneCaption = e.Element as PaneCaptionUIElement;
                    if (paneCaption != null && paneCaption.Control != null && paneCaption.Control.Controls.Count > 0)
                    {
                        // The caption's control is expected to hold the tool window as its first
                        // child; any other first child gives no keyword.
                        AbstractToolWindow toolWindow = paneCaption.Control.Controls[0] as AbstractToolWindow;
                        if (toolWindow != null)
                        {
                            helpKeyword = "toolwindow." + toolWindow.GetType().Name;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(helpKeyword))
                {
                    // Replacing rather than adding keeps a single keyword from this manager in the
                    // help service while the pointer moves from one tab or caption to another.
                    if (string.IsNullOrEmpty(m_HelpKeyword))
                    {
                        UIServices.Help.AddKeyword(helpKeyword);
                    }
                    else
                    {
                        UIServices.Help.ReplaceKeyword(m_HelpKeyword, helpKeyword);
                    }

                    m_HelpKeyword = helpKeyword;
                }
            }
        }

        protected override void OnMouseLeaveElement(Infragistics.Win.UIElementEventArgs e)
        {
            base.OnMouseLeaveElement(e);

            // Leaving any other kind of element keeps the keyword, so it is cleared only when the
            // pointer leaves a tab item or a pane caption.
            if (!string.IsNullOrEmpty(m_HelpKeyword) && (e.Element is TabItemUIElement || e.Element is PaneCaptionUIElement))
            {
                UIServices.Help.RemoveKeyword(m_HelpKeyword);
                m_HelpKeyword = null;
            }
        }
    }
}
