/*
 * Supports designer copy and paste. Serialize writes each selected control's layout component as a
 * UTF-8 XML byte array and collects the arrays in an ArrayList. Deserialize parses each array and
 * picks a RuntimeControlType from the root element's name. It then builds and reads the element,
 * creates a designer control and adds it to the host container. Both methods need an
 * IKBObjectContextService with a KBObject from the host, return an empty list without one, and run
 * inside a LayoutStreamingContext over that object.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Languages;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.ReportEditor.Controls;

namespace Jalnora.Packages.ReportEditor.Services
{
    public class DesignerSerializationService : IDesignerSerializationService
    {
        private IDesignerHost _designerHost;

        public DesignerSerializationService(IDesignerHost designerHost)
        {
            // A null host throws ArgumentException carrying the parameter name.
            if (designerHost == null)
                throw new ArgumentException("designerHost");

            _designerHost = designerHost;
        }

        public ICollection Deserialize(object serializationData)
        {
            ArrayList components = new ArrayList();

            // Null data yields an empty list; any other value must be an ArrayList or the cast
            // throws.
            if (serializationData == null)
                return components;

            ArrayList data = (ArrayList)serializationData;

            IKBObjectContextService kbObjectContext = _designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
            if (kbObjectContext == null || kbObjectContext.KBObject == null)
                return components;

            using (LayoutStreamingContext context = new LayoutStreamingContext(kbObjectContext.KBObject))
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // Entries that are not byte arrays are skipped silently.
                    byte[] b = data[i] as byte[];
                    if (b != null)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Clearing the resolver keeps LoadXml from fetching external resources
                        // while the pasted XML is parsed.
                        doc.XmlResolver = null;
                        doc.LoadXml(System.Text.Encoding.UTF8.GetString(b));
                        XPathNavigator navigator = doc.CreateNavigator();

                        // Moves to the document element, whose name must be a RuntimeControlType
                        // member; any other name makes Enum.Parse throw.
                        navigator.MoveToFirstChild();
                        RuntimeControlType type = (RuntimeControlType)Enum.Parse(typeof(RuntimeControlType), navigator.Name);
                        // Components that are not ReportElement are skipped, so pasted band data
                        // produces no control.
                        ReportElement element = ReportComponentFactory.CreateComponent(type) as ReportElement;
                        if (element != null)
                        {
                            element.ReadFromXml<Jalnora.Common.Properties.KMString>(navigator, context);
                            DevExpress.XtraReports.UI.XRControl control = Controls.ReportControlFactory.CreateControl(element);
                            components.Add(control);

                            // Adding the control to the host container sites it in the designer.
                            // It is also returned in the result list.
                            _designerHost.Container.Add(control);
                        }
                    }
                }
            }

            return components;
        }

        public object Serialize(System.Collections.ICollection objects)
        {
            ArrayList result = new ArrayList();

            IKBObjectContextService kbObjectContext = _designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
            if (kbObjectContext == null || kbObjectContext.KBObject == null)
                return result;

            using (LayoutStreamingContext context = new LayoutStreamingContext(kbObjectContext.KBObject))
            {
                // Each component is written as its own complete XML document, so Deserialize can
                // parse every entry on its own.
                foreach (ReportComponent component in this.GetSerializableObjects(objects))
                {
                    using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
                    {
                        using (XmlTextWriter xmlNodeWriter = new XmlTextWriter(stringWriter))
                        {
                            xmlNodeWriter.WriteStartDocument();
                            component.WriteToXml<Jalnora.Common.Properties.KMString>(xmlNodeWriter, context);
                            xmlNodeWriter.WriteEndDocument();
                        }

                        // Encoded as UTF-8 to match the decoding in Deserialize.
                        result.Add(System.Text.Encoding.UTF8.GetBytes(stringWriter.ToString()));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Picks the layout components to copy. It leaves out bands and any control whose Parent is
        /// also in the collection, so selecting a container and its child yields only the
        /// container's component. Controls without an IReportControl or a ReportComponent are
        /// skipped.
        /// </summary>
        private IEnumerable<ReportComponent> GetSerializableObjects(System.Collections.ICollection objects)
        {
            // A copy of the input, used only for the parent lookups.
            ArrayList initialList = new ArrayList(objects);
            foreach (object o in objects)
            {
                DevExpress.XtraReports.UI.XRControl control = o as DevExpress.XtraReports.UI.XRControl;
                if (control != null
                    && !(control is DevExpress.XtraReports.UI.Band)
                    && !initialList.Contains(control.Parent))
                {
                    Controls.IReportControl reportControl = control as Controls.IReportControl;
                    if (reportControl != null)
                    {
                        ReportComponent reportComponent = reportControl.ReportComponent as ReportComponent;
                        if (reportComponent != null)
                            yield return reportComponent;
                    }
                }
            }
        }
    }
}
