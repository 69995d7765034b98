/*
 * Builds the model-explorer branch that lists the platforms stored in the current model's pattern
 * settings. It adds one child node per Platform element under /Config/Platforms and picks each
 * icon from the element's OS attribute. ReloadNodes loads the settings into m_Settings, creates
 * the children and subscribes to attribute changes on each platform and to the settings'
 * AfterModified event. Both handlers save m_Settings and send validation errors to the General
 * output pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.ModelExplorer;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Enums;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.FormEditor;
using Jalnora.Packages.Patterns.UI.Utils;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Language;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using CaldaTro.UI.Resources;
using Jalnora.Common.Language.Extensions;

namespace Jalnora.Patterns.WorkWithDevices.ModelTree
{
    public class SDPlatformsNode : VirtualNode
    {
        #region Variables

        /// <summary>
        /// Identifies the tool window that ShowExceptionMessage brings into focus before it writes
        /// validation output.
        /// </summary>
        private static readonly Guid GxOutputGUID       = new Guid("59CE53BC-F419-402b-AC09-AC275ED21AB9");
        /// <summary>
        /// Set on every reload and saved by both event handlers, which are subscribed only when it
        /// is non-null.
        /// </summary>
        private PatternSettings     m_Settings;

        #endregion

        #region Constructor

        public SDPlatformsNode() : base("SD Platforms", Images.MobilePlatforms, Images.MobilePlatforms, true)
        { }

        #endregion

        #region Public and Private Methods

        /// <summary>
        /// Fills the supplied list. With no model open it returns at once, leaving the list empty
        /// and m_Settings unchanged.
        /// </summary>
        protected override void ReloadNodes(List<IModelTreeNode> nodes)
        {
            if (UIServices.KB.CurrentModel == null)
                return;

            // A null result means this pattern has no settings, so no children are added and no
            // handler is subscribed.
            m_Settings = PatternSettings.Get(UIServices.KB.CurrentModel, WorkWithDevicesPattern.Definition);

            if (m_Settings != null)
            {
                PatternInstanceElement platformsElement = m_Settings.PatternPart.SelectSingleElement("/Config/Platforms");

                // A missing Platforms element leaves the branch empty, but AfterModified is still
                // subscribed below.
                if(platformsElement != null)
                {
                    IBaseCollection<PatternInstanceElement> platformsCollection = platformsElement.SelectElements("Platform");

                    foreach (PatternInstanceElement platform in platformsCollection)
                    {
                        nodes.Add(new SDPlatformNode(platform, GetIcon(platform)));

                        // Editing any attribute of one platform saves the whole settings object.
                        platform.Attributes.PropertyValueChanged += new PropertyValueChangedHandler(Attributes_PropertyValueChanged);
                    }               
                }
            }

            // This is a separate check so that the subscription happens even when no Platforms
            // element exists.
            if (m_Settings != null)
                m_Settings.AfterModified += new EventHandler<EntityEventArgs>(m_Settings_AfterModified);
        }        

        /// <summary>
        /// Shows the exception message.
        /// </summary>
        /// <param name="ex">The exception.</param>
        private static void ShowExceptionMessage(Exception ex)
        {
            // Only a ValidationException has its Output entries listed. Any other exception shows
            // its message in an error box.
            ValidationException validationEx = ex as ValidationException;
            if (validationEx != null)
            {
                // The pane is selected and the tool window focused before the entries are added,
                // and then the pane is shown.
                CommonServices.Output.SelectOutput("General");
                UIServices.ToolWindows.FocusToolWindow(GxOutputGUID);
                CommonServices.Output.AddAll(validationEx.Output, false);
                CommonServices.Output.Show("General");
            }
            else
            {
                StandardMessageBox.Error(ex.Message);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Saves the settings when a platform property changes.
        /// </summary>
        void Attributes_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            try
            {
                // Only ValidationException is caught, so any other exception from Save passes to
                // whatever raised the event.
                m_Settings.Save();
            }
            catch (ValidationException ex)
            {
                ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Called when [after modified].
        /// </summary>
        private void m_Settings_AfterModified(object sender, EntityEventArgs e)
        {
            try
            {
                // Uses the same save-and-report path as the attribute handler.
                m_Settings.Save();
            }
            catch (ValidationException ex)
            {
                ShowExceptionMessage(ex);
            }
        }

        #endregion

        /// <summary>
        /// The match is exact and case-sensitive, so "android" or a null OS value falls to default
        /// and gets the generic MobilePlatforms icon.
        /// </summary>
        private Icon GetIcon(PatternInstanceElement element)
        {
            switch(element.Attributes.GetPropertyValue<string>("OS"))
            {
                case "Android":
                    return Images.Platform_Android;
                case "Blackberry":
                    return Images.Platform_BlackBerry;
                case "iOS":
                    return Images.Platform_iOS;
                case "Win8":
                    return Images.Platform_W8;
                case "WinPhone":
                    return Images.Platform_WinPhone;
                default:
                    return Images.MobilePlatforms;
            }
        }
    }

    internal class SDPlatformNode : VirtualNode
    {
        /// <summary>
        /// Kept so that Data can return this platform's attributes.
        /// </summary>
        private PatternInstanceElement m_Platform;

        public SDPlatformNode(PatternInstanceElement ele, Icon icon)
            : base(ele.Attributes.GetPropertyValueString("Name"),
                   icon,
                   icon,
                   false)
        {
            m_Platform = ele;
        }        

        public override object Data
        {
            get
            {
                return m_Platform.Attributes;
            }
        }
    }
}
