/*
 * Rebuilds one designer control from a serialized layout stream. It reads the stream with
 * ReportLayoutConverter inside a LayoutStreamingContext over the host's KBObject, then hands the
 * result to the control factory.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using CaldaTro.Common;
using CaldaTro.Common.Languages;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.ReportEditor;
using Jalnora.Packages.ReportEditor.Controls;

namespace Jalnora.Packages.ReportEditor.Services
{
    public class LayoutSerializationService : DevExpress.XtraReports.JalnoraHooks.ILayoutSerializationService
    {
        private IDesignerHost _designerHost;

        public LayoutSerializationService(IDesignerHost designerHost)
        {
            // A null host throws ArgumentException at construction, not on first use.
            if (designerHost == null)
                throw new ArgumentException("designerHost");

            _designerHost = designerHost;
        }

        #region ILayoutSerializationService Members

        /// <summary>
        /// Returns null when no IKBObjectContextService or KBObject is available, or when
        /// deserialization gives null. A ReportElement becomes a control and a ReportBand becomes a
        /// band. Any other component kind also gives null. The context is disposed before returning
        /// in every case.
        /// </summary>
        public DevExpress.XtraReports.UI.XRControl FromStreamInternal(System.IO.Stream stream, string name)
        {
            IKBObjectContextService kbObjectContext = _designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
            if (kbObjectContext == null || kbObjectContext.KBObject == null)
                return null;

            using (LayoutStreamingContext context = new LayoutStreamingContext(kbObjectContext.KBObject))
            {
                ReportComponent component = ReportLayoutConverter.DeserializeFromStream(stream, context);
                if (component != null)
                {
                    if (component is ReportElement)
                        return Controls.ReportControlFactory.CreateControl((ReportElement)component);
                    else if (component is ReportBand)
                        return Controls.ReportControlFactory.CreateBand((ReportBand)component);
                }
            }

            return null;
        }

        #endregion
    }
}
